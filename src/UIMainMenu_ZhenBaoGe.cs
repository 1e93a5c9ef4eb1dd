/*
 * Runs a tabbed panel: three tab buttons in m_btns switch between the child panels in m_Panels,
 * and a detail panel opens over them. index records the active tab (1, 2 or 3), so
 * ShowZhenBaoDetailPanel knows where to read the id from. Two tabs and AskPropInfo check
 * UIManager's isClick flag and show a message box while it is false. Leave requests unlock info,
 * then returns to the main1 panel.
 */
using UnityEngine;

public class UIMainMenu_ZhenBaoGe : UIGamePanelBase
{

    public static UIMainMenu_ZhenBaoGe Instance;
    public static GameObject zhenbaogePanel;

    public UIGamePanelBase[] m_Panels;
    public GameObject[] m_btns;
    public UIGamePanelBase m_detailPanel;

    private int index = 0;

    void Start()
    {
    }

    void Update()
    {
    }

    /// <summary>
    /// Sets the static handles Leave uses and initializes the detail panel and every child panel
    /// once.
    /// </summary>
    public override void Init()
    {
        Instance = this;
        zhenbaogePanel = this.gameObject;

        m_detailPanel.Init();

        for (int i = 0; i < m_Panels.Length; i++)
        {
            m_Panels[i].Init();
        }
    }

    public override void OnActivePanel()
    {
        m_detailPanel.gameObject.SetActive(false);
        ShowZhenBaoPanel();
    }

    /// <summary>
    /// Hides every child panel, then runs the target's OnActivePanel before activating it. The
    /// target must carry a UIGamePanelBase.
    /// </summary>
    private void ActiveChildPanel(GameObject mPanel)
    {
        for (int i = 0; i < m_Panels.Length; i++)
        {
            m_Panels[i].gameObject.SetActive(false);
        }
        mPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
        mPanel.gameObject.SetActive(true);
    }

    public void ShowZhenBaoPanel()
    {
        // While isClick is false, the tab, index and button state all stay as they were.
        if (!UIManager.Instance.isClick)
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");
            return;
        }
        index = 1;
        ActiveChildPanel(UIZBG_ZhenBao.zhenbaoPanel);
        SelectBtn(m_btns[0]);
    }

    public void ShowItemPanel()
    {
        index = 2;
        ActiveChildPanel(UIZBG_Item.itemPanel);
        SelectBtn(m_btns[1]);
    }

    public void ShowSynthesisPanel()
    {
        if (!UIManager.Instance.isClick)
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");
            return;
        }
        index = 3;
        ActiveChildPanel(UIZBG_Synthesis.synthesisPanel);
        SelectBtn(m_btns[2]);
    }

    /// <summary>
    /// Background1 is the unselected look and Background2 the selected one. Every button is reset
    /// before the chosen one flips, so only that button shows Background2.
    /// </summary>
    public void SelectBtn(GameObject btn)
    {
        for (int i = 0; i < m_btns.Length; i++)
        {
            m_btns[i].transform.Find("Background1").gameObject.SetActive(true);
            m_btns[i].transform.Find("Background2").gameObject.SetActive(false);
        }
        btn.transform.Find("Background2").gameObject.SetActive(true);
        btn.transform.Find("Background1").gameObject.SetActive(false);
    }

    public void ShowZhenBaoDetailPanel(GameObject button)
    {
        //设置详细界面的初始值
        m_detailPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
        m_detailPanel.gameObject.SetActive(true);

        // On tab 1 the id is parsed from the button's own name; on the other tabs it comes from
        // the parent's name. int.Parse throws on a name that is not a number.
        if (index == 1)
        {
            UIDetail_ZhenBao.Instance.SetDetailInfo(index, int.Parse(button.gameObject.name));
        }
        else
        {
            UIDetail_ZhenBao.Instance.SetDetailInfo(index, int.Parse(button.transform.parent.name));
        }
    }

    public void AskPropInfo()
    {
        if (UIManager.Instance.isClick)
        {
            ToServer.GetInstance().AskProp((int)CheckMsgVersion.CMV_ZhenBao);
        }
        else
        {
            // On timeout both flags are reset so the next attempt can send the request, and the
            // user sees a message this time instead.
            if (UIManager.Instance.isTimeOut)
            {
                UIManager.Instance.isTimeOut = false;
                UIManager.Instance.isClick = true;
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("请求操时");
            }
            else
            {
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");
            }
        }
    }

    public void Leave()
    {
        // Joins four unlock type values with '|': values 1, 2, 3 and 4 would give "1|2|3|4".
        string newopen = (int)UnLockType.ULT_LingDi + "|" + (int)UnLockType.ULT_ZhaoJi + "|" + (int)UnLockType.ULT_GongCeng + "|" + (int)UnLockType.ULT_FeiZi;
        ToServer.GetInstance().AskUnLockInfo(0, newopen, UIManager.isNextOpen);

        UIManager.Instance.ActiveMain1Panel();
        Destroy(zhenbaogePanel);
    }

    public void ClosePanel(GameObject btn)
    {
        UIManager.Instance.ClosePanel(btn);
    }
}
