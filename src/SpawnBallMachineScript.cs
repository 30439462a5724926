using UnityEngine;

/// <summary>
/// Holds only a static Instance field. Start does nothing.
/// </summary>
public class SpawnBallMachineScript : MonoBehaviour
{
    public static SpawnBallMachineScript Instance;
    // Start is called before the first frame update
    void Start()
    {

    }
}
