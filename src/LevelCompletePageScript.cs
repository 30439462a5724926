/*
 * Runs the level-complete page. When it is enabled after a finished level, it adds the level's
 * coins to the saved total and fills the labels. It then animates the panel, titles, buttons and
 * dimmed background, and shows and saves the star rating. Coins and stars persist through
 * PlayerPrefs, and the static Instance and OnceReward let other code reach the page and lock the
 * reward button.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class LevelCompletePageScript : MonoBehaviour
{


    public static LevelCompletePageScript Instance;
    public Text TotalScore_V, Coins_Level, TotalCoins;
    public GameObject BlackBg;
    public GameObject[] Btns;
    public GameObject[] Panel_Tit;
    public GameObject[] Score_value;
    public Image[] Stars;
    public Text LevelNumber;
    /// <summary>
    /// Coins earned in the current level; Start resets it to zero.
    /// </summary>
    public static int CoinsAtLC;
    /// <summary>
    /// Set elsewhere; Reward_Done only disables Btns[5] once this is true.
    /// </summary>
    public static bool OnceReward;

    /// <summary>
    /// Working copy of the saved per-level star string, one character per level.
    /// </summary>
    public char[] tempstars;

    void Start()
    {

        Instance = this;
        CoinsAtLC = 0;
        // Stars start at zero scale so the Check_Stars tweens can grow them in.
        Stars[0].gameObject.transform.localScale = new Vector3(0, 0, 0);
        Stars[1].gameObject.transform.localScale = new Vector3(0, 0, 0);
        Stars[2].gameObject.transform.localScale = new Vector3(0, 0, 0);
        OnceReward = false;

        Btns[5].GetComponent<Button>().interactable = true;


    }
    void OnEnable()
    {
        if (StaticVariables.Is_LevelComplete == true)
        {
            BlackBg.SetActive(true);

            // Each collected level coin is worth 20: 7 coins give 140.
            CoinsAtLC = GameManager.LEVELCOINS * 20;
            PlayerPrefs.SetInt(StaticVariables.MYCOINSCOLLECTED, (CoinsAtLC));


            LevelNumber.text = "Level " + GameManager.PresentLevel;
            TotalScore_V.text = "" + GameManager.TOTALSCORE.ToString();
            Coins_Level.text = "" + CoinsAtLC.ToString();

            // Adds this level's coins to the running "CoinsHave" total, so every enable with
            // Is_LevelComplete true adds them again.
            PlayerPrefs.SetInt("CoinsHave", PlayerPrefs.GetInt("CoinsHave") + PlayerPrefs.GetInt(StaticVariables.MYCOINSCOLLECTED));
            TotalCoins.text = "" + PlayerPrefs.GetInt("CoinsHave");

            LvlComp_Come();
            Check_Stars();
        }
    }
    /// <summary>
    /// Brings the page in: it scales the page and the four titles up to 1, slides buttons 0 to 4 up
    /// from local y -900 to their placed positions, and has AlphaScript fade the background to 0.8
    /// alpha.
    /// </summary>
    public void LvlComp_Come()
    {

        BlackBg.SetActive(true);
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.25, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(Panel_Tit[0].gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.75, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(Panel_Tit[1].gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.75, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(Panel_Tit[2].gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.75, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(Panel_Tit[3].gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.75, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));


        iTween.MoveFrom(Btns[0].gameObject, iTween.Hash("y", -900, "time", 0.5, "islocal", true, "delay", 0.05, "easetype", iTween.EaseType.easeInOutElastic));
        iTween.MoveFrom(Btns[1].gameObject, iTween.Hash("y", -900, "time", 0.5, "islocal", true, "delay", 0.05, "easetype", iTween.EaseType.easeInOutElastic));
        iTween.MoveFrom(Btns[2].gameObject, iTween.Hash("y", -900, "time", 0.5, "islocal", true, "delay", 0.05, "easetype", iTween.EaseType.easeInOutElastic));
        iTween.MoveFrom(Btns[3].gameObject, iTween.Hash("y", -900, "time", 0.5, "islocal", true, "delay", 0.05, "easetype", iTween.EaseType.easeInOutElastic));
        iTween.MoveFrom(Btns[4].gameObject, iTween.Hash("y", -900, "time", 0.5, "islocal", true, "delay", 0.05, "easetype", iTween.EaseType.easeInOutElastic));
        BlackBg.gameObject.SetActive(true);
        BlackBg.GetComponent<AlphaScript>().AlphaValue = (0.8f);
        BlackBg.GetComponent<AlphaScript>().IsNeedImageFalse = false;

        BlackBg.GetComponent<AlphaScript>().AlphFade();
    }

    /// <summary>
    /// Locks the reward button (Btns[5]) once OnceReward has been set.
    /// </summary>
    public void Reward_Done()
    {
        if (OnceReward)
        {
            Btns[5].GetComponent<Button>().interactable = false;
        }
    }

    /// <summary>
    /// Shows three stars when PlayerController.StarsCount is at least 3, otherwise two, and saves
    /// the rating into the level's character of the star string.
    /// </summary>
    void Check_Stars()
    {
        tempstars = PlayerPrefs.GetString(StaticVariables.LevelStarsNew).ToCharArray();
        // my_levelSelected is 1-based, so level 4 uses index 3; the saved string must have at
        // least that many characters. A stored rating of 0 or 1 is first set to 1.
        if (TypeCasting.CharToInt(tempstars[(StaticVariables.my_levelSelected) - 1]) <= 1)
        {
            tempstars[(StaticVariables.my_levelSelected) - 1] = '1';
            PlayerPrefs.SetString(StaticVariables.LevelStarsNew, new string(tempstars));
        }

        if (PlayerController.StarsCount >= 3)
        {
            iTween.ScaleTo(Stars[0].gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 0.8, "delay", 1f, "easetype", iTween.EaseType.easeOutElastic));
            iTween.ScaleTo(Stars[1].gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 0.8, "delay", 1.25, "easetype", iTween.EaseType.easeOutElastic));
            iTween.ScaleTo(Stars[2].gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 0.8, "delay", 1.5, "easetype", iTween.EaseType.easeOutElastic));

            // Writing only when the stored value is at most the new rating means a saved rating
            // never drops: a stored 3 stays 3 when only two stars are earned now.
            if((TypeCasting.CharToInt(tempstars[(StaticVariables.my_levelSelected) - 1])) <=3)
            {
                tempstars[(StaticVariables.my_levelSelected) - 1] = '3';
                PlayerPrefs.SetString(StaticVariables.LevelStarsNew, new string(tempstars));
            }
        }
        else
        {
            iTween.ScaleTo(Stars[0].gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 0.8, "delay", 1f, "easetype", iTween.EaseType.easeOutElastic));
            iTween.ScaleTo(Stars[1].gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 0.8, "delay", 1.25f, "easetype", iTween.EaseType.easeOutElastic));
            // A stored 0, 1 or 2 becomes 2; a higher stored rating is kept.
            if ((TypeCasting.CharToInt(tempstars[(StaticVariables.my_levelSelected) - 1])) <= 2)
            {
                tempstars[(StaticVariables.my_levelSelected) - 1] = '2';
                PlayerPrefs.SetString(StaticVariables.LevelStarsNew, new string(tempstars));
            }
        }

    }

}
