/*
 * Moves every Rocks object along local x between -62 and -70 in 2.5 s legs, staggered by index.
 */
using UnityEngine;

public class MoveThreadPlates : MonoBehaviour {

    public GameObject[] Rocks;

    // Use this for initialization
    void Start()
    {
        AfterStat1();
    }

    void AfterStat1()
    {
        for (int i = 0; i < Rocks.Length; i++)
        {
            // Dividing by 5f keeps the fraction: the delays for i = 0, 1, 2 are 0.4, 0.8 and 1.2
            // s.
            iTween.MoveTo(Rocks[i].gameObject, iTween.Hash("x", -62, "time", 2.5f, "delay", (2 + 2 * i) / 5f, "islocal", true, "easetype", iTween.EaseType.easeInSine));
        }
        // The next phase is timed from this call and not from when the last rock finishes.
        Invoke("AfterStat2", 2.5f);
    }
    void AfterStat2()
    {
        for (int i = 0; i < Rocks.Length; i++)
        {
            iTween.MoveTo(Rocks[i].gameObject, iTween.Hash("x", -70, "time", 2.5f, "delay", (2 + 2 * i) / 5f, "islocal", true, "easetype", iTween.EaseType.easeInSine));
        }
        Invoke("AfterStat1", 2.5f);
    }
}
