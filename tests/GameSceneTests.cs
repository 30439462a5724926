/*
 * Drives the game scene through whole play sessions. Each test sets statics or prefs, starts a
 * level with Play, acts through Scenes.Enter, button handlers and Engine.Run, and then reads the
 * results off GameManager statics, UI objects and PlayerPrefs. Many checks sit just after a tween
 * or delay should end, so the Run lengths are part of what is tested. Save points set before a
 * Play survive it, which lets a test carry a checkpoint across reloads.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The game scene, as the example builds it.</summary>
public class GameSceneTests : GameTest
{
    /// <summary>
    /// These are properties, so each use reads the instance again; after a reload they reach the
    /// new objects, not the old ones.
    /// </summary>
    static GameManager Game => GameManager.Instance;
    static ButtonClickEventsScript Buttons => ButtonClickEventsScript.Instance;
    static float BallZ => Scenes.Ball.transform.position.z;

    [Fact]
    public void LevelStart_ResetsTheLevel_AndPutsTheBallAtTheReachedCheckpoint()
    {
        // Nonzero values and true flags are set before the load so the asserts below can prove
        // that starting a level resets them.
        GameManager.LEVELCOINS = GameManager.TOTALSCORE = PlayerController.StarsCount = 9;
        GameManager.AllKeysCollected = StaticVariables.Is_LevelComplete = true;
        Play(level: 3, ball: 4);
        Assert.Equal(3, GameManager.PresentLevel);
        Assert.Equal(0, GameManager.LEVELCOINS + GameManager.TOTALSCORE + PlayerController.StarsCount);
        Assert.False(GameManager.AllKeysCollected || StaticVariables.Is_LevelComplete);
        // With no saved stars, starting a level writes a fresh record with one '0' per level,
        // fifteen in all.
        Assert.Equal(new string('0', 15), PlayerPrefs.GetString(StaticVariables.LevelStarsNew));
        Assert.Equal("Galaxia", Scenes.Ball.GetComponent<Renderer>().material.name);
        // No save point is set yet, so ball 4 starts at z 0.
        Assert.Equal(0, BallZ);
        // After 2.6 seconds the starting gate is expected to be open: right side at x 270, left
        // side at y 180.
        Engine.Run(2.6f);
        Assert.Equal(270, Near(Scenes.StartingGate.transform.Find("RightSide").localEulerAngles.x));
        Assert.Equal(180, Near(Scenes.StartingGate.transform.Find("LeftSide").localEulerAngles.y));

        // Save points are not cleared by a Play that does not come from the menu, so the reload
        // starts the ball at the second save point, z 80.
        Savepoints.savepoint2 = true;
        Play(level: 3);
        Assert.Equal(80, BallZ);
    }

    [Fact]
    public void Pickups_CountCoinsStarsAndKeys_AndACheckpointPopsItsWord()
    {
        Play();
        GameObject secondKey = Object.Instantiate(Scenes.KeyPickup);
        Scenes.Enter(Scenes.Coins[0]);
        Scenes.Enter(Scenes.Coins[1]);
        Scenes.Enter(Scenes.Star);
        // Two coins give two level coins and 20 points, so each coin is worth 10 points; the star
        // adds one.
        Assert.Equal((2, 20, 1), (GameManager.LEVELCOINS, GameManager.TOTALSCORE, PlayerController.StarsCount));
        Assert.False(Scenes.Coins[0].activeSelf || Scenes.Star.activeSelf);
        Scenes.Enter(Scenes.KeyPickup);
        Assert.False(GameManager.AllKeysCollected);
        Scenes.Enter(secondKey);
        Assert.True(GameManager.AllKeysCollected);

        // Entering the checkpoint has to clear savepoint2 and set only savepoint1.
        Savepoints.savepoint2 = true;
        Scenes.Enter(Scenes.Checkpoint);
        Assert.Equal((true, false, false), (Savepoints.savepoint1, Savepoints.savepoint2, Savepoints.savepoint3));
        Text word = Scenes.Ball.GetComponent<PlayerController>().CheckPointWord.Point_Check;
        // At 0.6 s the word should be fully grown at alpha 0.8. By 2.6 s it should have faded and
        // shrunk to nothing.
        Engine.Run(0.6f);
        Assert.Equal(0.8f, word.color.a);
        Assert.Equal(1f, Near(word.transform.localScale.x));
        Engine.Run(2f);
        Assert.Equal(0f, word.color.a);
        Assert.Equal(0f, word.transform.localScale.x);
    }

    [Fact]
    public void Gates_OpenAtStart_CloseWithoutAllKeys_OpenForGoodWithThem()
    {
        Play();
        MonoBehaviour[] gates = { Make<GateLevelTwoScript>(), Make<GateLevelThreeScript>(), Make<GateLevelFour>(), Make<GateLevelFive>(),
            Make<GateLevelSixScript>(), Make<GateLevelSevenScript>(), Make<GateLevelEight>(), Make<GateLevelNine>(),
            Make<GateLevelTenScript>(), Make<LevelOneGamePlayScript>() };
        // Make places each door part at y 0.6. After 1.6 s none may still be there, which shows
        // every gate opened by itself.
        Engine.Run(1.6f);
        float[] open = gates.Select(Door).ToArray();
        Assert.DoesNotContain(0.6f, open);
        for (int i = 0; i < gates.Length; i++)
        {
            Scenes.Enter(gates[i].gameObject);
            Engine.Run(0.6f);
            Assert.NotEqual(open[i], Door(gates[i]));
            // The level-one script only moves its door and has no key prompt, so the key checks
            // are skipped for it.
            if (gates[i] is LevelOneGamePlayScript) continue;
            Assert.True(Game.Key.activeSelf);
            Scenes.Exit(gates[i].gameObject);
            Assert.False(Game.Key.activeSelf);
        }
        // With every key collected, entering must return each door to its open height and disable
        // its collider, except for the level-one script, which is last in the array. The key
        // prompt must stay hidden.
        GameManager.AllKeysCollected = true;
        foreach (MonoBehaviour gate in gates) Scenes.Enter(gate.gameObject);
        Engine.Run(1f);
        Assert.Equal(open, gates.Select(Door));
        Assert.All(gates.SkipLast(1), g => Assert.False(Targets(g).Single().GetComponent<BoxCollider>().enabled));
        Assert.False(Game.Key.activeSelf);
    }

    /// <summary>
    /// Door height is the y of the gate's single moved part, rounded to two places.
    /// </summary>
    static float Door(MonoBehaviour gate) => Near(Targets(gate).Single().transform.localPosition.y);

    [Fact]
    public void PauseResumeHomeReplay_AndTheCameraButton()
    {
        Play();
        Buttons.PauseBtn_Pressed();
        Assert.True(Game.Pause_UI.activeSelf);
        // While paused the platform's position, scale and rotation must not change over a second.
        // After resume, half a second must change them.
        string platform = State(Scenes.Platform);
        Engine.Run(1f);
        Assert.Equal(platform, State(Scenes.Platform));
        Buttons.ResumeBtn_Pressed();
        Assert.False(Game.Pause_UI.activeSelf);
        Engine.Run(0.5f);
        Assert.NotEqual(platform, State(Scenes.Platform));

        CameraController camera = CameraController.Instance;
        // Each press toggles the camera between Views[1] and Views[0], and 0.6 s is enough for it
        // to arrive.
        Buttons.Camera_Btn_Pressed();
        Engine.Run(0.6f);
        Assert.Equal(camera.Views[1].y, camera.transform.localPosition.y);
        Buttons.Camera_Btn_Pressed();
        Engine.Run(0.6f);
        Assert.Equal(camera.Views[0].y, camera.transform.localPosition.y);

        Buttons.PauseBtn_Pressed();
        // Replay reloads the scene, so a new CameraController exists after one frame. Time scale
        // must be back at 1 even though the game was paused.
        Buttons.ReplayBtn_Pressed();
        Engine.Step();
        Assert.NotSame(camera, CameraController.Instance);
        Assert.False(Game.Pause_UI.activeSelf);
        Assert.Equal(1f, Time.timeScale);

        Buttons.PauseBtn_Pressed();
        Buttons.HomeBtn_Pressed();
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Game.Loading_UI.activeSelf);
        Engine.Step();
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        Assert.True(StaticVariables.Is_LoadedFromGame);
    }

    [Fact]
    public void LevelComplete_PaysRecordsAndUnlocks_DoubleRewardOnce_NextToTheLevelList()
    {
        // Starting balance 100 plus 40 level coins gives the expected total of 140. Two coins
        // showing as 40 means 20 coins each on this page.
        PlayerPrefs.SetInt("CoinsHave", 100);
        Play();
        foreach (GameObject coin in Scenes.Coins.Take(2)) Scenes.Enter(coin);
        PlayerController.StarsCount = 3;
        Scenes.Enter(Scenes.Finish);
        Engine.Run(2.5f);
        LevelCompletePageScript page = LevelCompletePageScript.Instance;
        Assert.Equal(Scenes.Ball.transform.position + new Vector3(0, 5, 2), UfoController.Instance.transform.position);
        Assert.Equal(2, PlayerPrefs.GetInt(StaticVariables.prefs_Lvls));
        Assert.Equal(("Level 1", "20", "40", "140"), (page.LevelNumber.text, page.TotalScore_V.text, page.Coins_Level.text, page.TotalCoins.text));
        Assert.StartsWith("3", PlayerPrefs.GetString(StaticVariables.LevelStarsNew));
        Assert.All(page.Stars, s => Assert.Equal(1f, Near(s.transform.localScale.x)));

        // Two clicks, one payout: 140 + 40 = 180, so the second click adds nothing.
        for (int i = 0; i < 2; i++) Scenes.Click(page.Btns[5], Buttons.DoubleReward_Pressed);
        Assert.Equal(180, GameManager.COINSSCORE);
        Assert.Equal("180", page.TotalCoins.text);

        Buttons.NextBtn_Pressed();
        Engine.Step();
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        Assert.True(MenuManagerScript.Instance.LvlSel_Page.activeSelf);
        // Lockobj[1] belongs to level 2, which finishing level 1 unlocked.
        Assert.False(LevelSelectionManagerScript.Instance.Lockobj[1].activeSelf);
    }

    [Fact]
    public void Stars_AreNeverLowered_AndTheNextLevelNeverLocksAgain()
    {
        // One digit per level: level 1 has 3 stars and level 2 has 2. Finishing level 2 with 3
        // raises its digit. Finishing level 1 with 1 leaves its 3 alone.
        PlayerPrefs.SetString(StaticVariables.LevelStarsNew, "320000000000000");
        PlayerPrefs.SetInt(StaticVariables.prefs_Lvls, 9);
        Play(level: 2);
        PlayerController.StarsCount = 3;
        Scenes.Enter(Scenes.Finish);
        Assert.Equal("330000000000000", PlayerPrefs.GetString(StaticVariables.LevelStarsNew));
        Play(level: 1);
        PlayerController.StarsCount = 1;
        Scenes.Enter(Scenes.Finish);
        Assert.Equal("330000000000000", PlayerPrefs.GetString(StaticVariables.LevelStarsNew));
        // Level 9 was already unlocked, and finishing lower levels must not bring that down.
        Assert.Equal(9, PlayerPrefs.GetInt(StaticVariables.prefs_Lvls));
    }

    [Fact]
    public void Death_AtACheckpointOffersContinue_ElseTheFailPage()
    {
        Play(level: 4);
        Scenes.Enter(Scenes.DeadZone);
        Assert.True(StaticVariables.Is_LevelFailed);
        Assert.True(Game.LevelFail_UI.activeSelf);
        Assert.Equal("Level 4", Game.LevelFail_UI.GetComponent<LevelFailPageScript>().LevelNumber.text);

        // Entering the checkpoint sets savepoint1, so the death after it offers the continue page,
        // whose label is in capitals. Continue puts the ball back at z 40.
        Play(level: 4);
        Scenes.Enter(Scenes.Checkpoint);
        Scenes.Enter(Scenes.DeadZone);
        Engine.Step();
        Assert.True(Game.SavePoint_UI.activeSelf);
        Assert.Equal("LEVEL 4", Game.SavePoint_UI.GetComponent<LifeResumePageScript>().LevelNumber.text);
        Buttons.ContinueBtnAtSavePoint_Pressed();
        Engine.Step();
        Assert.Equal(40, BallZ);
        Assert.False(Game.SavePoint_UI.activeSelf || Game.LevelFail_UI.activeSelf);

        Scenes.Enter(Scenes.DeadZone);
        Buttons.CloseBtnAtSavePoint_Pressed();
        Assert.False(Game.SavePoint_UI.activeSelf);
        Assert.True(Game.LevelFail_UI.activeSelf);

        // The checkpoint from the block above still counts, because this reload does not come from
        // the menu. The continue offer should lapse to the fail page between 4.9 and 5.1 seconds.
        Play(level: 4);
        Scenes.Enter(Scenes.DeadZone);
        Engine.Run(4.9f);
        Assert.False(Game.LevelFail_UI.activeSelf);
        Engine.Run(0.2f);
        Assert.False(Game.SavePoint_UI.activeSelf);
        Assert.True(Game.LevelFail_UI.activeSelf && StaticVariables.Is_LevelFailed);
    }
}
