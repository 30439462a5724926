/*
 * Alternates an array of spheres between two states every 3.1s. AfterStat1 and AfterStat2 each
 * schedule the other with Invoke. Each state starts repeated spinning in one direction, cancels
 * the opposite spin and queues a delayed z move for every sphere.
 */
using UnityEngine;

public class RotToFroLvl22Script : MonoBehaviour
{
    public GameObject[] Spheres;
    public float spawnTime = 3f;
    // Start is called before the first frame update
    void Start()
    {
        AfterStat1();
    }


    void AfterStat1()
    {
        // The repeat interval is Time.deltaTime read once at this call, not per frame. The first
        // spin comes after spawnTime, which is 3s by default.
        InvokeRepeating("RotateWheelsLeft", spawnTime, Time.deltaTime);
        // With spawnTime at 3 and the switch at 3.1s, a spin scheduled at t=0 starts at 3.0 and is
        // cancelled by AfterStat2 at 3.1. Each direction therefore spins for about 0.1s per phase.
        CancelInvoke("RotateWheelsRight");
        for (int a = 0; a < Spheres.Length; a++)
        {
            // The delay is 6 + 2a seconds: sphere 0 waits 6s and sphere 2 waits 10s.
            iTween.MoveTo(Spheres[a].gameObject, iTween.Hash("z", -22f, "time", 3f, "delay", 6 + 2 * a, "islocal", true, "easetype", iTween.EaseType.easeInSine));
        }
        // The move delays are 6s or more, longer than this 3.1s switch, so new MoveTo calls are
        // issued before earlier ones begin.
        Invoke("AfterStat2", 3.1f);
    }

    void AfterStat2()
    {
        InvokeRepeating("RotateWheelsRight", spawnTime, Time.deltaTime);
        CancelInvoke("RotateWheelsLeft");
        for (int a = 0; a < Spheres.Length; a++)
        {
            iTween.MoveTo(Spheres[a].gameObject, iTween.Hash("z", -8, "time", 3f, "delay", 6 + 2 * a, "islocal", true, "easetype", iTween.EaseType.easeInSine));
        }
        Invoke("AfterStat1", 3.1f);
    }




    void RotateWheelsRight()
    {
        for (int a = 0; a < Spheres.Length; a++)
        {
            // Each call turns every sphere -3 degrees about its z axis. RotateWheelsLeft uses +3.
            Spheres[a].transform.Rotate(0, 0, -3);
        }
    }


    void RotateWheelsLeft()
    {
        for (int a = 0; a < Spheres.Length; a++)
        {
            Spheres[a].transform.Rotate(0, 0, 3);
        }
    }
}
