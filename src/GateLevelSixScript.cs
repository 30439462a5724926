/*
 * Slides a gate along its local y axis with iTween and opens it at start. When something tagged
 * Player enters, the gate opens if GameManager.AllKeysCollected is set. Otherwise it closes and
 * shows GameManager's Key object until the player leaves.
 */
using UnityEngine;

public class GateLevelSixScript : MonoBehaviour
{
    public GameObject Gate;
    // Start is called before the first frame update
    void Start()
    {
        DoorOpen();
    }

    public void DoorOpen()
    {
        // The open position is local y -233.7 and the closed one is -210.7, so the gate travels 23
        // units between them.
        iTween.MoveTo(Gate, iTween.Hash("y", -233.7f, "time", 0.75f, "delay", 0.2, "islocal", true, "easeType", iTween.EaseType.spring));
    }

    public void DoorClose()
    {
        iTween.MoveTo(Gate, iTween.Hash("y", -210.7f, "time", 0.5f, "delay", 0, "islocal", true, "easeType", iTween.EaseType.linear));
    }

    private void OnTriggerEnter(Collider Cold)
    {
        if (Cold.gameObject.tag == "Player")
        {
            if (GameManager.AllKeysCollected)
            {
                DoorOpen();
                // The gate's BoxCollider is turned off only on a successful open, so it stops
                // colliding from then on.
                Gate.GetComponent<BoxCollider>().enabled = false;
                GameManager.Instance.Key.gameObject.SetActive(false);
            }
            else
            {
                DoorClose();
                GameManager.Instance.Key.gameObject.SetActive(true);
            }
        }
    }


    private void OnTriggerExit(Collider Cold)
    {
        if (Cold.gameObject.tag == "Player")
        {
            GameManager.Instance.Key.gameObject.SetActive(false);
        }
    }
}
