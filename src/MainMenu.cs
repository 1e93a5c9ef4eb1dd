/*
 * Drives the main-menu panel. On Awake it registers itself as the static Instance and caches its
 * own GameObject for GetPanelMainMenu. It also writes the player name to a label and switches
 * which bottom menu button shows as selected.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{
    // 玩家姓名
    public UILabel m_PlayerNameLabel;
    // 临时的五张卡；
    public GameObject[] m_ActiveCards;

    // 设置按钮的背景
    public GameObject[] bottomMenuButtons;

    GameObject m_PanelMainMenu;

    public static MainMenu Instance;
    // Use this for initialization
    void Awake()
    {
        // Awake runs before any Start in the same scene load, so other scripts can use Instance
        // from their Start. A MainMenu that awakens later replaces it.
        Instance = this;
        m_PanelMainMenu = this.gameObject;
    }

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Inti()
    {
        
    }

    public GameObject GetPanelMainMenu()
    {
        return m_PanelMainMenu;
    }

    public void SetPlayerNameToUI(string mName)
    {
        m_PlayerNameLabel.text = mName;
    }

    public void UpReEnargyTime()
    {
    }

    public void SelectMenuButton(GameObject button)
    {
        // Each button needs children named UnSelect, Background and Selected. The clicked button
        // only loses UnSelect inside the loop and gains Background and Selected after it; all
        // other buttons are left showing only UnSelect.
        for (int i = 0; i < bottomMenuButtons.Length; i++)
        {
            // 防止点击当前的
            if (button == bottomMenuButtons[i])
            {
                bottomMenuButtons[i].transform.Find("UnSelect").gameObject.SetActive(false);
            }
            // 同时将其他的变成不选中状态
            else
            {
                bottomMenuButtons[i].transform.Find("Background").gameObject.SetActive(false);
                bottomMenuButtons[i].transform.Find("UnSelect").gameObject.SetActive(true);
                bottomMenuButtons[i].transform.Find("Selected").gameObject.SetActive(false);
            }
        }
        // 将当前的设置为选中状态
        button.transform.Find("Background").gameObject.SetActive(true);
        button.transform.Find("Selected").gameObject.SetActive(true);
    }

}
