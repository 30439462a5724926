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
        float val = 0;
        for (int i = 0; i < Rocks.Length; i++)
        {
            // val equals i, so delay is i + 2: rock 0 waits 2 s, rock 1 waits 3 s. Direction flips
            // every 2.5 s.
            iTween.MoveTo(Rocks[i].gameObject, iTween.Hash("x", 1.2, "time", 2.5, "delay", 1 + ((i + (2 + val)) / 2), "easetype", iTween.EaseType.easeInSine));
            val += 1;
        }
        Invoke("AfterStat2", 2.5f);
    }
    void AfterStat2()
    {
        float val = 0;
        for (int i = 0; i < Rocks.Length; i++)
        {
            iTween.MoveTo(Rocks[i].gameObject, iTween.Hash("x", -1.2, "time", 2.5, "delay", 1 +((i + (2 + val))/2), "easetype", iTween.EaseType.easeInSine));
            val += 1;
        }
        Invoke("AfterStat1", 2.5f);
    }
}
