using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Menu scene: shows and hides its pages, and leaves for the game through the loading page.
/// </summary>
public class MenuManagerScript : MonoBehaviour
{
    public static MenuManagerScript Instance;
    public static bool Is_BalSelPage;
    public Text CoinsText;
    public GameObject Menu_Page, LvlSel_Page, BallSelect_Page, UnlockBalls_Page, ShopPacks_Page, Loading_Page;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        CoinsText.text = "" + GameManager.COINSSCORE;
        // Back from a completed level the menu opens on the level list, once.
        if (StaticVariables.Is_ShowLevels)
        {
            StaticVariables.Is_ShowLevels = false;
            Menuu_Go();
            LvlSel_Come();
        }
    }

    public void Menuu_Go()
    {
        Menu_Page.SetActive(false);
    }
    public void LvlSel_Come()
    {
        LvlSel_Page.SetActive(true);
    }
    public void LvlSel_Go()
    {
        LvlSel_Page.SetActive(false);
    }
    public void BallSelect_Come()
    {
        BallSelect_Page.SetActive(true);
    }
    public void UnlockBalls_Go()
    {
        UnlockBalls_Page.SetActive(false);
    }
    public void ShopPacks_Come()
    {
        ShopPacks_Page.SetActive(true);
    }
    public void LoadLoadingPageTo_Game()
    {
        Loading_Page.SetActive(true);
        SceneManager.LoadScene(StaticVariables.LoadScene);
    }
}
