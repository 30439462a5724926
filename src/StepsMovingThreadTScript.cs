using UnityEngine;

public class StepsMovingThreadTScript : MonoBehaviour
{

    public GameObject[] Rocks;

    // Start is called before the first frame update
    void Start()
    {
        AfterStat1();
    }


    /// <summary>
    /// Slides the rocks toward local x -285, and AfterStat2 slides them back to -338 after 2.5s,
    /// looping.
    /// </summary>
    void AfterStat1()
    {
        for (int a = 0; a < Rocks.Length; a++)
        {
            // The delay is (2 + 2a) / 5 as a float: rock 0 waits 0.4s and rock 3 waits 1.6s.
            iTween.MoveTo(Rocks[a].gameObject, iTween.Hash("x", -285, "time", 2.5f, "delay", (2 + 2 * a) / 5f, "islocal", true, "easetype", iTween.EaseType.easeInSine));
        }
        Invoke("AfterStat2", 2.5f);
    }

    void AfterStat2()
    {
        for (int a = 0; a < Rocks.Length; a++)
        {
            iTween.MoveTo(Rocks[a].gameObject, iTween.Hash("x", -338, "time", 2.5f, "delay", (2 + 2 * a) / 5f, "islocal", true, "easetype", iTween.EaseType.easeInSine));
        }
        Invoke("AfterStat1", 2.5f);
    }

}
