using UnityEngine;

public class SpeedBallColdScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// The player needs a Rigidbody here, or other.rigidbody is null.
    /// </summary>
    private void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Player")
        {
            PlayerController.Instance.BallHit_BGS.Play();
            // Force 300 with radius 300 pushes the player away from this object's centre.
            other.rigidbody.AddExplosionForce(300f, transform.position, 300f);
        }
    }

}
