/*
 * Walks the main menu scene through its pages: level list, ball browser, purchases and side
 * buttons. Most tests seed PlayerPrefs before Load("MainMenu"), because the menu reads coins,
 * unlocked levels and owned balls as it loads. Owned balls are a five-character string, one '1' or
 * '0' per ball. ToBall pages forward with NextBall and relies on PlayerNumber, so it only moves
 * up.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The menu scene, as the example builds it.</summary>
public class MenuTests : GameTest
{
    /// <summary>
    /// These are properties, so after each Load they reach the newly built menu objects.
    /// </summary>
    static MenuManagerScript Menu => MenuManagerScript.Instance;
    static LevelSelectionManagerScript Levels => LevelSelectionManagerScript.Instance;
    static BallSelectionManagerScript Balls => BallSelectionManagerScript.Instance;
    static ButtonClickEventsScript Buttons => ButtonClickEventsScript.Instance;

    static string Owned => PlayerPrefs.GetString(StaticVariables.TotalUnlocked_Balls);
    static bool Shown(Component c) => c.gameObject.activeSelf;

    /// <summary>
    /// Only moves forward. Going back needs PrevBall, as the browsing test does in its own loop.
    /// </summary>
    static void ToBall(int ball)
    {
        while (BallSelectionManagerScript.PlayerNumber < ball) Balls.NextBall();
    }

    [Fact]
    public void Play_ShowsTheLevelList_AndOpensThereBackFromALevel()
    {
        PlayerPrefs.SetInt("CoinsHave", 250);
        Load("MainMenu");
        Assert.Equal("250", Menu.CoinsText.text);
        Buttons.PlayBtn_Pressed();
        Assert.False(Menu.Menu_Page.activeSelf);
        Assert.True(Menu.LvlSel_Page.activeSelf);

        // The flag opens the menu straight on the level list, and reading it clears it, so it
        // works once.
        StaticVariables.Is_ShowLevels = true;
        Load("MainMenu");
        Assert.True(Menu.LvlSel_Page.activeSelf);
        Assert.False(Menu.Menu_Page.activeSelf);
        Assert.False(StaticVariables.Is_ShowLevels);
    }

    [Fact]
    public void LevelList_LabelsAndLocksEachLevel_AndScrollsToTheHighestUnlocked()
    {
        Load("MainMenu");
        // A fresh install saves level 1 as unlocked, so exactly one lock is hidden.
        Assert.Equal(1, PlayerPrefs.GetInt(StaticVariables.prefs_Lvls));
        Assert.Equal(1, Levels.Lockobj.Count(l => !l.activeSelf));

        PlayerPrefs.SetInt(StaticVariables.prefs_Lvls, 3);
        Load("MainMenu");
        // The list is given just over a second to scroll into place.
        Engine.Run(1.1f);
        Assert.Equal(15, Levels.Allevels.Count);
        Assert.Equal("15", Levels.Allevels[14].transform.Find("Levelnumber").GetComponent<Text>().text);
        for (int i = 0; i < 15; i++)
        {
            bool open = i < 3;
            Assert.Equal(!open, Levels.Lockobj[i].activeSelf);
            Assert.Equal(open, Levels.Allevels[i].GetComponent<Button>().interactable);
            Assert.Equal(open, Levels.StarsBlackobj[i].activeSelf);
        }
        // Three levels unlocked puts the scroll at index 2 of 15.
        Assert.Equal(Near(2f / 15), Near(Levels.levelsScrollbar.value));
    }

    [Fact]
    public void PickingALevel_OpensBallSelect_ButNotForALockedOne()
    {
        Load("MainMenu");
        // Level 5 is locked, so the pick is ignored: the level stays 1 and no ball page opens.
        Levels.GotoCarSelection(5);
        Assert.Equal(1, StaticVariables.my_levelSelected);
        Assert.False(Menu.BallSelect_Page.activeSelf);

        PlayerPrefs.SetInt(StaticVariables.prefs_Lvls, 2);
        Levels.GotoCarSelection(2);
        Assert.Equal(2, StaticVariables.my_levelSelected);
        Assert.True(Menu.BallSelect_Page.activeSelf);

        Menu.BallSelect_Page.SetActive(false);
        Menu.LvlSel_Come();
        // The level icon button also takes the level list straight to ball select.
        Buttons.LvlsNumberIcon_Pressed();
        Assert.False(Menu.LvlSel_Page.activeSelf);
        Assert.True(Menu.BallSelect_Page.activeSelf);
    }

    [Fact]
    public void BallBrowsing_ShowsEachBallsState_AndStopsAtTheEnds()
    {
        Load("MainMenu");
        Menu.BallSelect_Come();
        // Ball 1 is the first, so PrevBall leaves it there.
        Balls.PrevBall();
        Assert.Equal(1, BallSelectionManagerScript.PlayerNumber);
        Balls.NextBall();
        Engine.Run(0.2f);
        Assert.Equal("Magneto", Balls.BallName.text);
        Assert.Equal("Magneto", Balls.my_playerBall.GetComponent<Renderer>().material.name);
        // Ball 2 costs 1000 coins and three videos. Its Play button stays hidden until it is
        // owned.
        Assert.Equal(" 1000", Balls.Btn_Buy.GetComponentInChildren<Text>().text);
        Assert.True(Balls.Btn_Buy.activeSelf && Balls.Btn_3Video.activeSelf && Shown(Balls.Btn_Prev));
        Assert.False(Shown(Balls.NextToGamePlay_Btn) || Balls.Btn_5Video.activeSelf);
        // 0.2 seconds into the pop, the shown ball is at scale 0.75 and there is one pop effect.
        Assert.Equal(Near(0.75f), Near(Balls.my_playerBall.transform.localScale.x));
        Assert.Single(Object.FindObjectsOfType<Transform>(), t => t.name == "PopEffect(Clone)");

        ToBall(5);
        // NextBall at ball 5 should not pass the end. Ball 5 is unlocked with ten videos.
        Balls.NextBall();
        Assert.Equal("Nova", Balls.BallName.text);
        Assert.True(Balls.Btn_10Video.activeSelf);
        Assert.False(Balls.Btn_3Video.activeSelf);
        while (BallSelectionManagerScript.PlayerNumber > 1) Balls.PrevBall();
        // Ball 1 is owned from the start, so it shows Play and no buy or video buttons.
        Assert.True(Shown(Balls.NextToGamePlay_Btn));
        Assert.False(Balls.Btn_Buy.activeSelf || Balls.Btn_10Video.activeSelf);
    }

    [Fact]
    public void BuyingABall_ChargesThePriceShown_OrOpensTheShop()
    {
        PlayerPrefs.SetInt("CoinsHave", 2500);
        Load("MainMenu");
        ToBall(3);
        Assert.Equal(" 2000", Balls.Btn_Buy.GetComponentInChildren<Text>().text);
        // 2500 − 2000 leaves 500, and the third character of the owned string becomes '1'.
        Balls.CheckBallBuy();
        Assert.Equal(500, PlayerPrefs.GetInt("CoinsHave"));
        Assert.Equal("10100", Owned);
        Assert.True(Shown(Balls.NextToGamePlay_Btn));
        Assert.False(Menu.ShopPacks_Page.activeSelf);

        ToBall(5);
        // 500 coins cannot buy ball 5. The shop opens instead, with a flag to come back to ball
        // select, and nothing is charged.
        Balls.CheckBallBuy();
        Assert.True(Menu.ShopPacks_Page.activeSelf);
        Assert.True(MenuManagerScript.Is_BalSelPage);
        Assert.Equal(500, PlayerPrefs.GetInt("CoinsHave"));
        Assert.Equal("10100", Owned);
    }

    [Fact]
    public void UnlockingByVideos_CountsDownEachBall_AndOwnsItAtZero()
    {
        Load("MainMenu");
        // The second word of each label is the number of videos still needed: 3, 5, 7 and 10 for
        // balls 2 to 5.
        Assert.Equal(new[] { 3, 5, 7, 10 }, Balls.Text_UpgradeVideoCount.Select(t => int.Parse(t.text.Split(' ')[1])));
        ToBall(2);
        Balls.WatchRewardedVideo(2);
        Balls.WatchRewardedVideo(2);
        Assert.StartsWith("Watch 1 Videos", Balls.Text_UpgradeVideoCount[0].text);
        Assert.Equal("10000", Owned);
        // The third video brings ball 2's count to zero, so it is now owned and the video button
        // goes.
        Balls.WatchRewardedVideo(2);
        Assert.Equal("11000", Owned);
        Assert.True(Shown(Balls.NextToGamePlay_Btn));
        Assert.False(Balls.Btn_3Video.activeSelf);
    }

    [Fact]
    public void PlayWithTheChosenBall_StartsThatLevelFromItsBeginning()
    {
        PlayerPrefs.SetInt(StaticVariables.prefs_Lvls, 2);
        PlayerPrefs.SetString(StaticVariables.TotalUnlocked_Balls, "10100");
        // The stale save point must be cleared by starting the level from the menu, so the ball
        // starts at z 0.
        Savepoints.savepoint2 = true;
        Load("MainMenu");
        Levels.GotoCarSelection(2);
        ToBall(3);
        Balls.NextButtonPressedAtBallSelect();
        Assert.Equal(3, StaticVariables.my_ballSelected);
        Assert.True(Menu.Loading_Page.activeSelf);
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);

        // The load takes effect at the next frame and sees Is_LoadedFromMenu, set after the call.
        Engine.Step();
        Assert.Equal("BallGame_Iron", SceneManager.GetActiveScene().name);
        Assert.Equal(2, GameManager.PresentLevel);
        // Ball 3 is drawn with the material named here.
        Assert.Equal("Velventine", Scenes.Ball.GetComponent<Renderer>().material.name);
        Assert.False(Savepoints.savepoint2);
        Assert.Equal(0, Scenes.Ball.transform.position.z);
    }

    [Fact]
    public void FacebookCoins_AndTheShareButton()
    {
        PlayerPrefs.SetInt("CoinsHave", 30);
        Load("MainMenu");
        // The share reward adds 500 coins: 30 + 500 = 530, in the label and in prefs.
        Balls.ShareBtnPressedAtFb();
        Assert.Equal("530", Menu.CoinsText.text);
        Assert.Equal(530, PlayerPrefs.GetInt("CoinsHave"));
        Buttons.SharePressed();
        // Exactly one playing source with the button clip is expected, and the share is logged.
        Assert.Single(Object.FindObjectsOfType<AudioSource>(), a => a.isPlaying && a.clip.name == "BUTTON");
        Assert.Contains("Share:", Log.ToString());
    }

    [Fact]
    public void MenuExtras_EachButtonDoesItsPart()
    {
        Load("MainMenu");
        Buttons.Btn_Sound();
        Buttons.MenuBtn_Sound();
        // Each sound button plays its own clip, and only these two sources exist.
        Assert.Equal(new[] { "BUTTON", "MENUBUTTON" }, Object.FindObjectsOfType<AudioSource>().Select(a => a.clip.name));
        Buttons.WatchVidGetCoins_Pressed();
        // A rewarded video adds 100 coins to a balance of 0.
        Assert.Equal("100", Menu.CoinsText.text);
        Menu.UnlockBalls_Page.SetActive(true);
        Buttons.CloseBtnAtUnlockBall_Pressed();
        Assert.False(Menu.UnlockBalls_Page.activeSelf);

        TweenFreeCashButtons freeCash = Object.FindObjectsOfType<TweenFreeCashButtons>().Single();
        freeCash._FreeBtn_Pressed();
        Engine.Run(0.3f);
        // The popup is fully open after 0.3 s, and fully closed 0.2 s after Close_Popup.
        Assert.Equal(1f, freeCash.SociolBtns_Popup.transform.localScale.x);
        freeCash.Close_Popup();
        Engine.Run(0.2f);
        Assert.Equal(0f, freeCash.SociolBtns_Popup.transform.localScale.x);

        Buttons.PromoCode_Pressed();
        Buttons.MoreGames_Pressed();
        Buttons.SignIn_Pressed();
        Buttons.Achievements();
        Buttons.LeaderBoard();
        string log = Log.ToString();
        // These buttons only log, so the test reads the captured console output.
        Assert.Contains("Enter Promocode To Get 1000 Free, Worth Buy", log);
        foreach (string shown in new[] { "More games", "sign-in", "achievements", "leaderboard" })
            Assert.Contains(shown, log);
    }

    [Fact]
    public void Purchases_UnpaidUnlockNothing_PaidUnlockAndRefreshTheLocks()
    {
        Load("MainMenu");
        ToBall(2);
        // Without payment, none of the three unlock buttons changes levels or balls.
        Buttons.UnlockLevelsBtn_Pressed();
        Buttons.UnlockBallBtn_Pressed();
        Buttons.UnlockLevelsBalls_Pressed();
        Assert.Equal(1, PlayerPrefs.GetInt(StaticVariables.prefs_Lvls));
        Assert.Equal("10000", Owned);
        // The shown ball is still locked: no Play for it.
        Assert.False(Shown(Balls.NextToGamePlay_Btn));
        Assert.True(Balls.Btn_Buy.activeSelf);

        // Once paid, product 1 unlocks every ball. The level locks are still shut until the paid
        // level unlock is pressed, which hides all of them.
        Purchaser.Paid = true;
        Buttons.Puchase_Check(1);
        Assert.Equal("11111", Owned);
        Assert.True(Shown(Balls.NextToGamePlay_Btn));
        Assert.Equal(1, Levels.Lockobj.Count(l => !l.activeSelf));
        Buttons.UnlockLevelsBtn_Pressed();
        Assert.All(Levels.Lockobj, l => Assert.False(l.activeSelf));
    }
}
