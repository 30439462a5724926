/*
 * Starts a gift-box cycle when a collider tagged Player enters this object's trigger. Boxes 0 and
 * 2 open and close on local z, and their box colliders are switched to match. Boxes 1 and 3 move
 * opposite to them, half a second apart. GiftBoxes needs four entries, and entries 0 and 2 need a
 * BoxCollider.
 */
using UnityEngine;

public class TriggerBoxesScript : MonoBehaviour {

    public GameObject[] GiftBoxes;
    // Use this for initialization

    void Start()
    {
    }

    void OnTriggerEnter(Collider cold)
    {
        if (cold.gameObject.tag == "Player")
        {
            // Each Player entry calls AfterStat1 directly, and the cycle then keeps itself going
            // through Invoke.
            AfterStat1();
        }
    }

    void AfterStat1()
    {
        // The colliders turn on at once, before boxes 0 and 2 start growing after their 0.5 s
        // delay.
        GiftBoxes[0].GetComponent<BoxCollider>().enabled = true;
        GiftBoxes[2].GetComponent<BoxCollider>().enabled = true;
        iTween.ScaleTo(GiftBoxes[0].gameObject, iTween.Hash("z", 0.4f, "time", 0.5f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.spring));
        // Boxes 1 and 3 grow to full depth (1) with no delay, while boxes 0 and 2 reach only 0.4.
        iTween.ScaleTo(GiftBoxes[1].gameObject, iTween.Hash("z", 1f, "time", 0.5f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.spring));
        iTween.ScaleTo(GiftBoxes[2].gameObject, iTween.Hash("z", 0.4f, "time", 0.5f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.spring));
        iTween.ScaleTo(GiftBoxes[3].gameObject, iTween.Hash("z", 1f, "time", 0.5f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.spring));

        Invoke("AfterStat2", 2f);
    }
    void AfterStat2()
    {
        // The stagger reverses here: boxes 0 and 2 shrink at once, and boxes 1 and 3 shrink after
        // 0.5 s.
        iTween.ScaleTo(GiftBoxes[0].gameObject, iTween.Hash("z", 0f, "time", 0.5f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.spring));
        iTween.ScaleTo(GiftBoxes[1].gameObject, iTween.Hash("z", 0f, "time", 0.5f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.spring));
        iTween.ScaleTo(GiftBoxes[2].gameObject, iTween.Hash("z", 0f, "time", 0.5f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.spring));
        iTween.ScaleTo(GiftBoxes[3].gameObject, iTween.Hash("z", 0f, "time", 0.5f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.spring));
        // The colliders turn off in the same frame the shrink starts, not when it ends.
        GiftBoxes[0].GetComponent<BoxCollider>().enabled = false;
        GiftBoxes[2].GetComponent<BoxCollider>().enabled = false;
        // Each half lasts 2 s, so one full open-and-close cycle takes 4 s.
        Invoke("AfterStat1", 2f);
    }
}
