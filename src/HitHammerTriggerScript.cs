/*
 * Swings a pole back and forth between two local positions once something tagged Player enters the
 * trigger. LongDist and ShortDist hand off to each other through iTween's oncomplete callbacks, so
 * one start keeps the pole looping.
 */
using UnityEngine;

public class HitHammerTriggerScript : MonoBehaviour
{
    public GameObject Pole;
    public float x1;
    public float y1;
    public float z1;
    public float x2;
    public float y2;
    public float z2;
    /// <summary>
    /// True until the first Player entry, so only that entry gets the shorter 0.5s delay instead of
    /// LongDist's 1.2s.
    /// </summary>
    bool Is_Once = true;
    void OnTriggerEnter(Collider Cold)
    {
        if (Cold.tag == "Player")
        {
            if (Is_Once)
            {
                iTween.MoveTo(Pole, iTween.Hash("x", x1, "y", y1, "z", z1, "time", 0.75f, "delay", 0.5f, "islocal", true,
                "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "ShortDist", "oncompletetarget", gameObject));
                // Any later Player entry calls LongDist directly, which begins another oncomplete
                // chain on the same pole.
                Is_Once = false;
            }
            else
                LongDist();
        }
    }

    void LongDist()
    {
        iTween.MoveTo(Pole, iTween.Hash("x", x1, "y", y1, "z", z1, "time", 0.75f, "delay", 1.2f, "islocal", true,
            "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "ShortDist", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Moves to the second point linearly over 1s after a 1.2s delay, then calls LongDist to head
    /// back.
    /// </summary>
    void ShortDist()
    {
        iTween.MoveTo(Pole, iTween.Hash("x", x2, "y", y2, "z", z2, "time", 1f, "delay", 1.2f, "islocal", true,
            "easetype", iTween.EaseType.linear, "oncomplete", "LongDist", "oncompletetarget", gameObject));
    }
}
