/*
 * Waits 3 s, then swings Basement and Pole to 180 degrees about z in 0.5 s and back to 0 after 1.8
 * s, repeating forever. Basement turns in world space and Pole in local space.
 */
using UnityEngine;

public class LightPoleMoveScript : MonoBehaviour
{
    public GameObject Basement, Pole;
    void Start()

    {

        Invoke("AfterStat1", 3f);
    }

    void AfterStat1()
    {

        iTween.RotateTo(Basement.gameObject, iTween.Hash("z", 180, "time", 0.5, "easetype", iTween.EaseType.easeOutSine));
        iTween.RotateTo(Pole.gameObject, iTween.Hash("z", 180, "time", 0.5, "islocal", true, "easetype", iTween.EaseType.easeOutSine));
        Invoke("AfterStat2", 1.8f);
    }
    void AfterStat2()
    {

        iTween.RotateTo(Basement.gameObject, iTween.Hash("z", 0, "time", 0.5, "easetype", iTween.EaseType.easeOutSine));
        iTween.RotateTo(Pole.gameObject, iTween.Hash("z", 0, "time", 0.5, "islocal", true, "easetype", iTween.EaseType.easeOutSine));
        Invoke("AfterStat1", 1.8f);

    }
}
