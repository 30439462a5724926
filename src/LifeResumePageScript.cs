/*
 * Shows the current level, as "LEVEL n", in LevelNumber when the page starts.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class LifeResumePageScript : MonoBehaviour {

	public Text LevelNumber;
	void Start () {
		LevelNumber.text="LEVEL "+GameManager.PresentLevel;
	}
	

}
