/*
 * Rolls the spheres in Spheres to and fro along x. Every 3.1 s, AfterStat1 and AfterStat2 hand
 * over to each other. Each one starts spinning the spheres about z one way, cancels the opposite
 * spin and queues tweens toward x 1.5 or -1.5.
 */
using UnityEngine;

public class RollingToFro : MonoBehaviour
{
	public GameObject[] Spheres;
	public float spawnTime = 3f;

	void Start()
	{
		AfterStat1 ();
	}

	void AfterStat1()
	{
		// Time.deltaTime is read once here, so the repeat interval stays fixed at that frame's
		// length.
		InvokeRepeating("RotateWheelsLeft", spawnTime, Time.deltaTime);
		CancelInvoke("RotateWheelsRight");
		for (int i = 0; i < Spheres.Length; i++) 
		{
			
			// The delay is 6 + 2i: 6 s, 8 s, 10 s.
			iTween.MoveTo (Spheres [i].gameObject, iTween.Hash ("x", 1.5, "time", 3, "delay",6 + 2 * i,  "easetype", iTween.EaseType.easeInSine));
		}
		Invoke ("AfterStat2", 3.1f);
	}
	void AfterStat2()
	{
		InvokeRepeating("RotateWheelsRight", spawnTime, Time.deltaTime);
		CancelInvoke ("RotateWheelsLeft");
		for(int i = 0; i < Spheres.Length; i++) 
		{
			iTween.MoveTo (Spheres [i].gameObject, iTween.Hash ("x", -1.5, "time", 3, "delay",6 + 2 * i, "easetype", iTween.EaseType.easeInSine));
		}
		Invoke ("AfterStat1", 3.1f);
	}
	/// <summary>
	/// Turns each sphere -3 degrees about z per call, paired with the move toward x -1.5.
	/// </summary>
	void RotateWheelsRight()
	{
		for(int i = 0; i < Spheres.Length; i++) 
		{
			Spheres [i].transform.Rotate (0,0, -3);
		}
	}
	void RotateWheelsLeft()
	{
		for(int i = 0; i < Spheres.Length; i++) 
		{
			Spheres [i].transform.Rotate (0,0, 3);
		}
	}
}
