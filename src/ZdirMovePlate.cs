/*
 * Slides Motham along local z between -177.5 and -188.5 at constant speed. Each leg is linear over
 * 2.5 s, and the next leg is invoked after the same 2.5 s, which gives a 5 s round trip.
 */
using UnityEngine;

public class ZdirMovePlate : MonoBehaviour {

    public GameObject Motham;

    // Use this for initialization
    void Start () {
        AfterStat1();
	}

    void AfterStat1()
    {
        iTween.MoveTo(Motham.gameObject, iTween.Hash("z", -177.5f, "time", 2.5f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear));
        Invoke("AfterStat2", 2.5f);
    }
    void AfterStat2()
    {
        iTween.MoveTo(Motham.gameObject, iTween.Hash("z", -188.5f, "time", 2.5f, "delay", 0, "islocal", true, "easetype", iTween.EaseType.linear));
        Invoke("AfterStat1", 2.5f);
    }
}
