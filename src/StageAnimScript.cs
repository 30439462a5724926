/*
 * After spawnTime seconds, it spins R1 by 5 degrees and R2 by -0.5 degrees about y on every call.
 * The repeat interval is Time.deltaTime as read in Start.
 */
using UnityEngine;

public class StageAnimScript : MonoBehaviour
{

    public GameObject R1, R2;

    public float spawnTime = 3f;

    void Start()
    {
        InvokeRepeating("RotateWheelsRight", spawnTime, Time.deltaTime);
        InvokeRepeating("RotateWheelsLeft", spawnTime, Time.deltaTime);

    }

    void RotateWheelsRight()
    {
        R1.transform.Rotate(0,5f,0f);
    }
    void RotateWheelsLeft()
    {
        R2.transform.Rotate(0,-0.5f,0f);
    }
}
