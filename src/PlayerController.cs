using UnityEngine;

/// <summary>
/// The ball (tagged Player): wears the chosen ball's material and acts on what it touches, by tag.
/// </summary>
public class PlayerController : MonoBehaviour
{
    public static PlayerController Instance;
    public static int StarsCount;
    /// <summary>Plays when the ball is hit.</summary>
    public AudioSource BallHit_BGS;
    /// <summary>The five balls' materials, indexed by my_ballSelected - 1.</summary>
    public Material[] mat_Ball;
    /// <summary>The checkpoint word, popped each time a checkpoint is reached.</summary>
    public CheckPointWordScript CheckPointWord;

    void Awake()
    {
        Instance = this;
        StarsCount = 0;
    }

    void Start()
    {
        GetComponent<Renderer>().material = mat_Ball[StaticVariables.my_ballSelected - 1];
    }

    void OnTriggerEnter(Collider Cold)
    {
        switch (Cold.tag)
        {
            case "Coin":
                GameManager.LEVELCOINS++;
                GameManager.TOTALSCORE += 10;
                Cold.gameObject.SetActive(false);
                break;
            case "Star":
                StarsCount++;
                Cold.gameObject.SetActive(false);
                break;
            case "Key":
                Cold.gameObject.SetActive(false);
                GameManager.AllKeysCollected = !GameObject.FindWithTag("Key");
                break;
            case "SavePoint1":
            case "SavePoint2":
            case "SavePoint3":
                Savepoints.savepoint1 = Cold.tag == "SavePoint1";
                Savepoints.savepoint2 = Cold.tag == "SavePoint2";
                Savepoints.savepoint3 = Cold.tag == "SavePoint3";
                CheckPointWord.gameObject.SetActive(false);
                CheckPointWord.gameObject.SetActive(true);
                break;
            case "Finish":
                GameManager.Instance.LevelComplete_M();
                break;
            case "Dead":
                if (Savepoints.savepoint1 || Savepoints.savepoint2 || Savepoints.savepoint3)
                {
                    GameManager.Instance.ResumeForLife_M();
                }
                else
                {
                    StaticVariables.Is_LevelFailed = true;
                    GameManager.Instance.LevelFail_M();
                }
                break;
        }
    }
}
