/*
 * Scales Pole back and forth between two sizes set in the Inspector, chained by iTween oncomplete
 * callbacks. LongDist scales to (x1, y1, z1) in 0.5 s after 0.6 s, and ShortDist scales to (x2,
 * y2, z2) in 1 s after 0.5 s, so one cycle takes 2.6 s.
 */
using UnityEngine;

public class ScaleObjectScript : MonoBehaviour {

    public GameObject Pole;
    /// <summary>
    /// Each Header attribute draws its own label, so the Inspector shows "From &amp; To" above x1,
    /// y1 and z1 separately.
    /// </summary>
    [Header("From & To")]
    public float x1;
    [Header("From & To")]
    public float y1;
    [Header("From & To")]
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
        iTween.ScaleTo(Pole, iTween.Hash("x", x1, "y", y1, "z", z1, "time", 0.5f, "delay", 0.6f,
            "easetype", iTween.EaseType.linear, "oncomplete", "ShortDist", "oncompletetarget", this.gameObject));
    }
    void ShortDist()
    {
        iTween.ScaleTo(Pole, iTween.Hash("x", x2, "y", y2, "z", z2, "time", 1f, "delay", 0.5f,
            "easetype", iTween.EaseType.linear, "oncomplete", "LongDist", "oncompletetarget", this.gameObject));
    }
}
