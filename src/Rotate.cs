using UnityEngine;

public class Rotate : MonoBehaviour
{
    Vector3 angle;
    public Axis _myAxis;

    public enum Axis
    {
        x,
        y,
        z
    }

    public float speed = 100f;

    // Start is called before the first frame update
    void Start()
    {
        angle = transform.localEulerAngles;
    }

    // Update is called once per frame
    void Update()
    {
        // Speed is in degrees per second about the local axis. At 100, one full turn takes 3.6s.
        if (_myAxis == Axis.x)
        {
            transform.Rotate(Vector3.right * speed * Time.deltaTime);
        } else  if (_myAxis == Axis.y)
        {
            transform.Rotate(Vector3.up * speed * Time.deltaTime);
        }
        else if (_myAxis == Axis.z)
        {
            transform.Rotate(Vector3.forward * speed * Time.deltaTime);
        }
    }
}
