/*
 * Tilts every plate on its local x axis between 80 and 100 degrees. AfterStat1 and AfterStat2 swap
 * every 2s with Invoke.
 */
using UnityEngine;

public class SeaSawMove : MonoBehaviour
{
    public GameObject[] Plates;
    // Start is called before the first frame update
    void Start()
    {
        AfterStat1();
    }


    void AfterStat1()
    {
        for (int a = 0; a < Plates.Length; a++)
        {
            // Plate a waits 6 + 2a seconds, so plate 0 waits 6s and plate 2 waits 10s. Because
            // these waits exceed the 2s switch, new rotations are issued before earlier ones
            // start.
            iTween.RotateTo(Plates[a].gameObject, iTween.Hash("x", 80f, "time", 2f, "delay", 6 + 2 * a, "islocal", true, "easetype", iTween.EaseType.easeInSine));
        }
        Invoke("AfterStat2", 2f);
    }

    void AfterStat2()
    {
        for (int a = 0; a < Plates.Length; a++)
        {
            iTween.RotateTo(Plates[a].gameObject, iTween.Hash("x", 100f, "time", 2f, "delay", 6 + 2 * a, "islocal", true, "easetype", iTween.EaseType.easeInSine));
        }
        Invoke("AfterStat1", 2f);
    }
}
