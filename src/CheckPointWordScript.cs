/*
 * Pops up a checkpoint text each time this component is enabled and hides it again afterwards.
 * Awake shrinks the text to zero scale. OnEnable sets AlphaScript's AlphaValue to 0.8, calls
 * AlphFade and scales the text up with an elastic ease. One second later, Default sets AlphaValue
 * to 0 and snaps the scale back to zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckPointWordScript : MonoBehaviour
{
    public Text Point_Check;
  
    private void Awake()
    {
        Point_Check.transform.localScale = Vector3.zero;
    }

    private void OnEnable()
    {
        Point_Check.GetComponent<AlphaScript>().AlphaValue = 0.8f;
        Point_Check.GetComponent<AlphaScript>().IsNeedImageFalse = false;
        Point_Check.GetComponent<AlphaScript>().AlphFade();

        iTween.ScaleTo(Point_Check.gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.easeOutElastic));

        // Default runs 1s after enabling, and its own scale tween has a 1s delay and zero time, so
        // the text drops to zero scale about 2s after OnEnable.
        Invoke("Default", 1f);
    }

    void Default()
    {
        Point_Check.GetComponent<AlphaScript>().AlphaValue = 0f;
        Point_Check.GetComponent<AlphaScript>().IsNeedImageFalse = false;
        Point_Check.GetComponent<AlphaScript>().AlphFade();

        iTween.ScaleTo(Point_Check.gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 0f, "delay", 1f, "easetype", iTween.EaseType.easeOutElastic));

    }

}
