/*
 * Moves the first two Steps objects vertically in local space with linear 2 s tweens. The cycle is
 * paced only by Steps[0]'s oncomplete callback, which calls the other method on this object.
 * Steps[1] has no callback and just follows the timing.
 */
using UnityEngine;

public class StagesUpDownScript : MonoBehaviour {

    public GameObject[] Steps;
    public float Up_Val;
    public float Down_Val;

    // Use this for initialization
    void Start () {
        AfterStat1();
	}

    void AfterStat1()
    {
        // Up_Val and Down_Val are local y targets. Because this uses oncomplete and not Invoke,
        // the next phase waits for this tween to finish.
        iTween.MoveTo(Steps[0], iTween.Hash("y", Up_Val, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "AfterStat2", "oncompletetarget", gameObject));
        iTween.MoveTo(Steps[1], iTween.Hash("y", Up_Val, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
    }
    void AfterStat2()
    {
        iTween.MoveTo(Steps[0], iTween.Hash("y", Down_Val, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "AfterStat1", "oncompletetarget", gameObject));
        iTween.MoveTo(Steps[1], iTween.Hash("y", Up_Val, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
    }
}
