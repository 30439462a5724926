/*
 * Opens a popup by activating it and tweening its x scale to 1 over 0.2s.
 */
using UnityEngine;

public class TweenFreeCashButtons : MonoBehaviour
{
    public GameObject SociolBtns_Popup;
    public void _FreeBtn_Pressed()
    {
        SociolBtns_Popup.SetActive(true);
        iTween.ScaleTo(SociolBtns_Popup, iTween.Hash("x", 1f, "time", 0.2,
            "easeType", iTween.EaseType.linear));
    }

    public void Close_Popup()
    {
        // Closing shrinks x to 0 over 0.1s but leaves the object active.
        iTween.ScaleTo(SociolBtns_Popup, iTween.Hash("x", 0, "time", 0.1,
            "easeType", iTween.EaseType.linear));
    }
}
