/*
 * Runs a panel that shows the player's gold, soldier count and two resource amounts against their
 * storage limits, and switches between three sub-panels. Init sets the static Instance and
 * qinzhengPanel and calls Init on every sub-panel in m_panels. Each activation highlights the
 * first button, opens the ZhengShou sub-panel and refreshes the numbers through SetInfo.
 * ActivePanel hides all of m_panels before it refreshes and shows the requested one. BangzhuUI,
 * GuokuUI and ZhengshouUI toggle the three sub-panels' GameObjects through their Instance fields
 * without calling OnActivePanel.
 */
using UnityEngine;

public class qinzhengManage : UIGamePanelBase {

    public UIGamePanelBase[] m_panels;

    #region Singleton
    public static qinzhengManage Instance;
    public static GameObject qinzhengPanel;
    #endregion

    public UILabel m_money;//银两
    public UILabel m_rice;//米粮
    public UILabel m_text_solider;//八方士兵
    public GameObject jindutiao_money;
    public GameObject jindutiao_rice;
    public UILabel m_gold;

    /// <summary>
    /// Button last passed to SelectButton, which leaves it with Background1 shown and Background2
    /// hidden.
    /// </summary>
    private GameObject curButton;

    public GameObject[] m_Buttons;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public override void Init()
    {
        qinzhengManage.Instance = this;
        qinzhengManage.qinzhengPanel = this.gameObject;
        for (int i = 0; i < m_panels.Length; i++)
        {
            m_panels[i].Init();
        }
    }

    public override void OnActivePanel()
    {
        // The first button is highlighted to match the ZhengShou sub-panel opened on the next
        // line.
        SelectButton(m_Buttons[0]);
        ActiveZhengShouPanel();
        SetInfo();
    }

    public void SelectButton(GameObject menuButton)
    {
        for (int i = 0; i < m_Buttons.Length; i++)
        {
            if (menuButton == curButton) continue;
            m_Buttons[i].transform.Find("Background2").gameObject.SetActive(true);
            m_Buttons[i].transform.Find("Background1").gameObject.SetActive(false);
        }
        curButton = menuButton;
        curButton.transform.Find("Background2").gameObject.SetActive(false);
        curButton.transform.Find("Background1").gameObject.SetActive(true);
    }

    public void SetInfo()
    {
        m_gold.text = string.Empty + GameMain.GetInstance().Me.m_Gold;
        m_text_solider.text = GameMain.GetInstance().Me.m_nationalPower.m_solider.ToString();
        // The labels show the full amount over the limit from GetLimit at the storage level, but
        // the bar fill is clamped to that limit. With a limit of 1000 and 1500 money, the label
        // reads 1500/1000 and the bar is full.
        long tempMoney = 0;
        long tempRice = 0;
        int temp1 = GameMain.GetInstance().GetLimit(GameMain.GetInstance().Me.m_yinkuLevel);
        int temp2 = GameMain.GetInstance().GetLimit(GameMain.GetInstance().Me.m_liangkuLevel);
        if (GameMain.GetInstance().Me.m_nationalPower.m_money >= temp1)
        {
            tempMoney = temp1;
        }
        else
        {
            tempMoney = GameMain.GetInstance().Me.m_nationalPower.m_money;
        }
        if (GameMain.GetInstance().Me.m_nationalPower.m_rice >= temp2)
        {
            tempRice = temp2;
        }
        else
        {
            tempRice = GameMain.GetInstance().Me.m_nationalPower.m_rice;
        }
        m_money.text = GameMain.GetInstance().Me.m_nationalPower.m_money + "/" + temp1;
        m_rice.text = GameMain.GetInstance().Me.m_nationalPower.m_rice + "/" + temp2;
        // Bar width is the clamped ratio times 168 pixels, truncated: 400 of 1000 gives 0.4 × 168
        // = 67.2, so 67.
        float radio = (float)tempMoney / GameMain.GetInstance().GetLimit(GameMain.GetInstance().Me.m_yinkuLevel);
        int width = (int)(radio * 168f);
        jindutiao_money.GetComponent<UISlider>().foregroundWidget.width = width;

        radio = (float)tempRice / GameMain.GetInstance().GetLimit(GameMain.GetInstance().Me.m_liangkuLevel);
        width = (int)(radio * 168f);
        jindutiao_rice.GetComponent<UISlider>().foregroundWidget.width = width;
    }

    public void ActivePanel(GameObject mPanel)
    {
        for (int i = 0; i < m_panels.Length; i++)
        {
            m_panels[i].gameObject.SetActive(false);
        }
        // The target is refreshed before it is shown and must carry a UIGamePanelBase.
        mPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
        mPanel.gameObject.SetActive(true);
    }

    public void ActiveZhengShouPanel()
    {
        ActivePanel(UIJLD_QZ_ZhengShou.zhengshouPanel);
    }

    public void ActiveHelpPanel()
    {
        ActivePanel(UIJLD_QZ_BangZhu.helpPanel);
    }

    public void ActiveGuoKuPanel()
    {
        ActivePanel(UIJLD_QZ_GuoKu.guokuPanel);
    }


    public void BangzhuUI()
    {
        UIJLD_QZ_GuoKu.Instance.gameObject.SetActive(false);
        UIJLD_QZ_ZhengShou.Instance.gameObject.SetActive(false);
        UIJLD_QZ_BangZhu.Instance.gameObject.SetActive(true);
    }

    public void GuokuUI()
    {
        UIJLD_QZ_ZhengShou.Instance.gameObject.SetActive(false);
        UIJLD_QZ_BangZhu.Instance.gameObject.SetActive(false);
        UIJLD_QZ_GuoKu.Instance.gameObject.SetActive(true);
    }

    public void ZhengshouUI()
    {
        UIJLD_QZ_BangZhu.Instance.gameObject.SetActive(false);
        UIJLD_QZ_GuoKu.Instance.gameObject.SetActive(false);
        UIJLD_QZ_ZhengShou.Instance.gameObject.SetActive(true);
    }

    public void CloseWindow()
    {
        this.gameObject.SetActive(false);
    }
}
