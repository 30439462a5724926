/// <summary>
/// PlayerPrefs key names and the flags that carry the game's state from one scene to the next.
/// </summary>
public static class StaticVariables
{
    public static string TotalUnlocked_Balls = "TotalUnlocked_Balls";
    public static string MYCOINSCOLLECTED = "MYCOINSCOLLECTED";
    public static string LevelStarsNew = "LevelStarsNew";
    public static string prefs_Lvls = "prefs_Lvls";

    public static bool Is_LoadedFromGame;
    public static bool Is_LevelFailed;
    public static bool Is_GameStart;
    public static bool Is_ShowLevels;
    public static bool Is_UnlockedBalls;
    public static bool Is_LevelComplete;
    public static bool Is_UnlockedLevels;
    public static bool Is_LoadedFromMenu;

    public static int my_ballSelected = 1;
    public static int my_levelSelected = 1;
    public static string LoadScene;
}
