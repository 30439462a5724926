// Stand-in for the app store's billing (not the store): every purchase answers unpaid, so nothing
// unlocks. Only a test's own call may make it answer paid (Paid is internal, seen by the tests).
using UnityEngine;

public class Purchaser : MonoBehaviour
{
    public static Purchaser Instance;
    internal static bool Paid;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>Product 0 unlocks every level, 1 every ball, 2 both.</summary>
    public void BuyProductID(int productId)
    {
        if (!Paid)
        {
            Debug.Log("Purchase of product " + productId + ": the store answered unpaid.");
            return;
        }
        if (productId != 1)
        {
            PlayerPrefs.SetInt(StaticVariables.prefs_Lvls, LevelSelectionManagerScript.TOTAL_LEVELS);
            LevelSelectionManagerScript.UnlockedLvlNumbr = LevelSelectionManagerScript.TOTAL_LEVELS;
        }
        if (productId != 0)
            PlayerPrefs.SetString(StaticVariables.TotalUnlocked_Balls, "11111");
        if (LevelSelectionManagerScript.Instance)
            LevelSelectionManagerScript.Instance.CheckLocksLevels();
        if (BallSelectionManagerScript.Instance)
            BallSelectionManagerScript.Instance.CheckBallLocks();
    }
}
