/*
 * Rocks Steps[0] on its local x axis between 80 and 100 degrees. The two 2s rotations call each
 * other through iTween's oncomplete, so the swing loops without a timer. Only the first array
 * element is moved.
 */
using UnityEngine;

public class SeaSawLvl3 : MonoBehaviour
{
    public GameObject[] Steps;
    // Start is called before the first frame update
    void Start()
    {
        AfterStat1();
    }


    void AfterStat1()
    {
        // Depends on Steps having at least one element.
        iTween.RotateTo(Steps[0], iTween.Hash("x", 80f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.easeInSine, "oncomplete", "AfterStat2", "oncompletetarget", gameObject));
    }

    void AfterStat2()
    {
        iTween.RotateTo(Steps[0], iTween.Hash("x", 100f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.easeInSine, "oncomplete", "AfterStat1", "oncompletetarget", gameObject));
    }
}
