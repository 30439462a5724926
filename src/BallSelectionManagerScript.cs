/*
 * Drives the ball selection screen. It keeps a five-character unlock string in PlayerPrefs, where
 * char i is '1' once ball i+1 is owned, and the static PlayerNumber steps through balls 1 to 5.
 * Each step runs CheckBallCount, which uses TempBall to choose between the Play button and the Buy
 * button plus one video button, then swaps the ball's material and name. Balls unlock by spending
 * coins in CheckBallBuy, or by watching rewarded videos, whose remaining counts sit in PlayerPrefs
 * under videosKey and drop by one per watch. Awake must run before Start so that the unlock string
 * exists when Start copies it into TempBall.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
public class BallSelectionManagerScript : MonoBehaviour {
    /// <summary>
    /// Display names indexed by PlayerNumber - 1. SetBallDetails reads up to index 4, so there must
    /// be at least five entries.
    /// </summary>
    [SerializeField]
    string[] BallNames = new string[] { "Tango", "Magneto", "Velventine", "Galaxia", "Nova" };

    /// <summary>
    /// Set in Awake so other scripts, such as the purchase buttons, can call CheckBallLocks on the
    /// live instance.
    /// </summary>
    public static BallSelectionManagerScript Instance;
    /// <summary>
    /// The ball now shown, from 1 to 5. NextBall and PrevBall keep it in that range and Start
    /// resets it to 1. PlayerNumber - 1 indexes TempBall, BallNames and mat_Ball, and PlayerNumber
    /// - 2 indexes BallCost and videosKey.
    /// </summary>
    public static int PlayerNumber;
    public Image Btn_Next;
    public Image Btn_Prev;

    public GameObject my_playerBall;
    public GameObject Effect;
    public GameObject Btn_Buy;
    public GameObject Btn_3Video;
    public GameObject Btn_5Video;
    public GameObject Btn_7Video;
    public GameObject Btn_10Video;
    public static int unlockedBalls = 0;
    /// <summary>
    /// One material per ball, indexed by PlayerNumber - 1.
    /// </summary>
    public Material[] mat_Ball;

    [HideInInspector]
    public static string videosKey_three = "videosWatchedThree";
    [HideInInspector]
    public static string videosKey_five = "videosWatchedF";
    [HideInInspector]
    public static string videosKey_seven = "videosWatchedS";
    [HideInInspector]
    public static string videosKey_ten = "videosWatchedT";

    /// <summary>
    /// WatchRewardedVideo stores the ball index here, and VideoWatchedSuccessfully reads it back to
    /// choose which counter to decrement.
    /// </summary>
    public static int currentSelectedBall = 1;
    public static int selectedVideoSecBall = 0;
    public static int selectedVideoThirdBall = 0;
    public static int selectedVideoFourthBall = 0;
    public static int selectedVideoFifthBall = 0;

    //============= Balls Poup Variables =============
    public Image NextToGamePlay_Btn;

    //Pop UP Ball Fill
    public Text BallName;
    /// <summary>
    /// Coin price for each lockable ball. Entry 0 belongs to ball 2, since ball 1 starts owned.
    /// </summary>
    public int[] BallCost;
    /// <summary>
    /// Working copy of the unlock string. Each change is written back with new string(TempBall) so
    /// that PlayerPrefs stays in step with it.
    /// </summary>
    public char[] TempBall;
    public bool Is_OnlyOnce;
    /// <summary>
    /// Labels for the video buttons, in the same order as videosKey.
    /// </summary>
    public Text[] Text_UpgradeVideoCount;
    /// <summary>
    /// Remaining-video counters for balls 2 to 5. CheckUpgradeVideoHashKey seeds them with 3, 5, 7
    /// and 10.
    /// </summary>
    public static string[] videosKey = { "VideoForUpgrade1", "VideoForUpgrade2", "VideoForUpgrade3", "VideoForUpgrade4" };
    void Awake()
    {
        Instance = this;


        // On first launch only the first ball is owned, so "10000" marks index 0 as unlocked.
        if (PlayerPrefs.HasKey(StaticVariables.TotalUnlocked_Balls) == false)
        {
            PlayerPrefs.SetString(StaticVariables.TotalUnlocked_Balls, "10000");
        }

        // When all five chars are '1', every ball is owned and the shared flag is set.
        if (PlayerPrefs.GetString(StaticVariables.TotalUnlocked_Balls) == "11111")
        {
            StaticVariables.Is_UnlockedBalls = true;
        }
    }
    // Use this for initialization
    void Start()
    {

        // Starts the ball at scale 1 and tweens it back to its scene scale almost at once.
        iTween.ScaleFrom(my_playerBall, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 0.01f, "easeType", iTween.EaseType.spring));
        // Copies the saved string, which Awake has already made sure exists.
        TempBall = PlayerPrefs.GetString(StaticVariables.TotalUnlocked_Balls).ToCharArray();
        PlayerNumber = 1;
        // Only the name and the Prev arrow are set here. The buttons and the material keep their
        // scene state until the first CheckBallCount call.
        BallName.text = BallNames[0];
        Btn_Prev.gameObject.SetActive(false);
        // Seeds the video counters before their labels are filled.
        CheckUpgradeVideoHashKey();
    }

    // Update is called once per frame
    void Update()
    {
        // Spins the preview 2 degrees about Y each frame, so the speed follows the frame rate.
        my_playerBall.transform.Rotate(0, 2, 0);
    }
    public void NextBall()
    {
        // Stops at ball 5, because BallNames, mat_Ball and TempBall have no entry past it.
        if (PlayerNumber < 5)
        {
            PlayerNumber += 1;
            // Refreshes the buttons and visuals first, then the video labels and price, then plays
            // the pop effect.
            CheckBallCount(PlayerNumber);
            CheckForVideoAvailablity();
            ShowEffect();
        }
    }
    public void PrevBall()
    {
        if (PlayerNumber > 1)
        {
            PlayerNumber -= 1;
            CheckBallCount(PlayerNumber);
            CheckForVideoAvailablity();
            ShowEffect();
        }
    }

    public void CheckBallLocks()
    {
        // Rereads the unlock string because a purchase may have changed it outside this class. The
        // buttons switch to Play only when the shown ball's char is '1'.
        TempBall = PlayerPrefs.GetString(StaticVariables.TotalUnlocked_Balls).ToCharArray();
        for (int i = 0; i < TempBall.Length; i++)
        {
            // Acts only when the shown ball is owned. A locked ball keeps whatever buttons are
            // already showing.
            if (TempBall[i] == '1' && i == PlayerNumber - 1)
            {
                NextToGamePlay_Btn.gameObject.SetActive(true);
                Btn_3Video.gameObject.SetActive(false);
                Btn_5Video.gameObject.SetActive(false);
                Btn_7Video.gameObject.SetActive(false);
                Btn_10Video.gameObject.SetActive(false);
                Btn_Buy.gameObject.SetActive(false);
            }
        }
    }

    //For Showing an Effect...
    public void ShowEffect()
    {
        GameObject GO = Instantiate(Effect);
        // Spawns the effect 1.2 units below the ball's centre.
        GO.transform.position = new Vector3(my_playerBall.transform.position.x, my_playerBall.transform.position.y - 1.2f, my_playerBall.transform.position.z);
        // With time 0, the first tween hides the ball at once. The second, delayed by 0.1 seconds,
        // brings it back at scale 0.75, which gives a short pop.
        iTween.ScaleTo(my_playerBall, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 0f, "easeType", iTween.EaseType.spring));
        iTween.ScaleTo(my_playerBall, iTween.Hash("x", 0.75f, "y", 0.75, "z", 0.75, "time", 0f, "delay", 0.1, "easeType", iTween.EaseType.spring));
    }
    //To Check If We Have the Selected Ball or not...
    public void CheckBallCount(int PlayerNumber)
    {
        // An owned ball shows only Play. A locked ball shows Buy plus the video button matching
        // its count, from 3 for ball 2 up to 10 for ball 5. For example, with TempBall "10000" and
        // PlayerNumber 3, index 2 reads '0', so Btn_5Video and Btn_Buy show.
        if (TempBall[PlayerNumber - 1] == '1')
        {
            NextToGamePlay_Btn.gameObject.SetActive(true);
            Btn_3Video.gameObject.SetActive(false);
            Btn_5Video.gameObject.SetActive(false);
            Btn_7Video.gameObject.SetActive(false);
            Btn_10Video.gameObject.SetActive(false);
            Btn_Buy.gameObject.SetActive(false);
        }
        else
        {
            if (PlayerNumber == 2)
            {
                NextToGamePlay_Btn.gameObject.SetActive(false);
                Btn_3Video.gameObject.SetActive(true);
                Btn_5Video.gameObject.SetActive(false);
                Btn_7Video.gameObject.SetActive(false);
                Btn_10Video.gameObject.SetActive(false);
                Btn_Buy.gameObject.SetActive(true);
            }
            else if (PlayerNumber == 3)
            {
                NextToGamePlay_Btn.gameObject.SetActive(false);
                Btn_3Video.gameObject.SetActive(false);
                Btn_5Video.gameObject.SetActive(true);
                Btn_7Video.gameObject.SetActive(false);
                Btn_10Video.gameObject.SetActive(false);
                Btn_Buy.gameObject.SetActive(true);
            }
            else if (PlayerNumber == 4)
            {
                NextToGamePlay_Btn.gameObject.SetActive(false);
                Btn_3Video.gameObject.SetActive(false);
                Btn_5Video.gameObject.SetActive(false);
                Btn_7Video.gameObject.SetActive(true);
                Btn_10Video.gameObject.SetActive(false);
                Btn_Buy.gameObject.SetActive(true);
            }
            else if (PlayerNumber == 5)
            {
                NextToGamePlay_Btn.gameObject.SetActive(false);
                Btn_3Video.gameObject.SetActive(false);
                Btn_5Video.gameObject.SetActive(false);
                Btn_7Video.gameObject.SetActive(false);
                Btn_10Video.gameObject.SetActive(true);
                Btn_Buy.gameObject.SetActive(true);
            }
        }
        // Each arrow shows only where there is a ball to go to.
        if (PlayerNumber != 5)
        {
            Btn_Next.gameObject.SetActive(true);
        }
        else
            Btn_Next.gameObject.SetActive(false);
        if (PlayerNumber > 1)
        {
            Btn_Prev.gameObject.SetActive(true);
        }
        else
            Btn_Prev.gameObject.SetActive(false);
        // The material and name update last, whatever the lock state.
        SetBallDetails(PlayerNumber);

    }

    public void SetBallDetails(int PlayerNumber)
    {
        Balls_Mat_Enable(PlayerNumber - 1);
        BallName.text = BallNames[PlayerNumber - 1];
    }
    public void CheckFConnect()
    {
    }
    public void OnBFBConnectSuccess()
    {
        // Marks the shown ball as owned and saves the string before refreshing the buttons.
        TempBall[PlayerNumber - 1] = '1';
        PlayerPrefs.SetString(StaticVariables.TotalUnlocked_Balls, new string(TempBall));
        PlayerPrefs.SetString(StaticVariables.TotalUnlocked_Balls, new string(TempBall));
        CheckBallCount(PlayerNumber);
    }
    public void CheckBallBuy()
    {
        // Does nothing if the shown ball is already owned.
        if (TempBall[PlayerNumber - 1] != '1')
        {
            // The price lookup is offset by two, so ball 2 reads BallCost[0]. For example, with
            // BallCost[0] at 500 and 800 coins, the purchase leaves 300 coins and unlocks ball 2.
            if (BallCost[PlayerNumber - 2] <= PlayerPrefs.GetInt("CoinsHave"))
            {
                PlayerPrefs.SetInt("CoinsHave", PlayerPrefs.GetInt("CoinsHave") - BallCost[PlayerNumber - 2]);
                TempBall[PlayerNumber - 1] = '1';
                PlayerPrefs.SetString(StaticVariables.TotalUnlocked_Balls, new string(TempBall));
                CheckBallCount(PlayerNumber);
            }
            else
            {
                // With too few coins, it flags that the shop is being opened from the ball page,
                // then opens the shop packs.
                MenuManagerScript.Is_BalSelPage = true;
                MenuManagerScript.Instance.ShopPacks_Come();

            }
        }
    }

    /// <summary>
    /// Runs on every ball change so that the video labels and price match the shown ball.
    /// </summary>
    private void CheckForVideoAvailablity()
    {
        SetVideoCount();
        SetBuyPrice();
    }
    private void SetBuyPrice()
    {
        // Writes the price with a leading space. Ball 1 has no branch here, so its label stays as
        // it was.
        if (PlayerNumber == 2)
        {
            // Unity's object truth test skips the write when the button has no Text child.
            if (Btn_Buy.GetComponentInChildren<Text>())
            {
                Btn_Buy.GetComponentInChildren<Text>().text = " " + BallCost[0];
            }
        }
        else if (PlayerNumber == 3)
        {
            if (Btn_Buy.GetComponentInChildren<Text>())
            {
                Btn_Buy.GetComponentInChildren<Text>().text = " " + BallCost[1];
            }
        }
        else if (PlayerNumber == 4)
        {
            if (Btn_Buy.GetComponentInChildren<Text>())
            {
                Btn_Buy.GetComponentInChildren<Text>().text = " " + BallCost[2];
            }
        }
        else if (PlayerNumber == 5)
        {
            if (Btn_Buy.GetComponentInChildren<Text>())
            {
                Btn_Buy.GetComponentInChildren<Text>().text = " " + BallCost[3];
            }
        }
    }

    /*===============Watch Video Logic============*/
    public void WatchRewardedVideo(int index)
    {
        // The index must be stored before the ad starts, because the reward handling later reads
        // this field rather than a parameter.
        currentSelectedBall = index;
        AdsManager.Instance.ShowRewardedVideo(RewardType.Unlock);
    }
    public void VideoWatchedSuccessfully()
    {
        // Indexes other than 2 to 5 grant nothing.
        switch (currentSelectedBall)
        {
            case 2:
                watchSuccessSecBall();
                break;
            case 3:
                watchSuccessThirdBall();
                break;
            case 4:
                watchSuccessFourthBall();
                break;
            case 5:
                watchSuccessFifthBall();
                break;
        }
    }
    /// <summary>
    /// Ignores its argument and grants one watch directly, with no ad shown.
    /// </summary>
    public void WatchVideoSecBall(int selectedVideoSecBall)
    {
        watchSuccessSecBall();
    }
    public string watchSuccessSecBall()
    {
        // Defaults to 3 if the key is missing. For example, starting from a saved 3, three watches
        // leave 2, 1 and then 0, and the third watch unlocks the ball.
        int videosLeft = PlayerPrefs.GetInt(videosKey[0], 3);
        videosLeft--;
        PlayerPrefs.SetInt(videosKey[0], videosLeft);
        SetVideoCount();
        if (PlayerPrefs.GetInt(videosKey[0], 3) <= 0)
        {
            // Unlocks the ball currently shown (PlayerNumber), saves the string, then refreshes
            // the buttons.
            TempBall[PlayerNumber - 1] = '1';
            PlayerPrefs.SetString(StaticVariables.TotalUnlocked_Balls, new string(TempBall));
            CheckBallCount(PlayerNumber);
        }

        // Returns the remaining count as text.
        return "" + PlayerPrefs.GetInt(videosKey[0], 5) + "";
    }
    public void WatchVideoThirdBall(int selectedVideoThirdBall)
    {
        watchSuccessThirdBall();
    }
    public string watchSuccessThirdBall()
    {
        Debug.Log("watchSuccessThirdBall::");
        // Same pattern for ball 3, starting from 5 videos under videosKey[1].
        int videosLeft = PlayerPrefs.GetInt(videosKey[1], 5);
        videosLeft--;
        PlayerPrefs.SetInt(videosKey[1], videosLeft);
        SetVideoCount();
        Debug.Log("Videos To watch:: " + PlayerPrefs.GetInt(videosKey[1], 5));
        if (PlayerPrefs.GetInt(videosKey[1], 3) <= 0)
        {
            TempBall[PlayerNumber - 1] = '1';
            PlayerPrefs.SetString(StaticVariables.TotalUnlocked_Balls, new string(TempBall));
            CheckBallCount(PlayerNumber);
        }
        return "" + PlayerPrefs.GetInt(videosKey[1], 3) + "";
    }

    public void WatchVideoFourthBall(int selectedVideoFourthBall)
    {
        watchSuccessFourthBall();
    }
    public string watchSuccessFourthBall()
    {
        Debug.Log("watchSuccessFourthBall::");
        // Ball 4 starts from 7 videos under videosKey[2].
        int videosLeft = PlayerPrefs.GetInt(videosKey[2], 7);
        videosLeft--;
        PlayerPrefs.SetInt(videosKey[2], videosLeft);
        SetVideoCount();
        Debug.Log("Videos To watch:: " + PlayerPrefs.GetInt(videosKey[2], 7));
        if (PlayerPrefs.GetInt(videosKey[2], 7) <= 0)
        {
            TempBall[PlayerNumber - 1] = '1';
            PlayerPrefs.SetString(StaticVariables.TotalUnlocked_Balls, new string(TempBall));
            CheckBallCount(PlayerNumber);
        }
        return "" + PlayerPrefs.GetInt(videosKey[2], 7) + "";
    }

    public void WatchVideoFifthBall(int selectedVideoFifthBall)
    {
        watchSuccessFifthBall();
    }
    public string watchSuccessFifthBall()
    {
        Debug.Log("watchSuccessFifthBall::");
        // Ball 5 starts from 10 videos under videosKey[3].
        int videosLeft = PlayerPrefs.GetInt(videosKey[3], 10);
        videosLeft--;
        PlayerPrefs.SetInt(videosKey[3], videosLeft);
        SetVideoCount();
        Debug.Log("Videos To watch:: " + PlayerPrefs.GetInt(videosKey[3], 10));
        if (PlayerPrefs.GetInt(videosKey[3], 10) <= 0)
        {
            TempBall[PlayerNumber - 1] = '1';
            PlayerPrefs.SetString(StaticVariables.TotalUnlocked_Balls, new string(TempBall));
            CheckBallCount(PlayerNumber);
        }
        return "" + PlayerPrefs.GetInt(videosKey[3], 10) + "";
    }
    public void Balls_Mat_Enable(int matIndex)
    {
        // Assigns the ball's material by index. matIndex must fall within mat_Ball.
        my_playerBall.GetComponent<Renderer>().material = mat_Ball[matIndex];
    }
    public void ChangeBallTexs()
    {
        // Resets the preview to the first ball's material.
        Balls_Mat_Enable(0);
    }
    public void NextButtonPressedAtBallSelect()
    {
        // Passes the chosen ball to the game scene through StaticVariables before the loading page
        // starts.
        StaticVariables.my_ballSelected = PlayerNumber;
        StaticVariables.LoadScene = "BallGame_Iron";
        MenuManagerScript.Instance.LoadLoadingPageTo_Game();
        StaticVariables.Is_LoadedFromMenu = true;
    }
    public void CloseSharePopup()
    {
    }
    public void ShareBtnPressedAtFb()
    {
        // Adds 500 coins, shows the new total and saves it.
        GameManager.COINSSCORE = GameManager.COINSSCORE + 500;
        MenuManagerScript.Instance.CoinsText.text = "" + GameManager.COINSSCORE;
        GameManager.SaveScore();
    }

    private void CheckUpgradeVideoHashKey()
    {
        // Each counter is seeded only when it is missing, so progress survives restarts.
        if (!PlayerPrefs.HasKey(videosKey[0]))
            PlayerPrefs.SetInt(videosKey[0], 3);
        if (!PlayerPrefs.HasKey(videosKey[1]))
            PlayerPrefs.SetInt(videosKey[1], 5);
        if (!PlayerPrefs.HasKey(videosKey[2]))
            PlayerPrefs.SetInt(videosKey[2], 7);
        if (!PlayerPrefs.HasKey(videosKey[3]))
            PlayerPrefs.SetInt(videosKey[3], 10);

        SetVideoCount();
    }

    public void SetVideoCount()
    {
        // A label is rewritten only while its count is above zero. At zero it keeps its previous
        // text.
        if (PlayerPrefs.GetInt(videosKey[0]) > 0)
        {
            Text_UpgradeVideoCount[0].text = "Watch " + PlayerPrefs.GetInt(videosKey[0]) + " Videos \n to Unlock Ball";
        }
        if (PlayerPrefs.GetInt(videosKey[1]) > 0)
        {
            Text_UpgradeVideoCount[1].text = "Watch " + PlayerPrefs.GetInt(videosKey[1]) + " Videos \n to Unlock Ball";
        }
        if (PlayerPrefs.GetInt(videosKey[2]) > 0)
        {
            Text_UpgradeVideoCount[2].text = "Watch " + PlayerPrefs.GetInt(videosKey[2]) + " Videos \n to Unlock Ball";
        }
        if (PlayerPrefs.GetInt(videosKey[3]) > 0)
        {
            Text_UpgradeVideoCount[3].text = "Watch " + PlayerPrefs.GetInt(videosKey[3]) + " Videos \n to Unlock Ball";
        }
    }
    public string WatchSuccess()
    {
        // A generic form of the per-ball handlers, keyed on the shown ball. For example,
        // PlayerNumber 3 uses videosKey[1] and char index 2. PlayerNumber must be 2 to 5, or the
        // index falls outside videosKey.
        print("PlayerCount  :" + (PlayerNumber - 2));

        int videosLeft = PlayerPrefs.GetInt(videosKey[PlayerNumber - 2]);
        videosLeft--;
        PlayerPrefs.SetInt(videosKey[PlayerNumber - 2], videosLeft);
        SetVideoCount();
        Debug.Log("Videos To watch:: " + PlayerPrefs.GetInt(videosKey[PlayerNumber - 2]));
        if (PlayerPrefs.GetInt(videosKey[PlayerNumber - 2]) <= 0)
        {
            // Edits a fresh copy of the saved string in a local array, then saves it.
            char[] Ball = PlayerPrefs.GetString(StaticVariables.TotalUnlocked_Balls).ToCharArray();
            Ball[PlayerNumber - 1] = '1';
            PlayerPrefs.SetString(StaticVariables.TotalUnlocked_Balls, new string(Ball));
            PlayerPrefs.SetInt("StaticVariables.my_ballSelected", PlayerNumber);
            CheckBallCount(PlayerNumber);
        }
        return "" + PlayerPrefs.GetInt(videosKey[PlayerNumber - 2]);
    }

}
