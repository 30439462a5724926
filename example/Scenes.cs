/*
 * Builds the menu scene and the game scene in code, adding the game's own components and filling
 * the fields a scene file would set, then keeps handles to the game-scene objects in static
 * fields. Load picks the builder by scene name. Click, Enter and Exit act for the player and for
 * physics: Click checks the Button before calling the handler, and Enter moves the ball onto a
 * trigger, then sends OnTriggerEnter to the ball and to the trigger. Each time Game runs, it
 * replaces the static handles with the new objects, so they always point into the latest game
 * scene.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part of the two scene files: builds each scene's objects with the game's own scripts
/// and the fields that Unity's serializer would set, and reports the ball's contacts.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Five names, one Material each from BallMaterials; PlayerController indexes them by ball
    /// number minus one.
    /// </summary>
    public static readonly string[] BallNames = { "Tango", "Magneto", "Velventine", "Galaxia", "Nova" };

    /// <summary>Game-scene objects that the host touches with the ball.</summary>
    public static GameObject Ball, GateTrigger, Gate, KeyPickup, Star, Checkpoint, Finish, DeadZone, Platform, Spinner, StartingGate;
    /// <summary>
    /// Three coins, at z 10, 25 and 50.
    /// </summary>
    public static GameObject[] Coins;

    public static void Load(string name)
    {
        // Any other name builds nothing.
        if (name == "MainMenu") Menu();
        else if (name == "BallGame_Iron") Game();
    }

    /// <summary>Calls a button's handler as Unity's Button does: only while it is interactable.</summary>
    public static void Click(GameObject button, Action handler)
    {
        if (button.GetComponent<Button>().interactable) handler();
    }

    /// <summary>The ball rolls onto a trigger: physics tells both sides.</summary>
    public static void Enter(GameObject other)
    {
        // The ball is moved first, so a handler that reads its position finds it on the trigger;
        // the ball hears of the contact before the trigger does.
        Ball.transform.position = other.transform.position;
        Ball.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
        other.SendMessage("OnTriggerEnter", Ball.GetComponent<Collider>());
    }

    public static void Exit(GameObject other)
    {
        // Unlike Enter, this leaves the ball where it is.
        Ball.SendMessage("OnTriggerExit", other.GetComponent<Collider>());
        other.SendMessage("OnTriggerExit", Ball.GetComponent<Collider>());
    }

    /// <summary>
    /// The tag is set as the object is made, then the parent, then the active state; the defaults
    /// are active and "Untagged".
    /// </summary>
    static GameObject Obj(string name, Transform parent = null, bool active = true, string tag = "Untagged")
    {
        GameObject o = new GameObject(name) { tag = tag };
        o.transform.SetParent(parent);
        o.SetActive(active);
        return o;
    }

    /// <summary>
    /// Each call makes a new object for the single component it adds.
    /// </summary>
    static T Add<T>(string name, Transform parent = null, bool active = true) where T : Component, new() =>
        Obj(name, parent, active).AddComponent<T>();

    /// <summary>
    /// Every trigger stands at x 0, y 1, so z gives the course order: coin 10, key 20, gate 30,
    /// checkpoint 40, star 60, checkpoint 80, water 100, checkpoint 120, finish 150.
    /// </summary>
    static GameObject Trigger(string name, string tag, float z)
    {
        GameObject o = Obj(name, tag: tag);
        o.AddComponent<Collider>();
        o.transform.position = new Vector3(0, 1, z);
        return o;
    }

    /// <summary>
    /// Each call makes new Material objects, so the menu and the ball hold different instances that
    /// share the same names.
    /// </summary>
    static Material[] BallMaterials() => BallNames.Select(n => new Material { name = n }).ToArray();

    /// <summary>An Image that fades with AlphaScript, as the pages' dark backgrounds are.</summary>
    static GameObject Fader(string name, Transform parent)
    {
        GameObject o = Add<Image>(name, parent).gameObject;
        o.AddComponent<AlphaScript>();
        return o;
    }

    static GameObject[] Objs(Transform parent, params string[] names) => names.Select(n => Obj(n, parent)).ToArray();

    static GameObject[] Buttons(Transform parent, params string[] names) =>
        names.Select(n => Add<Button>(n, parent).gameObject).ToArray();

    static void Menu()
    {
        Obj("Main Camera", tag: "MainCamera");
        Transform canvas = Obj("Canvas").transform;
        MenuManagerScript menu = Add<MenuManagerScript>("MenuManager");
        menu.CoinsText = Add<Text>("Coins", canvas);
        menu.Menu_Page = Obj("MenuPage", canvas);
        // Only the menu page starts active; the other pages are hidden until the menu shows them.
        menu.LvlSel_Page = Obj("LevelsPage", canvas, false);
        menu.BallSelect_Page = Obj("BallsPage", canvas, false);
        menu.UnlockBalls_Page = Obj("UnlockBallPopup", canvas, false);
        menu.ShopPacks_Page = Obj("ShopPage", canvas, false);
        menu.Loading_Page = Obj("LoadingPage", canvas, false);

        LevelSelectionManagerScript levels = Add<LevelSelectionManagerScript>("LevelSelectionManager");
        levels.Levelsobj = Obj("Levels", menu.LvlSel_Page.transform);
        levels.Allevels = new List<GameObject>();
        levels.Lockobj = new List<GameObject>();
        levels.StarsBlackobj = new List<GameObject>();
        levels.levelsScrollbar = Add<Scrollbar>("LevelsScrollbar", menu.LvlSel_Page.transform);
        for (int i = 1; i <= LevelSelectionManagerScript.TOTAL_LEVELS; i++)
        {
            // Each level entry is a Button with children named Levelnumber, Lock and BlackStarsBg;
            // the three lists above are left empty here.
            Transform entry = Add<Button>("Level" + i, levels.Levelsobj.transform).transform;
            Add<Text>("Levelnumber", entry);
            Obj("Lock", entry);
            Obj("BlackStarsBg", entry);
        }

        BallSelectionManagerScript balls = Add<BallSelectionManagerScript>("BallSelectionManager");
        Transform page = menu.BallSelect_Page.transform;
        balls.my_playerBall = Add<Renderer>("PlayerBall", page).gameObject;
        balls.my_playerBall.transform.localScale = Vector3.one * 0.75f;
        balls.Effect = Obj("PopEffect");
        balls.Btn_Buy = Obj("BuyButton", page, false);
        Add<Text>("Price", balls.Btn_Buy.transform);
        // The labels are added while the buttons are still active, and they keep the order 3, 5,
        // 7, 10, so Text_UpgradeVideoCount[0] belongs to the three-video button.
        GameObject[] videoButtons = Buttons(page, "Video3Button", "Video5Button", "Video7Button", "Video10Button");
        balls.Text_UpgradeVideoCount = videoButtons.Select(b => Add<Text>("Label", b.transform)).ToArray();
        foreach (GameObject b in videoButtons) b.SetActive(false);
        (balls.Btn_3Video, balls.Btn_5Video, balls.Btn_7Video, balls.Btn_10Video) = (videoButtons[0], videoButtons[1], videoButtons[2], videoButtons[3]);
        balls.Btn_Next = Add<Image>("NextArrow", page);
        balls.Btn_Prev = Add<Image>("PrevArrow", page);
        balls.NextToGamePlay_Btn = Add<Image>("PlayButton", page);
        balls.BallName = Add<Text>("BallName", page);
        // Four prices for five balls.
        balls.BallCost = new[] { 1000, 2000, 3000, 4000 };
        balls.mat_Ball = BallMaterials();

        Add<ButtonClickEventsScript>("ButtonEvents");
        TweenFreeCashButtons freeCash = Add<TweenFreeCashButtons>("FreeCashButton", canvas);
        freeCash.SociolBtns_Popup = Obj("FreeCashPopup", canvas, false);
        // Zero width on x, so the popup starts squashed flat.
        freeCash.SociolBtns_Popup.transform.localScale = new Vector3(0, 1, 1);
        GameObject services = Obj("Services");
        services.AddComponent<AdsManager>();
        services.AddComponent<Purchaser>();
        services.AddComponent<PlayGameServicesHandler>();
        services.AddComponent<FacebookHandler>();
    }

    static void Game()
    {
        CameraController camera = Add<CameraController>("Main Camera");
        camera.tag = "MainCamera";
        // The camera starts at Views[0], which matches ViewIndex's default of 0, so the first
        // SlideView with (false, false) moves it to Views[1].
        camera.Views = new[] { new Vector3(0, 5, -10), new Vector3(0, 12, -3) };
        camera.transform.localPosition = camera.Views[0];
        Transform canvas = Obj("Canvas").transform;
        GameManager game = Add<GameManager>("GameManager");
        game.Key = Obj("KeyHint", canvas, false);
        game.Pause_UI = Obj("PausePage", canvas, false);
        game.Loading_UI = Obj("LoadingPage", canvas, false);
        game.RatePopUp_UI = Obj("RatePopup", canvas, false);
        game.SharePopUp_UI = Obj("SharePopup", canvas, false);

        // The page starts inactive; GameManager.ResumeForLife_M shows it.
        LifeResumePageScript resume = Add<LifeResumePageScript>("SavePointPage", canvas, false);
        resume.LevelNumber = Add<Text>("Level", resume.transform);
        game.SavePoint_UI = resume.gameObject;

        LevelCompletePageScript complete = Add<LevelCompletePageScript>("LevelCompletePage", canvas, false);
        Transform c = complete.transform;
        (complete.TotalScore_V, complete.Coins_Level, complete.TotalCoins, complete.LevelNumber) =
            (Add<Text>("Score", c), Add<Text>("LevelCoins", c), Add<Text>("TotalCoins", c), Add<Text>("Level", c));
        complete.BlackBg = Fader("BlackBg", canvas);
        complete.Btns = Buttons(c, "Home", "Replay", "Next", "Share", "Rate", "DoubleReward");
        complete.Panel_Tit = Objs(c, "Title", "Ribbon", "ScorePanel", "CoinsPanel");
        // An empty array, not null.
        complete.Score_value = new GameObject[0];
        complete.Stars = new[] { "Star1", "Star2", "Star3" }.Select(n => Add<Image>(n, c)).ToArray();
        game.LevelComplete_UI = complete.gameObject;

        LevelFailPageScript fail = Add<LevelFailPageScript>("LevelFailPage", canvas, false);
        fail.BlackBg = Fader("FailBlackBg", canvas);
        fail.Btns = Buttons(fail.transform, "Home", "Replay", "Skip");
        fail.Panel_Tit = Objs(fail.transform, "Title");
        fail.LevelNumber = Add<Text>("Level", fail.transform);
        game.LevelFail_UI = fail.gameObject;

        Add<ButtonClickEventsScript>("ButtonEvents");
        // In the game scene only the ad component exists, not billing, the games service or
        // sharing.
        Obj("Services").AddComponent<AdsManager>();

        // The word starts hidden; PlayerController switches it off and on at each checkpoint.
        CheckPointWordScript word = Add<CheckPointWordScript>("CheckPointWord", canvas, false);
        word.Point_Check = Add<Text>("Text", word.transform);
        word.Point_Check.text = "CHECKPOINT";
        word.Point_Check.gameObject.AddComponent<AlphaScript>();

        // Tagged Player, with the Renderer that PlayerController.Start dresses in mat_Ball.
        Ball = Obj("Ball", tag: "Player");
        Ball.AddComponent<Renderer>();
        Ball.AddComponent<Collider>();
        PlayerController player = Ball.AddComponent<PlayerController>();
        player.BallHit_BGS = Ball.AddComponent<AudioSource>();
        player.mat_Ball = BallMaterials();
        player.CheckPointWord = word;

        Trigger("SaveBall", "SaveBall", 0);
        // Only checkpoint 1 is kept as a handle; the other two are reached only by their tags.
        Checkpoint = Trigger("Checkpoint1", "SavePoint1", 40);
        Trigger("Checkpoint2", "SavePoint2", 80);
        Trigger("Checkpoint3", "SavePoint3", 120);
        Add<Savepoints>("SavePoints");
        // The UFO starts at y 50, which the finish line in Program prints.
        Add<UfoController>("UFO").transform.position = new Vector3(0, 50, 0);

        StartingGateAnimScript start = Add<StartingGateAnimScript>("StartingGate");
        (start.RightSide, start.LeftSide, start.LeftPipe) = (Obj("RightSide", start.transform), Obj("LeftSide", start.transform), Obj("LeftPipe", start.transform));
        StartingGate = start.gameObject;

        GateLevelTwoScript gate = Add<GateLevelTwoScript>("GateTrigger");
        GateTrigger = gate.gameObject;
        // Trigger and Gate each get their own BoxCollider; Program checks the Gate's collider
        // after the key is used.
        GateTrigger.AddComponent<BoxCollider>();
        GateTrigger.transform.position = new Vector3(0, 1, 30);
        gate.Gate = Gate = Obj("Gate", GateTrigger.transform);
        Gate.AddComponent<BoxCollider>();

        KeyPickup = Trigger("Key", "Key", 20);
        Coins = new[] { 10, 25, 50 }.Select(z => Trigger("Coin", "Coin", z)).ToArray();
        Star = Trigger("Star", "Star", 60);
        MeveStep mover = Add<MeveStep>("MovingStep");
        mover.Step = Platform = Obj("Step", mover.transform);
        Spinner = Add<Rotate>("Spinner").gameObject;
        Finish = Trigger("Finish", "Finish", 150);
        // The water is tagged Dead: with any savepoint set, the ball is offered a resume;
        // otherwise the level fails.
        DeadZone = Trigger("Water", "Dead", 100);
    }
}
