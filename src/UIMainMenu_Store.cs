/*
 * Runs the shop screen with tab buttons and child panels for top-up gifts, special offers and
 * event gifts, each reached through its class's static panel reference. Opening asks for game info
 * and buy info of kind 1, highlights the first button and hides every child. m_INFO holds
 * id-and-count pairs that GetNum reads.
 */
using UnityEngine;

public class UIMainMenu_Store : UIGamePanelBase
{
    public static UIMainMenu_Store Instance;
    public static GameObject storePanel;

    [HideInInspector]
    public System.Collections.Generic.List<PairData> m_INFO;
    public UIGamePanelBase[] m_Panels;
    private GameObject curButton;
    public GameObject[] m_Buttons;

    void Start()
    {
    }

    void Update()
    {
    }

    /// <summary>
    /// Sets up each child panel and creates an empty m_INFO for later server data.
    /// </summary>
    public override void Init()
    {
        Instance = this;
        storePanel = this.gameObject;

        for (int i = 0; i < this.m_Panels.Length; i++)
        {
            this.m_Panels[i].Init();
        }

        this.m_INFO = new System.Collections.Generic.List<PairData>();

    }

    public override void OnActivePanel()
    {
        ToServer.GetInstance().AskGetGameInfo();
        SelectButton(this.m_Buttons[0]);
        ToServer.GetInstance().AskBuyInfo(1); // 充值豪礼、
        for (int i = 0; i < this.m_Panels.Length; i++)
        {
            this.m_Panels[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// When the pressed button is already current, the reset loop skips every button, so only the
    /// current button's look is set again.
    /// </summary>
    public void SelectButton(GameObject menuButton)
    {
        for (int i = 0; i < this.m_Buttons.Length; i++)
        {
            if (menuButton == this.curButton)
            {
                continue;
            }
            this.m_Buttons[i].transform.Find("Background1").gameObject.SetActive(true);
            this.m_Buttons[i].transform.Find("Background2").gameObject.SetActive(false);
        }
        this.curButton = menuButton;
        this.curButton.transform.Find("Background1").gameObject.SetActive(false);
        this.curButton.transform.Find("Background2").gameObject.SetActive(true);
    }
    /// <summary>
    /// Hides all children, makes the target visible, then runs its OnActivePanel.
    /// </summary>
    private void ActiveChildPanel(GameObject mPanel)
    {
        for (int i = 0; i < this.m_Panels.Length; i++)
        {
            this.m_Panels[i].gameObject.SetActive(false);
        }
        mPanel.gameObject.SetActive(true);
        mPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
    }

    public void ActiveChongzhiLiBao()
    {
        ActiveChildPanel(UISC_ChongZhiLiBao.czlbPanel);
    }
    public void ActiveTeMai()
    {
        ActiveChildPanel(UISC_TeMai.temaiPanel);
    }
    public void ActiveHuodongLiBao()
    {
        ActiveChildPanel(UISC_HuoDongLiBao.hdlbPanel);
    }


    public void AskCZLBInfo()   // 充值豪礼 ok
    {
        ToServer.GetInstance().AskBuyInfo(1);
    }

    public void AskSCInfo() // 商城 ok
    {
        ToServer.GetInstance().AskBuyInfo(2);
    }

    public void AskHDLBInfo() // 活动有礼 ok
    {
        ToServer.GetInstance().AskHdlbInfo();
    }
    /// <summary>
    /// Returns m_Second of the first pair whose m_First equals id, or 0 when none matches.
    /// </summary>
    public int GetNum(int id)
    {
        int num = 0;
        for (int i = 0; i < m_INFO.Count; i ++)
        {
            if (id == m_INFO[i].m_First)
            {
                num = m_INFO[i].m_Second;
                break;
            }
        }
        return num;
    }
}
