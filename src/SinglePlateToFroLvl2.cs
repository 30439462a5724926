/*
 * Moves two plates in step, 2.5 s per leg with easeInOutSine. Steps[0] travels local x between 7.7
 * and -2.6, and Steps[1] travels local z between -29 and -14. The array needs at least two
 * entries.
 */
using UnityEngine;

public class SinglePlateToFroLvl2 : MonoBehaviour {
    public GameObject[] Steps;

    // Use this for initialization
    void Start()
    {
        AfterStat1();
    }

    void AfterStat1()
    {
        iTween.MoveTo(Steps[0], iTween.Hash("x", 7.7f, "time", 2.5f, "delay", 0, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
        // Both tweens start in the same call with the same time, so the plates reach their ends
        // together and the 2.5 s Invoke keeps them in phase.
        iTween.MoveTo(Steps[1], iTween.Hash("z", -29f, "time", 2.5f, "delay", 0, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
        Invoke("AfterStat2", 2.5f);
    }
    void AfterStat2()
    {
        iTween.MoveTo(Steps[0], iTween.Hash("x", -2.6f, "time", 2.5f, "delay", 0, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(Steps[1], iTween.Hash("z", -14f, "time", 2.5f, "delay", 0, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
        Invoke("AfterStat1", 2.5f);
    }
}
