// Stand-in for the games service's sign-in, achievements and leaderboard (not the service): each
// call says what it would show.
using UnityEngine;

public class PlayGameServicesHandler : MonoBehaviour
{
    public static PlayGameServicesHandler Instance;

    void Awake()
    {
        Instance = this;
    }

    public void PlayGamesButtonClick()
    {
        Debug.Log("Games service: the sign-in would show here.");
    }

    public void ShowAcheivements()
    {
        Debug.Log("Games service: the achievements would show here.");
    }

    public void ShowLeaderBoard()
    {
        Debug.Log("Games service: the leaderboard would show here.");
    }
}
