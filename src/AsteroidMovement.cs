/*
 * Moves two groups of objects back and forth along local x every frame and wraps them at the
 * edges. Each astrdsRight object steps by -speed and each astrdsLeft object by +speed. Both groups
 * turn 0.1 degrees about y each frame. Speed is added per frame and not scaled by Time.deltaTime,
 * so travel per second follows the frame rate.
 */
using UnityEngine;

public class AsteroidMovement : MonoBehaviour {
	/// <summary>
	/// Scratch vector that each loop rebuilds before use; it carries no state between frames.
	/// </summary>
	Vector3 astrdspeed;
	public float speed = 0.01f;
	public GameObject[] astrdsRight = new GameObject[3];
	public GameObject[] astrdsLeft = new GameObject[3];

	// Update is called once per frame
	void Update () {
		//movement to right
		for(int a=0; a < astrdsRight.Length; a++)
		{
			astrdspeed = new Vector3(-speed,0,0);
			astrdsRight[a].transform.localPosition += astrdspeed;
			astrdsRight[a].transform.Rotate(0,0.1f,0);	
			// The wrap keeps y and z and jumps x to the other edge. An object at x = -100.005 goes
			// to x = 100, so each object cycles through a band 200 units wide.
			if (astrdsRight[a].transform.localPosition.x < -100)
			{
				astrdsRight[a].transform.localPosition = new Vector3(100, astrdsRight[a].transform.localPosition.y, astrdsRight[a].transform.localPosition.z);
			}		
		}
		//movement to left
		for(int j=0; j < astrdsLeft.Length; j++)
		{
			astrdspeed = new Vector3(speed,0,0);
			astrdsLeft[j].transform.localPosition += astrdspeed;
			astrdsLeft[j].transform.Rotate(0,0.1f,0);
			// Mirror of the wrap above: past +100 the object reappears at -100.
			if (astrdsLeft[j].transform.localPosition.x > 100)
			{
				astrdsLeft[j].transform.localPosition = new Vector3(-100, astrdsLeft[j].transform.localPosition.y, astrdsLeft[j].transform.localPosition.z);
			}			
		}
	}
}
