/*
 * Keeps every Steps rigidbody kinematic so the steps hold still until a collider tagged Player
 * enters this object's trigger. Then each step is handed to physics and given an upward force of
 * Ex_Force (100).
 */
using UnityEngine;

public class FallBoxesSystem : MonoBehaviour {

    public GameObject[] Steps;
    private float Ex_Force = 100;
	// Use this for initialization
	void Start () {
        for (int i = 0; i < Steps.Length; i++)
        {
            Steps[i].GetComponent<Rigidbody>().isKinematic = true;
        }
	}
    void OnTriggerEnter(Collider Cold)
    {
        if (Cold.gameObject.tag == "Player")
        {
            for (int i = 0; i < Steps.Length; i++)
            {
                Steps[i].GetComponent<Rigidbody>().isKinematic = false;
                // With ForceMode.Force a single call acts for one physics step, so the push is
                // small and depends on each step's mass. Every later Player entry repeats the
                // push.
                Steps[i].GetComponent<Rigidbody>().AddForce(Vector3.up * Ex_Force , ForceMode.Force);
            }
        }
    }
}
