/*
 * Drives a gate's local y with iTween. When something tagged Player enters, the gate opens if
 * GameManager.AllKeysCollected is set and closes otherwise.
 */
using UnityEngine;

public class LevelOneGamePlayScript : MonoBehaviour
{
    public GameObject Gate;
    // Start is called before the first frame update
    void Start()
    {
        // Same target as DoorOpen, local y -0.4, but it takes 0.5s after a 1s delay instead of
        // 0.75s after 0.2s.
        iTween.MoveTo(Gate, iTween.Hash("y", -0.4f, "time", 0.5f, "delay", 1, "islocal", true, "easeType", iTween.EaseType.spring));
    }

    public void DoorOpen()
    {
        iTween.MoveTo(Gate, iTween.Hash("y", -0.4f, "time", 0.75f, "delay", 0.2, "islocal", true, "easeType", iTween.EaseType.spring));
    }

    public void DoorClose()
    {
        iTween.MoveTo(Gate, iTween.Hash("y", 0.3f, "time", 0.5f, "delay", 0, "islocal", true, "easeType", iTween.EaseType.linear));
    }

    private void OnTriggerEnter(Collider Cold)
    {
        if (Cold.gameObject.tag == "Player")
        {
            // Unlike the numbered-level gates, this neither disables a collider nor toggles
            // GameManager's Key object.
            if (GameManager.AllKeysCollected)
                DoorOpen();
            else
                DoorClose();
        }
    }
}
