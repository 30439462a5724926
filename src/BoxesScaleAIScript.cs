/*
 * Pulses only the first GiftBoxes entry along local z, forever. AfterStat1 grows it to 0.3 over
 * 0.75 s after a 0.5 s delay, and 2 s later AfterStat2 shrinks it to 0. Each method schedules the
 * other by name, which gives a 4 s cycle.
 */
using UnityEngine;

public class BoxesScaleAIScript : MonoBehaviour {

    public GameObject[] GiftBoxes;
	// Use this for initialization
	void Start () {
        AfterStat1();
	}

    void AfterStat1()
    {
        iTween.ScaleTo(GiftBoxes[0].gameObject, iTween.Hash("z", 0.3f , "time", 0.75f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.easeInCirc));
        Invoke("AfterStat2", 2f);
    }
    void AfterStat2()
    {
        iTween.ScaleTo(GiftBoxes[0].gameObject, iTween.Hash("z", 0f, "time", 0.75f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.easeInCirc));
        Invoke("AfterStat1", 2f);
    }
}
