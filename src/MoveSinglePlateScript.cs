/*
 * Moves only the first Steps entry along local x between 6 and -6 with easeInOutSine. Each 2.5 s
 * leg is chained to the next by Invoke after the same 2.5 s, which gives a 5 s cycle.
 */
using UnityEngine;

public class MoveSinglePlateScript : MonoBehaviour {

    public GameObject[] Steps;

    // Use this for initialization
    void Start()
    {
        AfterStat1();
    }

    void AfterStat1()
    {
        iTween.MoveTo(Steps[0], iTween.Hash("x",  6f, "time", 2.5f, "delay", 0, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
        Invoke("AfterStat2", 2.5f);
    }
    void AfterStat2()
    {
        iTween.MoveTo(Steps[0], iTween.Hash("x",  -6f, "time", 2.5f, "delay", 0, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
        Invoke("AfterStat1", 2.5f);
    }

}
