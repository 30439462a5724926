/*
 * Spins Rekkalu one degree about its own x axis on a repeating timer. The first spin comes
 * spawnTime seconds after Start, and then it repeats at an interval equal to the frame time read
 * once when the timer was set.
 */
using UnityEngine;

public class AxeBladeRotate : MonoBehaviour {

    public GameObject Rekkalu;
    public float spawnTime = 0.005f;

    // Use this for initialization
    void Start () {
        AfterStat1();
	}

    void AfterStat1()
    {
        // Time.deltaTime is evaluated once as an argument, so later frame times do not change the
        // repeat interval.
        InvokeRepeating("RotateWheels", spawnTime, Time.deltaTime);
    }

    void RotateWheels()
    {
        Rekkalu.transform.Rotate(1, 0, 0);
    }
}
