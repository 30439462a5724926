/*
 * Places the player at level start. Awake finds the Player and the save-point objects by tag.
 * Start then moves the player to the default SaveBall when no save flag is set, or to the one save
 * point whose flag alone is set. The static flags are written elsewhere and persist across scene
 * loads.
 */
using UnityEngine;
public class Savepoints : MonoBehaviour {

	public static bool savepoint1 = false;
	public static bool savepoint2 =false;
	public static bool savepoint3 = false;
	public static bool noSavePoints = false;
	public static GameObject savePointObj1;
	public static GameObject savePointObj2;
	public static GameObject savePointObj3;
	public static GameObject savePointObj;
	public Transform target;
	void Awake () {
		noSavePoints = false;
		target = GameObject.FindGameObjectWithTag ("Player").transform;
		savePointObj1 = GameObject.FindGameObjectWithTag ("SavePoint1");
		savePointObj2 = GameObject.FindGameObjectWithTag ("SavePoint2");
		savePointObj3 = GameObject.FindGameObjectWithTag ("SavePoint3");
		savePointObj = GameObject.FindGameObjectWithTag ("SaveBall");

	}
	void Start () 
	{
		AfterStar ();
	}

		
	void AfterStar()
	{
		// With no flag set, the player starts at the SaveBall position.
		if (savepoint1 == false && savepoint2 == false && savepoint3 == false)
			{
		
					target.transform.position = savePointObj.transform.position;
			}
		// A save point is used only when its flag is the only one set; with two or more flags set,
		// the player is not moved.
		if (noSavePoints == false) {
				if (savepoint1 == true) {
						if (savepoint2 == false && savepoint3 == false) {
								target.transform.position = savePointObj1.transform.position;
						}
				}
				if (savepoint2 == true) {
						if (savepoint1 == false && savepoint3 == false) {
								target.transform.position = savePointObj2.transform.position;
						}
				}
				if (savepoint3 == true) {
						if (savepoint1 == false && savepoint2 == false) {
									target.transform.position =savePointObj3.transform.position;
						}
				}
		}

		}
}
