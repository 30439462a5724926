/*
 * Cycles a fire particle effect and its damage collider on a timer. Start turns both off and
 * launches FireExhaust, which starts a fresh copy of itself at the end of every pass.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DragonFire : MonoBehaviour
{
    public GameObject Fire_Cold;
    public ParticleSystem _Fire;
    IEnumerator MyDelayedMethod;
    Collider FireCollider;
    // Start is called before the first frame update
    void Start()
    {

        FireCollider = Fire_Cold.GetComponent<BoxCollider>();
        FireCollider.enabled = false;
        _Fire.Stop();
        // Each pass is 6s long. It stops the fire at 3s and plays it at 6s, and the collider comes
        // on 2s after play. It goes off again 3s into the next pass, so the collider is live for
        // about 1s of each cycle.
        StartCoroutine(FireExhaust(5));
    }

    IEnumerator FireExhaust(int _sec)
    {
        yield return new WaitForSeconds(3f);
        FireCollider.enabled = false;
        _Fire.Stop();
        yield return new WaitForSeconds(3f);
        _Fire.Play();
        Invoke("ShowCold", 2);
        StartCoroutine(FireExhaust(0));
    }

    void ShowCold()
    {
        FireCollider.enabled = true;
    }
}
