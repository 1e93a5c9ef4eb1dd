/*
 * Hanlin academy panel: shows the sum of each bonus type over the player's minister list, the
 * player's gold and money, and switches between child panels. Init initializes every child panel.
 * OnActivePanel fills the labels, opens the minister list child and highlights the first button.
 * Child switching hides every panel in m_Panels and then activates one by its static object
 * reference.
 */
using UnityEngine;

/// <summary>
/// 翰林苑类
/// </summary>
public class UIMainMenu_HanLinYuan : UIGamePanelBase
{
    public static UIMainMenu_HanLinYuan Instance;
    public static GameObject hanlinyuanPanel;
    /// <summary>
    /// Every panel here is hidden by ActiveChildPanel; the panels opened by reference are expected
    /// to be among them.
    /// </summary>
    public UIGamePanelBase[] m_Panels;

    public UILabel m_business;
    public UILabel m_agriculture;
    public UILabel m_molitary;
    public UILabel m_politics;

    public UILabel m_gold;
    public UILabel m_money;

    public GameObject[] m_btns;               //按钮


    void Start()
    {  }
    void Update()
    { }
    public override void Init()
    {
        Instance = this;
        hanlinyuanPanel = gameObject;
        for (int i = 0; i < m_Panels.Length; i++)
        {
            m_Panels[i].Init();
        }
    }
    /// <summary>
    /// 当激活面板（默认激活大臣列表）
    /// </summary>
    public override void OnActivePanel()
    {
        SetInfo();
        ActiveMyCurDaChenPanel();
        SelectBtn(m_btns[0]);
    }
    /// <summary>
    /// 选中按钮
    /// </summary>
    /// <param name="btn"></param>
    public void SelectBtn(GameObject btn)
    {
        // Each button needs children named Background1 and Background2; every button is reset to
        // Background1 and the chosen one is then swapped to Background2.
        for (int i = 0; i < m_btns.Length; i++)
        {
            m_btns[i].transform.Find("Background2").gameObject.SetActive(false);
            m_btns[i].transform.Find("Background1").gameObject.SetActive(true);
        }
        btn.transform.Find("Background1").gameObject.SetActive(false);
        btn.transform.Find("Background2").gameObject.SetActive(true);
    }
    /// <summary>
    /// 激活子面板
    /// </summary>
    /// <param name="mPanel"></param>
    void ActiveChildPanel(GameObject mPanel)
    {
        for (int i = 0; i < m_Panels.Length; i++)
        {
            m_Panels[i].gameObject.SetActive(false);
        }
        // The child's OnActivePanel runs before it is made active.
        mPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
        mPanel.gameObject.SetActive(true);
    }
    /// <summary>
    /// 激活我的当前大臣面板
    /// </summary>
    public void ActiveMyCurDaChenPanel()
    {
        ActiveChildPanel(UIHLY_DaChenListPanel.dachenlistPanel);
    }
    /// <summary>
    /// 激活招募面板
    /// </summary>
    public void ActiveZhaoMuPanel()
    {
        ActiveChildPanel(UIHLY_ZhaoMu.zhaomuPanel);
    }
    /// <summary>
    /// 设置信息
    /// </summary>
    public void SetInfo()
    {
        // Type codes: 1 business, 2 agriculture, 4 for m_molitary, 3 for m_politics, matching the
        // fields summed in GetJiaCheng.
        m_business.text = "" + GetJiaCheng(1);
        m_agriculture.text = "" + GetJiaCheng(2);
        m_molitary.text = "" + GetJiaCheng(4);
        m_politics.text = "" + GetJiaCheng(3);

        m_gold.text = "" + GameMain.GetInstance().Me.m_Gold;
        m_money.text = "" + GameMain.GetInstance().Me.m_nationalPower.m_money;
    }
    /// <summary>
    /// 显示帮助面板
    /// </summary>
    public void ShowHelpPanel()
    {
        UIManager.Instance.ShowHelpPanel(29);
    }

    /// <summary>
    /// 得到加成
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public int GetJiaCheng(int type)
    {
        // Sums the field picked by type over all ministers; an empty list or a type other than 1-4
        // gives 0.
        int jiacheng = 0;
        for (int i = 0; i < GameMain.GetInstance().Me.m_dachenList.Count; i++)
        {
            if (type == 1)
            {
                jiacheng += GameMain.GetInstance().Me.m_dachenList[i].xx_bus;
            }
            else if (type == 2)
            {
                jiacheng += GameMain.GetInstance().Me.m_dachenList[i].xx_agr;
            }
            else if (type == 3)
            {
                jiacheng += GameMain.GetInstance().Me.m_dachenList[i].xx_pol;
            }
            else if (type == 4)
            {
                jiacheng += GameMain.GetInstance().Me.m_dachenList[i].xx_mol;
            }
        }
        return jiacheng;
    }
    /// <summary>
    /// 离开翰林园
    /// </summary>
    public void Leave()
    {
        // Returns to the first main menu panel and then destroys this panel.
        UIManager.Instance.ActiveMain1Panel();
        Destroy(hanlinyuanPanel);
    }
}
