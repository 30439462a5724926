/*
 * Slides only Steps[0] along local x between 162.5 and 151.5, an 11-unit span. Each 2.5 s leg is
 * followed at once by the opposite leg through Invoke by method name, so renaming either method
 * breaks the loop.
 */
using UnityEngine;

public class MovePlateTenScript : MonoBehaviour {

    public GameObject[] Steps;

	// Use this for initialization
	void Start () {
        AfterStat1();
	}

    void AfterStat1()
    {
        iTween.MoveTo(Steps[0], iTween.Hash("x", 162.5f, "time", 2.5f, "delay", 0, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
        Invoke("AfterStat2", 2.5f);
    }
    void AfterStat2()
    {
        iTween.MoveTo(Steps[0], iTween.Hash("x", 151.5f, "time", 2.5f, "delay", 0, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
        Invoke("AfterStat1", 2.5f);
    }
}
