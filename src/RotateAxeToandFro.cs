/*
 * Every 3.1 s, switches both the roll direction and the target x of every Spheres object. Roll
 * runs 3 degrees per tick on local x through repeating timers, which each phase starts and cancels
 * by name. Moves use no islocal key, so iTween's default space applies.
 */
using UnityEngine;

public class RotateAxeToandFro : MonoBehaviour {

    public GameObject[] Spheres;
    public float spawnTime = 3f;
	// Use this for initialization
	void Start () {
        AfterStat1();
	}

    void AfterStat1()
    {
        // The repeat interval is the frame time read at this call. With spawnTime 3 and a 3.1 s
        // switch, each roll direction runs for only about 0.1 s before the next phase cancels it.
        InvokeRepeating("RotateWheelsLeft", spawnTime, Time.deltaTime);
        CancelInvoke("RotateWheelsRight");
        for (int i = 0; i < Spheres.Length; i++)
        {            
            // The delay is 6 + 2i: 6, 8 and 10 s for three spheres.
            iTween.MoveTo(Spheres[i].gameObject, iTween.Hash("x", 1.5, "time", 3f, "delay", 6 + 2 * i, "easetype", iTween.EaseType.easeInSine));
        }
        // This 3.1 s timer counts from the call, while the staggered moves start 6, 8 and 10 s
        // later, so the phases overlap the moves.
        Invoke("AfterStat2", 3.1f);
    }

    void AfterStat2()
    {	
		InvokeRepeating("RotateWheelsRight", spawnTime, Time.deltaTime);
        CancelInvoke("RotateWheelsLeft");
        for (int i = 0; i < Spheres.Length; i++)
        {            
            // Same stagger as AfterStat1, but it heads for x -1.5 instead of 1.5.
            iTween.MoveTo(Spheres[i].gameObject, iTween.Hash("x", -1.5, "time", 3f, "delay", 6 + 2 * i, "easetype", iTween.EaseType.easeInSine));
        }
        Invoke("AfterStat1", 3.1f);
    }

    void RotateWheelsRight()
    {
        for (int i = 0; i < Spheres.Length; i++)
        {
            Spheres[i].transform.Rotate(-3, 0, 0);
        }
    }    
    void RotateWheelsLeft()
    {
        for (int i = 0; i < Spheres.Length; i++)
        {
            Spheres[i].transform.Rotate(3, 0, 0);
        }
    }

}
