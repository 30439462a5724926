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
        float _tmp = 0;
        for (int a = 0; a < Rocks.Length; a++)
        {
            // _tmp is a float, so the delay is (2 + 2a) / 5 without truncation. Rock 0 waits 0.4s
            // and rock 3 waits 1.6s.
            iTween.MoveTo(Rocks[a].gameObject, iTween.Hash("x", -285, "time", 2.5f, "delay", (a + (2 + _tmp)) / 5, "islocal", true, "easetype", iTween.EaseType.easeInSine));
            _tmp++;
        }
        Invoke("AfterStat2", 2.5f);
    }

    void AfterStat2()
    {
        float _tmp = 0;
        for (int a = 0; a < Rocks.Length; a++)
        {
            iTween.MoveTo(Rocks[a].gameObject, iTween.Hash("x", -338, "time", 2.5f, "delay", (a + (2 + _tmp)) / 5, "islocal", true, "easetype", iTween.EaseType.easeInSine));
            _tmp++;
        }
        Invoke("AfterStat1", 2.5f);
    }

}
