/*
 * Runs the level-failed page. When it is enabled after a failed level, it shows the level number,
 * spins the page in while scaling it to full size, pops in the title and slides in the three
 * buttons. It also has AlphaScript dim the background to 0.8 alpha.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class LevelFailPageScript : MonoBehaviour
{	

	public GameObject    BlackBg;
	public GameObject[]  Btns;
	public GameObject[]  Panel_Tit;
	public Text LevelNumber;

	void OnEnable()
	{
		
        if (StaticVariables.Is_LevelFailed == true)
        {
            BlackBg.gameObject.SetActive(true);
            LevelNumber.text = "Level " + GameManager.PresentLevel;

            // RotateFrom starts the page turned 1000 degrees about z and unwinds it to its set
            // rotation in 0.25 s.
            iTween.RotateFrom(gameObject, iTween.Hash("z", 1000, "time", 0.25, "delay", 0, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.25, "delay", 0, "easetype", iTween.EaseType.linear));
            iTween.ScaleFrom(Panel_Tit[0].gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.75, "delay", 0.1, "easetype", iTween.EaseType.easeOutElastic));

            // MoveFrom starts Btns[0] at local y -50, and Btns[1] and Btns[2] at local y 0, then
            // moves each to its placed position.
            iTween.MoveFrom(Btns[0].gameObject, iTween.Hash("y", -50, "time", 0.5, "islocal", true, "delay", 0.05, "easetype", iTween.EaseType.easeInOutElastic));
            iTween.MoveFrom(Btns[1].gameObject, iTween.Hash("y", 0, "time", 0.5, "islocal", true, "delay", 0.05, "easetype", iTween.EaseType.easeInOutElastic));
            iTween.MoveFrom(Btns[2].gameObject, iTween.Hash("y", 0, "time", 0.5, "islocal", true, "delay", 0.05, "easetype", iTween.EaseType.easeInOutElastic));
            BlackBg.gameObject.SetActive(true);
            BlackBg.GetComponent<AlphaScript>().AlphaValue = (0.8f);
            BlackBg.GetComponent<AlphaScript>().IsNeedImageFalse = false;

            BlackBg.GetComponent<AlphaScript>().AlphFade();

        }
	
	}
}
