// Stand-in for the social network's plug-in (not the network): Share says what it would share.
using UnityEngine;

public class FacebookHandler : MonoBehaviour
{
    public static FacebookHandler Instance;

    void Awake()
    {
        Instance = this;
    }

    public void Share()
    {
        Debug.Log("Share: a post about the game would open here.");
    }
}
