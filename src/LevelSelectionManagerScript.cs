/*
 * Builds the level-select screen from the children of a container object, then locks or unlocks
 * each level from the count of unlocked levels saved in PlayerPrefs. Start gathers each child's
 * button, lock and black-stars objects into parallel lists, labels it from its name, and calls
 * CheckLocksLevels, which also tweens the scrollbar toward the highest unlocked level.
 * GotoCarSelection passes a chosen level on only if it is unlocked.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class LevelSelectionManagerScript : MonoBehaviour
{

	public static LevelSelectionManagerScript Instance;



	public GameObject Levelsobj;

	public List<GameObject> Allevels;

	public List<GameObject> Lockobj;

	public List<GameObject> StarsBlackobj;

	public static int lvlNumber;
	public static int UnlockedLvlNumbr;





	public Scrollbar levelsScrollbar;

	public const int TOTAL_LEVELS = 15;
	private int LevelNo = 1;
	void Awake ()
	{
		Instance = this;
	}

	void Start ()
	{
		
		foreach (Transform child in Levelsobj.transform) {
			Allevels.Add (child.gameObject);

			if (child.transform.Find ("Levelnumber") && child.transform.Find ("Levelnumber").GetComponentInChildren<Text> ()) {
				// Drops the first five characters of the child name, so "Level12" shows "12";
				// names shorter than five characters throw.
				child.transform.Find ("Levelnumber").GetComponentInChildren<Text> ().text = string.Empty + child.name.Substring (5);
			}

			if (child.transform.Find ("Lock")) {
				Lockobj.Add (child.transform.Find ("Lock").gameObject);
			}
			if (child.transform.Find ("BlackStarsBg")) {
				StarsBlackobj.Add (child.transform.Find ("BlackStarsBg").gameObject);
			}
	

		}

		// On first run, one level starts unlocked.
		if (!PlayerPrefs.HasKey (StaticVariables.prefs_Lvls)) {
			PlayerPrefs.SetInt (StaticVariables.prefs_Lvls, 1);
		}
		UnlockedLvlNumbr = PlayerPrefs.GetInt (StaticVariables.prefs_Lvls);
		CheckLocksLevels ();


	}

	public void CheckLocksLevels(){
		
		for (int i = 0; i < Lockobj.Count; i++) {
			// Indices are zero-based, so a saved value of 3 unlocks indices 0 to 2; every child
			// needs both a Lock and a BlackStarsBg so the lists stay aligned.
			if ((i) <= PlayerPrefs.GetInt (StaticVariables.prefs_Lvls) - 1) {
				Lockobj [i].gameObject.SetActive (false);
				Allevels [i].GetComponent<Button> ().interactable = true;
				StarsBlackobj [i].gameObject.SetActive (true);
			} else {
				
				Lockobj [i].gameObject.SetActive (true);
				Allevels [i].GetComponent<Button> ().interactable = false;
				StarsBlackobj [i].gameObject.SetActive (false);}
		}

		//All levels are unlocked
		if (UnlockedLvlNumbr >= TOTAL_LEVELS) {
			StaticVariables.Is_UnlockedLevels = true;
		}

		HighLight ();
	}
	public void GotoCarSelection(int LevelNo){

		// LevelNo is one-based, matching the saved count.
		if (LevelNo <= PlayerPrefs.GetInt (StaticVariables.prefs_Lvls)) {
			StaticVariables.my_levelSelected = LevelNo;
			MenuManagerScript.Instance.BallSelect_Come ();
		}
	}

	#region Scroll To Where we reach
	public void UpdateScrollVal(float val){
		levelsScrollbar.value = val;
	}

	public void HighLight(){
		
		// With 4 unlocked levels this gives 3 / 15 = 0.2.
		float val = (float)(UnlockedLvlNumbr - 1) / TOTAL_LEVELS;
		// iTween calls UpdateScrollVal with each interpolated value from 0 to val.
		iTween.ValueTo(gameObject, iTween.Hash("from", 0f, "to", val, "onupdate", "UpdateScrollVal"));
	}
	#endregion
}
