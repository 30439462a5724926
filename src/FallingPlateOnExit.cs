using UnityEngine;

/// <summary>
/// Start and Update are empty; this component moves nothing.
/// </summary>
public class FallingPlateOnExit : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
