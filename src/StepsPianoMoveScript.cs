using UnityEngine;

public class StepsPianoMoveScript : MonoBehaviour {
    public GameObject[] Rocks;

    // Use this for initialization
    void Start()
    {
        AfterStat1();
    }

    void AfterStat1()
    {
        float iNew = 0;
        for (int i = 0; i < Rocks.Length; i++)
        {
            // The delay is 2i / 5 as a float: 0, 0.4 and 0.8 s, so the keys move in sequence. The
            // two targets are -0.6 and 0.90.
            iTween.MoveTo(Rocks[i].gameObject, iTween.Hash("x", -0.6, "time", 2.5f, "delay", (i + iNew) / 5, "islocal", true, "easetype", iTween.EaseType.easeInSine));
            iNew = iNew + 1;
        }
        Invoke("AfterStat2", 2.5f);
    }
    void AfterStat2()
    {
        float iNew = 0;
        for (int i = 0; i < Rocks.Length; i++)
        {
            iTween.MoveTo(Rocks[i].gameObject, iTween.Hash("x", 0.90, "time", 2.5f, "delay", (i + iNew)/5, "islocal", true, "easetype", iTween.EaseType.easeInSine));            
            iNew = iNew + 1;
        }
        Invoke("AfterStat1", 2.5f);
    }
}
