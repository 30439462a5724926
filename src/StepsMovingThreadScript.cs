using UnityEngine;

public class StepsMovingThreadScript : MonoBehaviour {

    public GameObject[] Rocks;

    // Use this for initialization
    void Start () {
        AfterStat1();
    }
    
    void AfterStat1()
    {
        float iNew = 0;
        for (int i = 0; i < Rocks.Length; i++)
        {            
            // iNew is a float, so the /5 stays fractional: a delay of (2 + 2i) / 5 gives 0.4, 0.8
            // and 1.2 s.
            iTween.MoveTo(Rocks[i].gameObject, iTween.Hash("x", 72, "time", 2.5f, "delay", (i + (2+iNew)) / 5, "islocal", true, "easetype", iTween.EaseType.easeInSine));
            iNew = iNew + 1;
        }
        // Phases switch every 2.5 s on a timer, not on tween completion.
        Invoke("AfterStat2", 2.5f);
    }
    void AfterStat2()
    {
        float iNew = 0;
        for (int i = 0; i < Rocks.Length; i++)
        {
            iTween.MoveTo(Rocks[i].gameObject, iTween.Hash("x", 27, "time", 2.5f, "delay", (i + (2 + iNew)) / 5, "islocal", true, "easetype", iTween.EaseType.easeInSine));
            iNew = iNew + 1;
        }
        Invoke("AfterStat1", 2.5f);
    }
}
