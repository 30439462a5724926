using UnityEngine;

public class FanRotateTrigScript : MonoBehaviour
{
    public Rotate myRotate;
    // Start is called before the first frame update
    void Start()
    {
        // Stays off until the player first enters. Nothing here turns it off again.
        myRotate.enabled = false;
    }


    void OnTriggerEnter(Collider Cold)
    {
        if (Cold.gameObject.tag == "Player")
        {
            myRotate.enabled = true;
        }
    }
}
