using UnityEngine;

public class PlatesMoveWithBoxesScript : MonoBehaviour {

    public GameObject[] Steps;
    // Use this for initialization
    void Start () {
        AfterStat1();
	}

    void AfterStat1()
    {
        for (int i = 0; i < Steps.Length; i++)
        {
            // The delay is 6 + 2i (6, 8 and 10 s); linear 3 s slides go to local x ±2.75.
            iTween.MoveTo(Steps[i].gameObject, iTween.Hash("x", -2.75f, "time", 3f, "delay", 6 + 2 * i, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        Invoke("AfterStat2", 3f);
    } 
    
    void AfterStat2()
    {
        for (int i = 0; i < Steps.Length; i++)
        {
            iTween.MoveTo(Steps[i].gameObject, iTween.Hash("x", 2.75f, "time", 3f, "delay", 6 + 2 * i, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        Invoke("AfterStat1", 3f);
    }
}
