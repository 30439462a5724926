/*
 * Alternates the spin direction of every Spheres object about local y, one degree per tick, on a
 * 3.1 s switch. Each phase starts one direction's repeating timer and cancels the other direction
 * by method name.
 */
using UnityEngine;

public class GlobeRotates : MonoBehaviour {

    public GameObject[] Spheres;
    public float spawnTime = 3f;
	// Use this for initialization
	void Start () {
        AfterStat1();
	}

    void AfterStat1()
    {
		InvokeRepeating("RotateWheelsLeft", spawnTime, Time.deltaTime);
        CancelInvoke("RotateWheelsRight");
        // Trace with spawnTime 3: Left starts at t = 3 and is cancelled at t = 3.1, and Right
        // starts at t = 6.1 and is cancelled at t = 6.2. Each direction therefore runs for about
        // 0.1 s of every 3.1 s.
        Invoke("AfterStat2", 3.1f);
    }
    void AfterStat2()
    {
		InvokeRepeating("RotateWheelsRight", spawnTime, Time.deltaTime);
        CancelInvoke("RotateWheelsLeft");
        Invoke("AfterStat1", 3.1f);
    }
    void RotateWheelsRight()
    {
        for (int i = 0; i < Spheres.Length; i++)
        {
            Spheres[i].transform.Rotate(0, -1, 0);
        }
    }
    void RotateWheelsLeft()
    {
        for (int i = 0; i < Spheres.Length; i++)
        {
            Spheres[i].transform.Rotate(0, 1, 0);
        }
    }
}
