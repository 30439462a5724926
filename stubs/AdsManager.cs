// Stand-in for the ad network's plug-in (not the ad service): a rewarded video ends watched at
// once, and its reward goes where the game's callers expect it. Nothing is shown or fetched.
using UnityEngine;
using UnityEngine.SceneManagement;

public enum RewardType { Unlock, Coins, WatchToResume, DoubleReward }

[System.Serializable]
public class ProductId
{
    public string id;
}

public class AdsManager : MonoBehaviour
{
    public static AdsManager Instance;
    public int promoCoins = 1000;
    /// <summary>Coins that a rewarded video for coins gives.</summary>
    public int videoCoins = 100;
    public ProductId[] productIds = { new ProductId { id = "unlock_all_levels" } };

    void Awake()
    {
        Instance = this;
    }

    public void ShowDialogWithEdittext(string message, string ok, string cancel)
    {
        Debug.Log("Dialog: " + message + " [" + ok + "] [" + cancel + "]");
    }

    public void ShowMoreGames()
    {
        Debug.Log("More games: the store's page of the maker's games would open here.");
    }

    public void ShowRewardedVideo(RewardType type)
    {
        Debug.Log("Rewarded video watched: " + type);
        switch (type)
        {
            case RewardType.Unlock:
                BallSelectionManagerScript.Instance.VideoWatchedSuccessfully();
                break;
            case RewardType.Coins:
                GameManager.COINSSCORE += videoCoins;
                MenuManagerScript.Instance.CoinsText.text = "" + GameManager.COINSSCORE;
                break;
            case RewardType.WatchToResume:
                GameManager.Instance.SavePoint_UI.SetActive(false);
                GameManager.Instance.CancelResumeForLife_M();
                SceneManager.LoadScene("BallGame_Iron");
                break;
            case RewardType.DoubleReward:
                GameManager.COINSSCORE += PlayerPrefs.GetInt(StaticVariables.MYCOINSCOLLECTED);
                LevelCompletePageScript.Instance.TotalCoins.text = "" + GameManager.COINSSCORE;
                LevelCompletePageScript.OnceReward = true;
                LevelCompletePageScript.Instance.Reward_Done();
                break;
        }
    }
}
