/*
 * Alternates an array of spheres between two inspector-set states every 3.1s. AfterStat1 and
 * AfterStat2 each schedule the other with Invoke. Each state starts a repeated rotation step,
 * cancels the other step and queues a delayed move of every sphere to one of two local points.
 */
using UnityEngine;

public class RotateToFro_LevelFive : MonoBehaviour
{
    public GameObject[] Spheres;
    public float spawnTime = 3f;

    /// <summary>
    /// The first local target point, used by AfterStat1. The MovetoX2/Y2/Z2 fields give the second,
    /// used by AfterStat2.
    /// </summary>
    public float MovetoX1;
    public float MovetoY1;
    public float MovetoZ1;

    public float MovetoX2;
    public float MovetoY2;
    public float MovetoZ2;

    /// <summary>
    /// Degrees added about x and z on each RotateWheelsRight call. The y component is always 0
    /// here.
    /// </summary>
    public float RotateX1;
    public float RotateZ1;

    public float RotateX2;
    public float RotateZ2;
    // Start is called before the first frame update
    void Start()
    {
        AfterStat1();
    }


    void AfterStat1()
    {
        // The repeat interval is Time.deltaTime read once at this call. The first step waits
        // spawnTime, 3s by default, so with the 3.1s switch each step runs for about 0.1s before
        // being cancelled.
        InvokeRepeating("RotateWheelsRight", spawnTime, Time.deltaTime);
        CancelInvoke("RotateWheelsLeft");
        for (int a = 0; a < Spheres.Length; a++)
        {
            // The delay is 6 + 2a seconds: sphere 1 waits 8s.
            iTween.MoveTo(Spheres[a].gameObject, iTween.Hash("x", MovetoX1, "y", MovetoY1, "z", MovetoZ1,
                "time", 3f, "delay", 6 + 2 * a, "islocal", true, "easetype", iTween.EaseType.easeInSine));
        }
        // Move delays start at 6s, longer than this 3.1s switch, so new MoveTo calls are issued
        // before earlier ones begin.
        Invoke("AfterStat2", 3.1f);
    }
    void AfterStat2()
    {
        InvokeRepeating("RotateWheelsLeft", spawnTime, Time.deltaTime);
        CancelInvoke("RotateWheelsRight");
        for (int a = 0; a < Spheres.Length; a++)
        {
            iTween.MoveTo(Spheres[a].gameObject, iTween.Hash("x", MovetoX2, "y", MovetoY2, "z", MovetoZ2,
                "time", 3f, "delay", 6 + 2 * a, "islocal", true, "easetype", iTween.EaseType.easeInSine));
        }
        Invoke("AfterStat1", 3.1f);
    }
    void RotateWheelsRight()
    {
        for (int a = 0; a < Spheres.Length; a++)
        {
            Spheres[a].transform.Rotate(RotateX1, 0, RotateZ1);
        }
    }
    void RotateWheelsLeft()
    {
        for (int a = 0; a < Spheres.Length; a++)
        {
            // Applies (RotateX2, 0, RotateZ2) degrees to each sphere. If those are zero, this
            // phase does not turn the spheres.
            Spheres[a].transform.Rotate(RotateX2, 0, RotateZ2);
        }
    }
}
