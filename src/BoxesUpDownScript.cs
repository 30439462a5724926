/*
 * Moves every box in Boxes back and forth along its local z axis without end. Each step starts a
 * 0.5 s spring tween to one end after lag seconds, then schedules the opposite step 1.5 s later.
 */
using UnityEngine;

public class BoxesUpDownScript : MonoBehaviour
{
    public GameObject[] Boxes;
    public float lag = 2f;

    void Start()
    {
        AfterStat1();
    }
    void AfterStat1()
    {
        for (int i = 0; i < Boxes.Length; i++)
        {
            iTween.MoveTo(Boxes[i].gameObject, iTween.Hash("z", -0.75f, "time", 0.5, "delay", this.lag, "islocal", true, "easetype", iTween.EaseType.spring));
        }
        Invoke("AfterStat2", 1.5f);
    }
    void AfterStat2()
    {
        for (int i = 0; i < Boxes.Length; i++)
        {
            iTween.MoveTo(Boxes[i].gameObject, iTween.Hash("z", 0.5f, "time", 0.5, "delay", this.lag, "islocal", true, "easetype", iTween.EaseType.spring));
        }
        Invoke("AfterStat1", 1.5f);
    }

}
