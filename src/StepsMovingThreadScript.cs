/*
 * Moves every Rocks object along local x between 72 and 27 in 2.5 s easeInSine legs. Each rock
 * starts 0.4 s after the one before.
 */
using UnityEngine;

public class StepsMovingThreadScript : MonoBehaviour {

    public GameObject[] Rocks;

    // Use this for initialization
    void Start () {
        AfterStat1();
    }
    
    void AfterStat1()
    {
        for (int i = 0; i < Rocks.Length; i++)
        {            
            // The delay is (2 + 2i) / 5 as a float: 0.4, 0.8 and 1.2 s.
            iTween.MoveTo(Rocks[i].gameObject, iTween.Hash("x", 72, "time", 2.5f, "delay", (2 + 2 * i) / 5f, "islocal", true, "easetype", iTween.EaseType.easeInSine));
        }
        // The 2.5 s timer counts from the call, so the next phase begins while the later rocks are
        // still mid-leg because of their delays.
        Invoke("AfterStat2", 2.5f);
    }
    void AfterStat2()
    {
        for (int i = 0; i < Rocks.Length; i++)
        {
            iTween.MoveTo(Rocks[i].gameObject, iTween.Hash("x", 27, "time", 2.5f, "delay", (2 + 2 * i) / 5f, "islocal", true, "easetype", iTween.EaseType.easeInSine));
        }
        Invoke("AfterStat1", 2.5f);
    }
}
