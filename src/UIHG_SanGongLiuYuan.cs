/*
 * Hosts the three-palace panel: a row of tab buttons, sub-panels shown one at a time, counters for
 * energy and FeiZi numbers, and a result popup. OnActivePanel requests FeiZi data with argument 4,
 * hides the popup, selects the first tab and opens the FeiZi sub-panel. Results placed in
 * m_result, and an optional sjID, are shown by ShowResult either as a head on the FeiZi sub-panel
 * or in the popup. Update then hides the popup after about two seconds by counting down startTime.
 * Init must run first to initialise every sub-panel and create m_result.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIHG_SanGongLiuYuan : UIGamePanelBase
{
    public static UIHG_SanGongLiuYuan Instance;
    public static GameObject sglyPanel;
    /// <summary>
    /// Seconds left before the result popup closes; set back to 2 each time it closes.
    /// </summary>
    int startTime = 2;
    public UIGamePanelBase[] m_Panels;
    public GameObject[] m_Buttons;
    public UILabel feiziCount;
    public UILabel jingli;
    public UILabel zhanshi;
    public GameObject tip;

    private GameObject curButton;
    [HideInInspector]
    public bool isShow;
    /// <summary>
    /// Accumulates frame time. Each full second is subtracted and taken as one tick off startTime,
    /// so leftover fractions carry over to the next frame.
    /// </summary>
    float contDown;
    [HideInInspector]
    public List<ThreeData> m_result;
    [HideInInspector]
    public int sjID;

    public GameObject resultPanel;
    public List<GameObject> m_resultItem;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (isShow)
        {
            contDown += Time.deltaTime;
            if (contDown >= 1.0f)//倒计时时间
            {
                contDown--;
                startTime--;//倒计时时间
            }
            if (startTime <= 0)
            {
                // Hides the popup and resets both counters ready for the next display.
                isShow = false;
                startTime = 2;
                contDown = 0.0f;
                resultPanel.SetActive(false);
            }
        }
    }

    public override void Init()
    {
        Instance = this;

        sglyPanel = this.gameObject;
        for (int i = 0; i < m_Panels.Length; i++)
        {
            m_Panels[i].Init();
        }

        m_result = new List<ThreeData>();
    }

    public override void OnActivePanel()
    {
        ToServer.GetInstance().AskFeiziData(4);
        resultPanel.SetActive(false);
        SelectButton(m_Buttons[0]);
        ShowFeiziPanel();
        SetCount();
    }

    /// <summary>
    /// 显示帮助界面
    /// </summary>
    public void ShowHelpPanel()
    {
        UIManager.Instance.ShowHelpPanel(4);
    }
    void ActivePanel(GameObject mPanel)
    {
        // Hides every sub-panel, then calls OnActivePanel on the target before showing it, so the
        // target's setup runs while it is still inactive.
        for (int i = 0; i < m_Panels.Length; i++)
        {
            m_Panels[i].gameObject.SetActive(false);
        }
        mPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
        mPanel.gameObject.SetActive(true);
    }
    public void SelectButton(GameObject menuButton)
    {
        for (int i = 0; i < m_Buttons.Length; i++)
        {
            // When a different button is chosen, every tab is reset to its unselected Background;
            // choosing the current button again skips the reset. Background1 is the highlighted
            // state.
            if (menuButton != curButton)
            {
                m_Buttons[i].transform.Find("Background1").gameObject.SetActive(false);
                m_Buttons[i].transform.Find("Background").gameObject.SetActive(true);
            }
        }
        curButton = menuButton;
        curButton.transform.Find("Background1").gameObject.SetActive(true);
        curButton.transform.Find("Background").gameObject.SetActive(false);
    }
    /// <summary>
    /// 显示妃子面板
    /// </summary>
    public void ShowFeiziPanel()
    {
        ActivePanel(UISGLY_Feizi.feiziPanel);
    }
    /// <summary>
    /// 显示妃子详情面板
    /// </summary>
    /// <param name="button"></param>
    public void ShowFeiziInfoPanel(GameObject button)
    {
        ActivePanel(UIDetail_FeiZi.fzDetailPanel);
        // The button's name holds the FeiZi tag and is parsed as an int; a non-numeric name throws
        // FormatException.
        FeiZi tempData = GameMain.GetInstance().Me.GetMyFeiZiForTag(int.Parse(button.name));
        UIDetail_FeiZi.Instance.SetDetailInfo(tempData.id);
    }
    /// <summary>
    /// 显示妃位详情面板
    /// </summary>
    /// <param name="button"></param>
    public void ShowFeiWeiDetailPanel(GameObject button)
    {
        // A sprite named "0" marks an empty seat, which gets a message instead of the detail
        // panel.
        if (button.GetComponent<UISprite>().spriteName != "0")
        {
            UIDetail_FeiWei.fwDetailPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
            UIDetail_FeiWei.fwDetailPanel.SetActive(true);
            UIDetail_FeiWei.Instance.SetDetailInfo(button.name);
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            UIMsgTipBox.FindObjectOfType<UIMsgTipBox>().SetInfo("该妃位还没有对象");
        }
    }

    /// <summary>
    /// 显示结果面板
    /// </summary>
    public void ShowResult(int ps)
    {
        // For a single result, a pending sjID is shown as a tip first and then cleared so it
        // appears only once. If ps == 1 the head is shown on the FeiZi sub-panel; otherwise the
        // popup shows this result in the third item slot alone.
        if (m_result.Count == 1)//单个结果时显示小头像
        {
            if (sjID != 0)
            {
                UIManager.Instance.ShowShenJiTip(sjID);
                sjID = 0;
            }
            if (ps == 1)
            {
                UISGLY_Feizi.Instance.ShowHead();
            }
            else
            {
                isShow = true;
                resultPanel.SetActive(true);
                for (int i = 0; i < m_resultItem.Count; i++)
                {
                    m_resultItem[i].SetActive(false);
                }
                // This branch needs m_resultItem to hold at least three entries.
                SetItemInfo(m_resultItem[2], m_result[0].m_First, m_result[0].m_Second, m_result[0].m_third);
            }
        }
        else
        {
            isShow = true;
            resultPanel.SetActive(true);
            for (int i = 0; i < m_resultItem.Count; i++)
            {
                m_resultItem[i].SetActive(false);
            }
            // Shows at most as many results as there are item slots, so 7 results with 5 slots
            // fill 5. With zero results the popup opens with every item hidden.
            int temp = 0;
            if (m_result.Count > m_resultItem.Count)
            {
                temp = m_resultItem.Count;
            }
            else
            {
                temp = m_result.Count;
            }
            for (int i = 0; i < temp; i++)
            {
                SetItemInfo(m_resultItem[i], m_result[i].m_First, m_result[i].m_Second, m_result[i].m_third);
            }
        }
        
    }

    /// <summary>
    /// 设置TIP信息
    /// </summary>
    /// <param name="mTarget">显示条目</param>
    /// <param name="feiziID">妃子ID</param>
    /// <param name="isBorn">怀孕时候</param>
    /// <param name="jifen">后宫积分</param>
    public void SetItemInfo(GameObject mTarget, int feiziID, int isBorn, int jifen)
    {
        // Looks the FeiZi up by id in the player's list; callers pass ThreeData's three fields as
        // id, pregnancy flag and score, in that order.
        FeiZi tempFZ = GameMain.GetInstance().Me.GetMyFeiZi(feiziID);
        mTarget.transform.Find("txt_name").GetComponent<UILabel>().text = "妃子：" + (tempFZ.name);
        mTarget.transform.Find("txt_jifen").GetComponent<UILabel>().text = "后宫积分：+" + jifen;
        // Only 1 counts as pregnant; the tip is hidden for any other value, so a reused item
        // doesn't keep an old tip.
        if (isBorn == 1)
        {
            mTarget.transform.Find("txt_tip").gameObject.SetActive(true);
        }
        else
        {
            mTarget.transform.Find("txt_tip").gameObject.SetActive(false);
        }
        mTarget.SetActive(true);
    }

    /// <summary>
    /// 计算已有妃子数量及斩示前妃子数量
    /// </summary>
    public void SetCount()
    {
        tip.SetActive(false);
        // At VIP level 0 the energy cap is 3; any other level takes the cap from VIP value 4.
        int jingliTemp = 3;
        if (GameMain.GetInstance().Me.m_VipLevel != 0)
        {
            jingliTemp = GameMain.GetInstance().GetVipValue(4);
        }
        jingli.text = string.Empty + GameMain.GetInstance().Me.m_jingli + "/" + jingliTemp;
        feiziCount.text = string.Empty + GameMain.GetInstance().Me.m_feiziList.Count + "/" + GameData.GetInstance().m_Template_FeiZiAbilityData.Count;
        // The tip appears once the owned FeiZi reach the number of FeiZi templates, for example
        // 30/30.
        if(GameMain.GetInstance().Me.m_feiziList.Count>=GameData.GetInstance().m_Template_FeiZiAbilityData.Count)
        {
            tip.SetActive(true);
        }
        // The numerator is fixed at 0; only the total follows the template count.
        zhanshi.text = "0/" + GameData.GetInstance().m_Template_FeiZiAbilityData.Count;
    }

    /// <summary>
    /// 显示妃位面板
    /// </summary>
    public void ShowFeiweiPanel()
    {
        ActivePanel(UISGLY_FeiWeiPanel.feiweiPanel);
    }
    /// <summary>
    /// 显示礼官面板
    /// </summary>
    public void ShowLigongPanel()
    {
        ActivePanel(UISGLY_LiGongPanel.ligongPanel);
    }

    /// <summary>
    /// 请求礼官信息
    /// </summary>
    public void AskLiGuanInfo()
    {
        ToServer.GetInstance().AskFindLiGuanInfo();
    }

    /// <summary>
    /// 关闭对话框
    /// </summary>
    public void ClosePanel(GameObject btn)
    {
        UIManager.Instance.ClosePanel(btn);
    }

    public void ToSSF()
    {
        UIManager.Instance.ActiveShangShuFang();
    }
}
