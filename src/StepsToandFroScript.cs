/*
 * Sends each rock toward x 1.2 and then x -1.2 with 2.5 s tweens. AfterStat1 and AfterStat2
 * schedule each other 2.5 s apart, so this continues forever.
 */
using UnityEngine;

public class StepsToandFroScript : MonoBehaviour
{
    public GameObject[] Rocks;

    void Start()
    {
        AfterStat1();
    }
    void AfterStat1()
    {
        for (int i = 0; i < Rocks.Length; i++)
        {
            // The delay is i + 2: rock 0 waits 2 s, rock 1 waits 3 s. Direction flips every 2.5 s.
            iTween.MoveTo(Rocks[i].gameObject, iTween.Hash("x", 1.2, "time", 2.5, "delay", 2 + i, "easetype", iTween.EaseType.easeInSine));
        }
        Invoke("AfterStat2", 2.5f);
    }
    void AfterStat2()
    {
        for (int i = 0; i < Rocks.Length; i++)
        {
            iTween.MoveTo(Rocks[i].gameObject, iTween.Hash("x", -1.2, "time", 2.5, "delay", 2 + i, "easetype", iTween.EaseType.easeInSine));
        }
        Invoke("AfterStat1", 2.5f);
    }
}
