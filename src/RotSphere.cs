/*
 * Turns each Globe object 0.5 degrees about its local y axis every frame, so the spin rate follows
 * the frame rate.
 */
using UnityEngine;

public class RotSphere : MonoBehaviour
{

    public GameObject[] Globe;

    void Update()
    {
        for (int i = 0; i < Globe.Length; i++)
        {
            Globe[i].transform.Rotate(0, 0.5f, 0);
        }
    }

}
