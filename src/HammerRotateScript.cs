/*
 * Swings ThirigeSutthi between z angles 0 and 40 using easeInBack over 0.75 s per swing.
 * AfterStat1 moves it to 0, and 1 s later AfterStat2 moves it to 40 and holds there for 3.5 s,
 * which gives a 4.5 s cycle.
 */
using UnityEngine;

public class HammerRotateScript : MonoBehaviour {

    public GameObject ThirigeSutthi;
    
    void Start()
    {
        AfterStat1();
    }

    void AfterStat1()
    {
        iTween.RotateTo(ThirigeSutthi.gameObject, iTween.Hash("z", 0, "time", .75f, "delay", 0, "easetype", iTween.EaseType.easeInBack));
        Invoke("AfterStat2", 1f);
    }
    void AfterStat2()
    {
        iTween.RotateTo(ThirigeSutthi.gameObject, iTween.Hash("z", 40, "time", .75f, "delay", 0, "easetype", iTween.EaseType.easeInBack));
        Invoke("AfterStat1", 3.5f);
    }
}
