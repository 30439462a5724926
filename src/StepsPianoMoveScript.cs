/*
 * Moves every Rocks object along local x between -0.6 and 0.9 in 2.5 s easeInSine legs, staggered
 * by index and switched every 2.5 s.
 */
using UnityEngine;

public class StepsPianoMoveScript : MonoBehaviour {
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
            // 2 * i is computed as an integer and then divided by 5f, which gives delays of 0, 0.4
            // and 0.8 s for i = 0, 1, 2. The first rock starts at once.
            iTween.MoveTo(Rocks[i].gameObject, iTween.Hash("x", -0.6, "time", 2.5f, "delay", 2 * i / 5f, "islocal", true, "easetype", iTween.EaseType.easeInSine));
        }
        Invoke("AfterStat2", 2.5f);
    }
    void AfterStat2()
    {
        for (int i = 0; i < Rocks.Length; i++)
        {
            iTween.MoveTo(Rocks[i].gameObject, iTween.Hash("x", 0.90, "time", 2.5f, "delay", 2 * i / 5f, "islocal", true, "easetype", iTween.EaseType.easeInSine));            
        }
        Invoke("AfterStat1", 2.5f);
    }
}
