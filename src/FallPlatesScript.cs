/*
 * Keeps every plate in Floors kinematic from Start. When any collider enters this object's
 * trigger, it makes them all non-kinematic so physics can drop them.
 */
using UnityEngine;

public class FallPlatesScript : MonoBehaviour
{
	public GameObject[] Floors;

	// Use this for initialization
	void Start ()
	{	
		for (int j=0; j<Floors.Length; j++)
		{
			Floors [j].gameObject.GetComponent<Rigidbody> ().isKinematic = true;
		}
	}
	void OnTriggerEnter(Collider Colide)
	{	
		for (int j=0; j<Floors.Length; j++)
		{
			Floors [j].gameObject.GetComponent<Rigidbody> ().isKinematic = false;
		}
	}
}
