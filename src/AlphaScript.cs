using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades the alpha of the Text or Image on this object to AlphaValue, and hides the object after
/// when IsNeedImageFalse.
/// </summary>
public class AlphaScript : MonoBehaviour
{
    public float AlphaValue;
    public bool IsNeedImageFalse;

    public void AlphFade()
    {
        iTween.ValueTo(gameObject, iTween.Hash("from", GetComponent<Graphic>().color.a, "to", AlphaValue, "time", 0.5f,
            "onupdate", "SetAlpha", "oncomplete", "AfterFade"));
    }

    void SetAlpha(float alpha)
    {
        Graphic graphic = GetComponent<Graphic>();
        Color color = graphic.color;
        color.a = alpha;
        graphic.color = color;
    }

    void AfterFade()
    {
        if (IsNeedImageFalse)
            gameObject.SetActive(false);
    }
}
