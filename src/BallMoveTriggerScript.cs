/*
 * Keeps a ball frozen as kinematic until something tagged Player enters this trigger, then hands
 * it to physics.
 */
using UnityEngine;

public class BallMoveTriggerScript : MonoBehaviour
{
    public GameObject Ball_Obj;
    Rigidbody Ball_Rigid;
    // Start is called before the first frame update
    void Start()
    {
        Ball_Rigid = Ball_Obj.GetComponent<Rigidbody>();
        Ball_Rigid.isKinematic = true;
    }

    void OnTriggerEnter(Collider Cold)
    {
        if (Cold.gameObject.tag == "Player")
        {
            // Clearing isKinematic lets gravity and collisions move the ball from here on.
            Ball_Rigid.isKinematic = false;
        }
    }
}
