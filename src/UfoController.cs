/*
 * Registers itself as Instance in Awake and caches the Player-tagged object. Once the level is
 * complete, ComeSourcer places the UFO 5 units above the player and 2 units further along z: a
 * player at (1, 0, 3) puts it at (1, 5, 5).
 */
using UnityEngine;

public class UfoController : MonoBehaviour
{
    public static UfoController Instance;
    public GameObject Player;
    void Awake()
    {
        Instance = this;
        Player = GameObject.FindGameObjectWithTag("Player").gameObject;
    }
    public void ComeSourcer()
    {
        if (StaticVariables.Is_LevelComplete == true)
        {
            transform.position = new Vector3(Player.transform.position.x, Player.transform.position.y + 5f, Player.transform.position.z + 2f);

        }

    }
}
