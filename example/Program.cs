// The start: one round played as a player would, printing what the game shows after each step.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

// Scenes.Load builds the objects for "MainMenu" and "BallGame_Iron", so it is assigned before the
// first LoadScene.
Engine.SceneLoader = Scenes.Load;
SceneManager.LoadScene("MainMenu");
Engine.Step();
// Read after a step: MenuManagerScript sets Instance in Awake, so the values are taken only once
// the scene's objects have woken.
MenuManagerScript menu = MenuManagerScript.Instance;
LevelSelectionManagerScript levels = LevelSelectionManagerScript.Instance;
BallSelectionManagerScript balls = BallSelectionManagerScript.Instance;
ButtonClickEventsScript buttons = ButtonClickEventsScript.Instance;
Say("Main menu", $"coins {menu.CoinsText.text}");

buttons.PlayBtn_Pressed();
Engine.Run(1.2f);
Say("Play", $"level list shown {menu.LvlSel_Page.activeSelf}, {Unlocked()} unlocked, scrollbar at {levels.levelsScrollbar.value:0.00}");

// Click calls the handler only if level 1's Button is interactable; if it is locked, nothing
// happens and the next line shows no ball page.
Scenes.Click(levels.Allevels[0], () => levels.GotoCarSelection(1));
Engine.Step();
Say("Level 1", $"level {StaticVariables.my_levelSelected} picked, ball select shown {menu.BallSelect_Page.activeSelf}, ball {balls.BallName.text}");

balls.NextBall();
Engine.Run(0.2f);
Say("Next ball", $"{balls.BallName.text}, Buy for{balls.Btn_Buy.GetComponentInChildren<UnityEngine.UI.Text>().text}, " +
    $"video button says \"{balls.Text_UpgradeVideoCount[0].text.Replace("\n", "")}\", Play shown {balls.NextToGamePlay_Btn.gameObject.activeSelf}");

balls.CheckBallBuy();
Say("Buy", $"coins {GameManager.COINSSCORE}: the shop opens {menu.ShopPacks_Page.activeSelf}");

for (int i = 1; i <= 3; i++)
{
    balls.WatchRewardedVideo(2);
    Say("Video " + i, $"balls owned {PlayerPrefs.GetString(StaticVariables.TotalUnlocked_Balls)}, label \"{balls.Text_UpgradeVideoCount[0].text.Replace("\n", "")}\"");
}
Say("Ball 2", $"Play shown {balls.NextToGamePlay_Btn.gameObject.activeSelf}, Buy shown {balls.Btn_Buy.activeSelf}");

balls.NextButtonPressedAtBallSelect();
Engine.Step();
// PlayerController.Start picks mat_Ball[my_ballSelected - 1], and those materials are named after
// Scenes.BallNames, so ball 2 shows as "Magneto".
Say("Play", $"scene {SceneManager.GetActiveScene().name}, level {GameManager.PresentLevel}, ball wears {Scenes.Ball.GetComponent<Renderer>().material.name}, ball at z {Scenes.Ball.transform.position.z}");

Engine.Run(2.6f);
Say("Start", $"gate at local y {Scenes.Gate.transform.localPosition.y:0.0}, starting gate right side at x {Scenes.StartingGate.transform.Find("RightSide").localEulerAngles.x:0}");
// Enter puts the ball on the trigger and tells both sides; the Exit after each visit lets a later
// Enter count as a new contact.
Scenes.Enter(Scenes.GateTrigger);
Engine.Run(0.6f);
Say("Gate, no key", $"gate at local y {Scenes.Gate.transform.localPosition.y:0.0}, key hint shown {GameManager.Instance.Key.activeSelf}");
Scenes.Exit(Scenes.GateTrigger);

// PlayerController hides the key, then sets AllKeysCollected only if no other object tagged Key is
// found; this scene has one key, so it becomes true.
Scenes.Enter(Scenes.KeyPickup);
Say("Key", $"taken {!Scenes.KeyPickup.activeSelf}, all keys {GameManager.AllKeysCollected}");
Scenes.Enter(Scenes.GateTrigger);
Engine.Run(1f);
Say("Gate, key", $"gate at local y {Scenes.Gate.transform.localPosition.y:0.0}, its collider on {Scenes.Gate.GetComponent<BoxCollider>().enabled}");
Scenes.Exit(Scenes.GateTrigger);

// Each coin adds 1 to LEVELCOINS and 10 to TOTALSCORE, and both were zeroed in GameManager.Awake:
// three coins give 3 and 30, and the star makes StarsCount 1.
foreach (GameObject coin in Scenes.Coins) Scenes.Enter(coin);
Scenes.Enter(Scenes.Star);
Say("Pickups", $"coins {GameManager.LEVELCOINS}, score {GameManager.TOTALSCORE}, stars {PlayerController.StarsCount}");
// Printed before and after one second of running, so any movement shows as a change in these two
// values.
Say("Movers", $"platform at local x {Scenes.Platform.transform.localPosition.x:0.0}, spinner at {Scenes.Spinner.transform.localEulerAngles.x:0}°");
Engine.Run(1f);
Say("Movers", $"platform at local x {Scenes.Platform.transform.localPosition.x:0.0}, spinner at {Scenes.Spinner.transform.localEulerAngles.x:0}°");

// The SavePoint1 tag sets savepoint1 and clears the other two, then switches the checkpoint word
// off and on again.
Scenes.Enter(Scenes.Checkpoint);
Engine.Run(0.5f);
Say("Checkpoint", $"checkpoint 1 reached {Savepoints.savepoint1}, word shown {Scenes.Ball.GetComponent<PlayerController>().CheckPointWord.gameObject.activeSelf}");

// LevelComplete_M raises prefs_Lvls to Min(level + 1, TOTAL_LEVELS): after level 1 it is at least
// 2.
Scenes.Enter(Scenes.Finish);
Engine.Run(2.5f);
LevelCompletePageScript page = LevelCompletePageScript.Instance;
Say("Finish", $"{page.LevelNumber.text}, score {page.TotalScore_V.text}, coins {page.Coins_Level.text}, balance {page.TotalCoins.text}, " +
    $"stars {PlayerPrefs.GetString(StaticVariables.LevelStarsNew)}, UFO at y {UfoController.Instance.transform.position.y}");

buttons.NextBtn_Pressed();
Engine.Step();
// The reload built new objects, so the menu handle is fetched again instead of reusing the old
// one.
menu = MenuManagerScript.Instance;
Say("Next", $"scene {SceneManager.GetActiveScene().name}, level list shown {menu.LvlSel_Page.activeSelf}, {Unlocked()} unlocked, " +
    $"level 2 locked {LevelSelectionManagerScript.Instance.Lockobj[1].activeSelf}, coins {menu.CoinsText.text}");

// Counts entries in Lockobj whose object is inactive, which the output calls unlocked.
static int Unlocked() => LevelSelectionManagerScript.Instance.Lockobj.FindAll(l => !l.activeSelf).Count;

// Pads the step name to 14 characters, left-aligned, so the "|" lines up down the output.
static void Say(string step, string what) => Console.WriteLine($"{step,-14}| {what}");
