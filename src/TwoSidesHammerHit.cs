/*
 * Waits 4 s and then swings MySutthi between x angles 85 and 275 with easeInCirc, 0.6 s per swing.
 * Each next swing is invoked after 0.7 s, which leaves a 0.1 s rest and makes a 1.4 s cycle.
 */
using UnityEngine;

public class TwoSidesHammerHit : MonoBehaviour {

    public GameObject MySutthi;
	// Use this for initialization
	void Start () {
        Invoke("AfterStat1", 4f);
	}

    void AfterStat1() {
        iTween.RotateTo(MySutthi.gameObject, iTween.Hash("x", 85, "time", 0.6f, "delay", 0, "easetype", iTween.EaseType.easeInCirc));
        Invoke("AfterStat2", 0.7f);
    }
    void AfterStat2()
    {
        iTween.RotateTo(MySutthi.gameObject, iTween.Hash("x", 275, "time", 0.6f, "delay", 0, "easetype", iTween.EaseType.easeInCirc));
        Invoke("AfterStat1", 0.7f);
    }
}
