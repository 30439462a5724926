using UnityEngine;

/// <summary>
/// Main camera: the camera button switches it between its two views (local positions), sliding.
/// </summary>
public class CameraController : MonoBehaviour
{
    public static CameraController Instance;
    public Vector3[] Views = new Vector3[2];
    public int ViewIndex;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// The button passes (false, false): switch views, sliding. Is_Reset goes back to the first
    /// view; Is_Instant jumps there.
    /// </summary>
    public void SlideView(bool Is_Reset, bool Is_Instant)
    {
        ViewIndex = Is_Reset ? 0 : 1 - ViewIndex;
        Vector3 view = Views[ViewIndex];
        iTween.MoveTo(gameObject, iTween.Hash("x", view.x, "y", view.y, "z", view.z, "time", Is_Instant ? 0f : 0.5f,
            "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
    }
}
