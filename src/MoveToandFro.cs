/*
 * Moves Pole in local space between two points set in the Inspector. Each leg is a linear 1 s
 * move, after a 0.6 s pause toward (x1, y1, z1) and a 0.5 s pause toward (x2, y2, z2). The legs
 * are chained by iTween oncomplete callbacks sent to this object, so each leg starts only when the
 * previous one ends.
 */
using UnityEngine;

public class MoveToandFro : MonoBehaviour {

    public GameObject Pole;
    /// <summary>
    /// The x1, y1, z1 values are the target of LongDist, and x2, y2, z2 are the target of
    /// ShortDist.
    /// </summary>
    public float x1;
    public float y1;
    public float z1;
    public float x2;
    public float y2;
    public float z2;
	// Use this for initialization
	void Start () {
        LongDist();
	}

    void LongDist()
    {        
        iTween.MoveTo(Pole, iTween.Hash("x", x1, "y", y1 ,"z", z1, "time", 1f, "delay", 0.6f, "islocal", true, "easetype",
            iTween.EaseType.linear, "oncomplete", "ShortDist", "oncompletetarget", this.gameObject));
    }
    void ShortDist()
    {
        iTween.MoveTo(Pole, iTween.Hash("x", x2 , "y", y2, "z", z2 , "time", 1f, "delay", 0.5f, "islocal", true, "easetype",
            iTween.EaseType.linear, "oncomplete", "LongDist", "oncompletetarget", this.gameObject));
    }
}
