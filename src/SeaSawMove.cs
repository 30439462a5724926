using UnityEngine;

public class SeaSawMove : MonoBehaviour
{
    public GameObject[] Plates;
    // Start is called before the first frame update
    void Start()
    {
        AfterStat1();
    }


    /// <summary>
    /// Tilts every plate toward local x 80, and AfterStat2 tilts it toward 100 after 2s, looping.
    /// </summary>
    void AfterStat1()
    {
        float _tmp = 0;
        for (int a = 0; a < Plates.Length; a++)
        {
            // The delay is 6 + 2a seconds. Plate 0 waits 6s and plate 3 waits 12s.
            iTween.RotateTo(Plates[a].gameObject, iTween.Hash("x", 80f, "time", 2f, "delay", 1 + a + (5 + _tmp), "islocal", true, "easetype", iTween.EaseType.easeInSine));
            _tmp++;
        }
        Invoke("AfterStat2", 2f);
    }

    void AfterStat2()
    {
        float _tmp = 0;
        for (int a = 0; a < Plates.Length; a++)
        {
            iTween.RotateTo(Plates[a].gameObject, iTween.Hash("x", 100f, "time", 2f, "delay", 1 + a + (5 + _tmp), "islocal", true, "easetype", iTween.EaseType.easeInSine));
            _tmp++;
        }
        Invoke("AfterStat1", 2f);
    }
}
