using UnityEngine;

public class TireRevolveScript : MonoBehaviour
{
    public float _x;
    public float _y;
    public float _z;
    // Update is called once per frame
    void Update()
    {
        // Degrees per frame, not per second. For example, _y = 2 at 60 fps gives 120 degrees per
        // second.
        transform.Rotate(new Vector3(_x, _y, _z));
    }
}
