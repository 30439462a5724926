using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Game scene: the level's state and score, its pages and popups, and the way back to the menu.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager Instance;
    public static bool AllKeysCollected;
    public static int PresentLevel;
    public static int LEVELCOINS;
    public static int TOTALSCORE;

    /// <summary>The coin balance: PlayerPrefs "CoinsHave", which the pages and the ball shop also change.</summary>
    public static int COINSSCORE
    {
        get { return PlayerPrefs.GetInt("CoinsHave"); }
        set { PlayerPrefs.SetInt("CoinsHave", value); }
    }

    /// <summary>The key hint shown at a closed gate.</summary>
    public GameObject Key;
    public GameObject Pause_UI, SavePoint_UI, LevelComplete_UI, LevelFail_UI, Loading_UI, RatePopUp_UI, SharePopUp_UI;
    /// <summary>Seconds the save-point panel waits for Continue before the level fails.</summary>
    public float ResumeTime = 5f;

    void Awake()
    {
        Instance = this;
        PresentLevel = StaticVariables.my_levelSelected;
        AllKeysCollected = false;
        LEVELCOINS = 0;
        TOTALSCORE = 0;
        StaticVariables.Is_LevelComplete = false;
        StaticVariables.Is_LevelFailed = false;
        // A level picked in the menu starts from its beginning; a reload keeps the checkpoint.
        if (StaticVariables.Is_LoadedFromMenu)
        {
            StaticVariables.Is_LoadedFromMenu = false;
            Savepoints.savepoint1 = Savepoints.savepoint2 = Savepoints.savepoint3 = false;
        }
        // One star digit per level: the level-complete page indexes it.
        if (!PlayerPrefs.HasKey(StaticVariables.LevelStarsNew))
            PlayerPrefs.SetString(StaticVariables.LevelStarsNew, new string('0', LevelSelectionManagerScript.TOTAL_LEVELS));
    }

    public static void SaveScore()
    {
        PlayerPrefs.Save();
    }

    public void PauseCome()
    {
        Pause_UI.SetActive(true);
    }
    public void PauseGo()
    {
        Pause_UI.SetActive(false);
    }

    public void LevelComplete_M()
    {
        StaticVariables.Is_LevelComplete = true;
        UfoController.Instance.ComeSourcer();
        int nextLevel = System.Math.Min(PresentLevel + 1, LevelSelectionManagerScript.TOTAL_LEVELS);
        if (PlayerPrefs.GetInt(StaticVariables.prefs_Lvls) < nextLevel)
            PlayerPrefs.SetInt(StaticVariables.prefs_Lvls, nextLevel);
        LevelComplete_UI.SetActive(true);
    }

    public void LevelFail_M()
    {
        LevelFail_UI.SetActive(true);
    }

    /// <summary>Shows the save-point panel and counts down to the fail page.</summary>
    public void ResumeForLife_M()
    {
        SavePoint_UI.SetActive(true);
        Invoke("ResumeTimeUp", ResumeTime);
    }
    public void CancelResumeForLife_M()
    {
        CancelInvoke("ResumeTimeUp");
    }
    void ResumeTimeUp()
    {
        SavePoint_UI.SetActive(false);
        StaticVariables.Is_LevelFailed = true;
        LevelFail_M();
    }

    public void LoadLoadingPageTo_Menu()
    {
        Loading_UI.SetActive(true);
        SceneManager.LoadScene("MainMenu");
    }

    /// <summary>Hides every popup panel.</summary>
    public void AllMayam()
    {
        Pause_UI.SetActive(false);
        SavePoint_UI.SetActive(false);
        LevelComplete_UI.SetActive(false);
        LevelFail_UI.SetActive(false);
        CloseAllShowRatePopUp();
    }

    public void ShowRatePopUp()
    {
        RatePopUp_UI.SetActive(true);
    }
    public void ShowSharePopUp()
    {
        SharePopUp_UI.SetActive(true);
    }
    public void CloseAllShowRatePopUp()
    {
        RatePopUp_UI.SetActive(false);
        SharePopUp_UI.SetActive(false);
    }
}
