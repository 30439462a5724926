/*
 * Holds the handlers that UI buttons call. Each one forwards, through a static Instance, to a
 * singleton such as MenuManagerScript, GameManager, AdsManager, Purchaser, PlayGameServicesHandler
 * or FacebookHandler. Pausing sets Time.timeScale to 0 after the pause panel appears, and resume,
 * home and replay set it back to 1 before moving on, so the game does not stay frozen. Button
 * sounds are loaded from Resources by name and played at the main camera's position.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonClickEventsScript : MonoBehaviour
{

    public static ButtonClickEventsScript Instance;
    void Awake()
    {
        // Set in Awake so other scripts can reach this instance.
        Instance = this;
    }
    public void Camera_Btn_Pressed()
    {
        CameraController.Instance.SlideView(false, false);
    }
    public void Btn_Sound()
    {
        // Needs an AudioClip named BUTTON under Resources and an object tagged MainCamera.
        AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
    }
    public void MenuBtn_Sound()
    {
        AudioSource.PlayClipAtPoint(Resources.Load("MENUBUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
    }

    public void PlayBtn_Pressed()
    {
        MenuManagerScript.Instance.Menuu_Go();
        MenuManagerScript.Instance.LvlSel_Come();
    }
    public void HomeBtn_Pressed()
    {
        // Restores normal time first, because Home can be pressed while the game is paused.
        Time.timeScale = 1;
        GameManager.Instance.CancelResumeForLife_M();
        GameManager.Instance.LoadLoadingPageTo_Menu();
        StaticVariables.Is_LoadedFromGame = true;
        GameManager.Instance.AllMayam();
    }
    public void PauseBtn_Pressed()
    {
        GameManager.Instance.PauseCome();
        // Freezes time-scaled updates while the pause panel is up.
        Time.timeScale = 0;
    }
    public void ResumeBtn_Pressed()
    {
        Time.timeScale = 1;
        GameManager.Instance.PauseGo();
    }
    public void ReplayBtn_Pressed()
    {
        Time.timeScale = 1;
        GameManager.Instance.AllMayam();
        GameManager.Instance.CancelResumeForLife_M();
        // Reloads the game scene by name once time has been restored.
        Application.LoadLevel("BallGame_Iron");
    }
    public void CloseBtnAtSavePoint_Pressed()
    {
        GameManager.Instance.AllMayam();
        // These flags are set before LevelFail_M runs.
        StaticVariables.Is_LevelFailed = true;
        StaticVariables.Is_GameStart = true;
        GameManager.Instance.LevelFail_M();
        GameManager.Instance.SavePoint_UI.SetActive(false);
        GameManager.Instance.CancelResumeForLife_M();
    }

    public void SignIn_Pressed() {
        PlayGameServicesHandler.Instance.PlayGamesButtonClick();
    }

    public void ContinueBtnAtSavePoint_Pressed()
    {
        // Unity's object truth test skips the ad when no AdsManager exists.
        if (AdsManager.Instance)
        {
            AdsManager.Instance.ShowRewardedVideo(RewardType.WatchToResume);
        }
    }
    public void NextBtn_Pressed()
    {
        // The switch is on the constant 2, so only CloseAtShareRate runs and the rate and share
        // popups are never shown from here.
        switch (2)
        {
            case 0:
                GameManager.Instance.ShowRatePopUp();
                break;
            case 1:
                GameManager.Instance.ShowSharePopUp();
                break;
            case 2:
                CloseAtShareRate();
                break;
        }
    }
    public void CloseAtShareRate()
    {
        StaticVariables.Is_ShowLevels = true;
        GameManager.Instance.LevelComplete_UI.SetActive(false);
        GameManager.Instance.CloseAllShowRatePopUp();
        GameManager.Instance.LoadLoadingPageTo_Menu();
        StaticVariables.Is_LoadedFromGame = true;
        GameManager.Instance.CancelResumeForLife_M();

    }
    public void LvlsNumberIcon_Pressed()
    {
        MenuManagerScript.Instance.LvlSel_Go();
        // Sets the ball-page flag before ball select is shown.
        MenuManagerScript.Is_BalSelPage = true;
        MenuManagerScript.Instance.BallSelect_Come();
    }
    public void WatchVidGetCoins_Pressed()
    {
        AdsManager.Instance.ShowRewardedVideo(RewardType.Coins);
    }
    public void CloseBtnAtUnlockBall_Pressed()
    {
        MenuManagerScript.Instance.UnlockBalls_Go();
    }
    public void UnlockLevelsBtn_Pressed() {
        // Products are passed by index into the purchaser's list: 0 here, and 1 and 2 below.
        Purchaser.Instance.BuyProductID(0);
    }
    public void UnlockBallBtn_Pressed() {
        Purchaser.Instance.BuyProductID(1);
    }
    public void UnlockLevelsBalls_Pressed()
    {
        Purchaser.Instance.BuyProductID(2);
        // Lock states are reread from saved data immediately after the purchase request.
        LevelSelectionManagerScript.Instance.CheckLocksLevels();
        BallSelectionManagerScript.Instance.CheckBallLocks();
    }
    public void SharePressed()
    {
        AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
        FacebookHandler.Instance.Share();
    }

    //======================= FOr Puchasing in Lockcreen GameScreen=================
    public void LC_UnlockLevelsBalls_Pressed()
    {
        Purchaser.Instance.BuyProductID(0);
    }

    public void Puchase_Check(int Count)
    {
        Purchaser.Instance.BuyProductID(Count);
    }

    public void Achievements()
    {

        AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip,
            GameObject.FindWithTag("MainCamera").transform.position);
        PlayGameServicesHandler.Instance.ShowAcheivements();
    }

    public void LeaderBoard()
    {
        AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip,
            GameObject.FindWithTag("MainCamera").transform.position);
        PlayGameServicesHandler.Instance.ShowLeaderBoard();

    }

    public void MoreGames_Pressed()
    {
        AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip,
            GameObject.FindWithTag("MainCamera").transform.position);
        AdsManager.Instance.ShowMoreGames();
    }

    public void DoubleReward_Pressed()
    {
        if (AdsManager.Instance)
        {
            AdsManager.Instance.ShowRewardedVideo(RewardType.DoubleReward);
        }
    }

    public void PromoCode_Pressed()
    {
        // The prompt shows the promo coin amount and the first product's price, saved in
        // PlayerPrefs under its id, or "Buy" if no price is saved.
        AdsManager.Instance.ShowDialogWithEdittext($"Enter Promocode To Get {AdsManager.Instance.promoCoins} Free, Worth {PlayerPrefs.GetString(AdsManager.Instance.productIds[0].id, "Buy")}", "Ok", "Cancel");
    }
}
