/*
 * Runs two motions on a shared 2.5 s phase switch. Steps[0] slides along local z between 15.4 and
 * 25.4 with no delay. Every WaterSteps object sways on local x with a delay of several seconds,
 * staggered by index.
 */
using UnityEngine;

public class SinglePalteMoveLvl5 : MonoBehaviour {

    public GameObject[] Steps;
    public GameObject[] WaterSteps;

    // Use this for initialization
    void Start()
    {
        AfterStat1();
    }

    void AfterStat1()
    {
        // Only the first Steps entry is moved. Steps[0] needs at least one element or this call
        // throws before the water steps are started.
        iTween.MoveTo(Steps[0], iTween.Hash("z", 15.4f, "time", 2.5f, "delay", 0, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));

        for (int i = 0; i < WaterSteps.Length; i++)
        {
            // The delay is 6 + 2i: 6, 8 and 10 s. The water steps sway to ±0.75 on local x.
            iTween.MoveTo(WaterSteps[i].gameObject, iTween.Hash("x", -0.75, "time", 2.5f, "delay", 6 + 2 * i, "islocal", true, "easetype", iTween.EaseType.easeInSine));            
        }

        // The switch after 2.5 s matches the length of the Steps[0] leg, so the plate moves
        // without a pause. The water sway delays start at 6 s, past this switch.
        Invoke("AfterStat2", 2.5f);
    }
    void AfterStat2()
    {
        iTween.MoveTo(Steps[0], iTween.Hash("z", 25.4f, "time", 2.5f, "delay", 0, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));

        for (int i = 0; i < WaterSteps.Length; i++)
        {
            iTween.MoveTo(WaterSteps[i].gameObject, iTween.Hash("x", 0.75, "time", 2.5f, "delay", 6 + 2 * i, "islocal", true, "easetype", iTween.EaseType.easeInSine));            
        }

        Invoke("AfterStat1", 2.5f);
    }
}
