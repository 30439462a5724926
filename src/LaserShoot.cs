/*
 * Fires a copy of m_shotPrefab from m_muzzle's position and rotation 2 s after Start and then once
 * a second, destroying each shot after 3 s. Shoot1 and Shoot2 keep the cycle going by scheduling
 * each other.
 */
using UnityEngine;

public class LaserShoot : MonoBehaviour
{
	public Transform m_muzzle;
	public GameObject m_shotPrefab;
	
	void Start ()
	{
		Invoke ("Shoot1", 2f);
	} 
    void Shoot1()
    {
        GameObject bullet =  Instantiate(m_shotPrefab, m_muzzle.position, m_muzzle.rotation);
        Destroy(bullet, 3f);
        Invoke("Shoot2", 1f);
    }
     void Shoot2()
    {
        GameObject bullet = Instantiate(m_shotPrefab, m_muzzle.position, m_muzzle.rotation);
        Destroy(bullet, 3f);
        Invoke("Shoot1", 1f);
    }
}
