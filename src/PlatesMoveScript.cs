using UnityEngine;

public class PlatesMoveScript : MonoBehaviour {

    public GameObject[] Steps;

    // Use this for initialization
    void Start()
    {
        AfterStat1();
    }

    void AfterStat1()
    {
        for (int i = 0; i < Steps.Length; i++)
        {
            // The delay is 1 + 2i: 1, 3 and 5 s. The plates move to local x ±0.4.
            iTween.MoveTo(Steps[i].gameObject, iTween.Hash("x", -0.4, "time", 2.5f, "delay", 1 + 2 * i, "islocal", true, "easetype", iTween.EaseType.easeInSine));
        }
        // The next phase follows a fixed 2.5 s timer, independent of the per-plate delays.
        Invoke("AfterStat2", 2.5f);
    }
    void AfterStat2()
    {
        for (int i = 0; i < Steps.Length; i++)
        {
            iTween.MoveTo(Steps[i].gameObject, iTween.Hash("x", 0.4, "time", 2.5f, "delay", 1 + 2 * i, "islocal", true, "easetype", iTween.EaseType.easeInSine));            
        }
        Invoke("AfterStat1", 2.5f);
    }
}
