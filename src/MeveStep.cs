/*
 * Slides Step along local x between 7 and -7 with easeInOutSine. Each leg takes 2 s and the next
 * leg is invoked after exactly 2 s, so the legs run back to back in a 4 s round trip.
 */
using UnityEngine;

public class MeveStep : MonoBehaviour {

    public GameObject Step;
	// Use this for initialization
	void Start () {
        AfterStat1();
	}
    void AfterStat1()
    {
        iTween.MoveTo(Step, iTween.Hash("x", 7f, "time", 2f, "delay",0, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
        Invoke("AfterStat2", 2f);
    }

    void AfterStat2()
    {
        iTween.MoveTo(Step, iTween.Hash("x", -7f, "time", 2f, "delay", 0, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
        Invoke("AfterStat1", 2f);
    }

}
