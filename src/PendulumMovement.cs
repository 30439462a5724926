/*
 * After delatTime seconds, rotates this object toward local angles (rotateToX, rotateToY,
 * rotateToZ) over 2 s with easeInOutSine. It passes a pingPong loop type so the tween can swing
 * back and forth.
 */
using UnityEngine;

public class PendulumMovement : MonoBehaviour {

    public float rotateToX, rotateToY, rotateToZ;
    public float delatTime;
    void Start()
    {
        Invoke("rotationStart", delatTime);
    }

    void rotationStart()
    {
        iTween.RotateTo(gameObject, iTween.Hash("x", rotateToX, "y", rotateToY, "z", rotateToZ, "time", 2, "easetype", iTween.EaseType.easeInOutSine, "islocal", true, "loopType", iTween.LoopType.pingPong));
    }
}
