/*
 * Palace panel that hosts many child panels and unlock requests. On opening it requests props,
 * consort data, prince data and the unlock state of four palace functions, then shows the loading
 * child. ActiveChildPanel hides every panel in m_Panels, activates one through its static
 * reference and then calls its OnActivePanel. AskUnlockInfo picks an action from a button's
 * current icon sprite name. Leaving requests unlock info for four other functions before going
 * back to the main menu.
 */
using UnityEngine;

/// <summary>
/// 皇宫类
/// </summary>
public class UIMainMenu_HouGong : UIGamePanelBase
{
    public static UIMainMenu_HouGong Instance;
    public static GameObject hougongPanel;
    //按钮
    public GameObject btn_chuxiugong;
    public GameObject btn_taihedian;
    public GameObject btn_jiaotaidian;
    public GameObject btn_yuhuayuan;
    //子面板
    public UIGamePanelBase[] m_Panels;

    void Start()
    { }
    void Update()
    { }
    public override void Init()
    {
        Instance = this;
        hougongPanel = gameObject;
        for (int i = 0; i < m_Panels.Length; i++)
        {
            m_Panels[i].Init();
        }
    }
    public override void OnActivePanel()
    {
        ToServer.GetInstance().AskProp(0);
        ToServer.GetInstance().AskFeiziData(0);
        ToServer.GetInstance().AskHuangziData(4, true);
        // Function ids are joined with "|" into one string so a single request covers all four
        // palace buttons.
        string fun = (int)FunctionEnum.chuxiugong + "|" + (int)FunctionEnum.taihedian + "|" + (int)FunctionEnum.jiaotaidian + "|" + (int)FunctionEnum.yuhuayuan;
        ToServer.GetInstance().AskUnLockInfo((int)AskUnlockTypeEnum.unlock_info, fun, UIManager.isNextOpen);
        // The loading child is shown while the requested data is pending.
        ActiveLoadingPanel();
    }
    /// <summary>
    /// 激活子面板
    /// </summary>
    /// <param name="mPanel"></param>
    public void ActiveChildPanel(GameObject mPanel)
    {
        for (int i = 0; i < m_Panels.Length; i++)
        {
            m_Panels[i].gameObject.SetActive(false);
        }
        // Unlike the Hanlin panel, the child is made active before its OnActivePanel runs.
        mPanel.gameObject.SetActive(true);
        mPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
    }
    /// <summary>
    /// 激活初修宫的界面
    /// </summary>
    public void ActiveChuXiuGongPanel()
    {
        ActiveChildPanel(UIHG_ChuXiuGong.chuciugongPanel);
    }
    /// <summary>
    /// 激活皇宫主界面
    /// </summary>
    public void ActiveHGMainPanel()
    {
        ActiveChildPanel(UIHG_MainMenu.mainPanel);
    }
    /// <summary>
    /// 激活教胎殿界面
    /// </summary>
    public void ActiveJiaoTaiDianPanel()
    {
        ActiveChildPanel(UIHG_JiaoTaiDianPanel.jiaotaidianPanel);
    }
    /// <summary>
    /// 激活妃子信息界面
    /// </summary>
    public void ActiveFeiZiInfoPanel()
    {
       // Opened on top of the current child: other panels are not hidden.
       UIHG_FeiZiInfoPanel.fzInfoPanel.SetActive(true);
       UIHG_FeiZiInfoPanel.fzInfoPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
    }
    /// <summary>
    /// 激活三宫六园界面
    /// </summary>
    public void ActiveSanGongLiuYuanPanel()
    {
        ActiveChildPanel(UIHG_SanGongLiuYuan.sglyPanel);
    }
    public void ActiveLoadingPanel()
    {
        ActiveChildPanel(UIHG_Loading.loadingPanel);
    }
    /// <summary>
    /// 激活修剑峰洞界面
    /// </summary>
    public void ActiveXiuJianPanel()
    {
        ActiveChildPanel(UIHG_XiuJianPanel.xiujianPanel);
    }
    /// <summary>
    /// 激活冷宫界面
    /// </summary>
    public void ActiveLengGong()
    {
        ActiveChildPanel(UIHG_LengGong.lenggongPanel);
    }
    /// <summary>
    /// 激活太和殿界面
    /// </summary>
    public void ActiveTaiHeDian()
    {
        ActiveChildPanel(UIHG_TaiHeDian.thdPanel);
    }
    /// <summary>
    /// 激趣御花园界面
    /// </summary>
    public void ActiveYuHuaYuan()
    {
        ActiveChildPanel(UIHG_YuHuaYuan.yuhuayuanPanel);
    }
    /// <summary>
    /// 激活皇宫实力界面
    /// </summary>
    public void ActiveShiLiPanel()
    {
        ActiveChildPanel(UIHG_HouGongShiLi.shiliPanel);
    }
    /// <summary>
    /// 激活皇宫实力排行界面
    /// </summary>
    public void ActiveShiLiInfo()
    {
        // Only sends the ranking request; no panel is opened here.
        ToServer.GetInstance().AskPaihangbangData((int)PaihangbangTypeEnum.TYPE_HUANGGONG);
    }
    /// <summary>
    /// 请求解锁宫殿
    /// </summary>
    /// <param name="btn"></param>
    public void AskUnlockInfo(GameObject btn)
    {
        print(btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName);
        // The tweenTarget's sprite name decides the action: icon_2 and icon_5 variants request
        // unlocking their functions, icon_11_gray requests unlocking taihedian while the other
        // icon_11 names open it directly, and any icon_17 name requests yuhuayuan. Any other name
        // does nothing.
        if (btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName == "icon_2_light" || btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName == "icon_2")
        {
            ToServer.GetInstance().AskUnLockInfo((int)AskUnlockTypeEnum.unlock, ((int)FunctionEnum.chuxiugong).ToString(), UIManager.isNextOpen);
        }
        else if (btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName == "icon_5_light" || btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName == "icon_5")
        {
            ToServer.GetInstance().AskUnLockInfo((int)AskUnlockTypeEnum.unlock, ((int)FunctionEnum.jiaotaidian).ToString(), UIManager.isNextOpen);
        }
        else if(btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName == "icon_11_gray")
        {
            ToServer.GetInstance().AskUnLockInfo((int)AskUnlockTypeEnum.unlock,((int)FunctionEnum.taihedian).ToString(),UIManager.isNextOpen);
        }
        else if (btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName == "icon_11_light" || btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName == "icon_11")
        {
            ActiveTaiHeDian();
        }
        else if (btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName == "icon_17_light" || btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName == "icon_17" || btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName == "icon_17_gray")
        {
            ToServer.GetInstance().AskUnLockInfo((int)AskUnlockTypeEnum.unlock, ((int)FunctionEnum.yuhuayuan).ToString(), UIManager.isNextOpen);
        }
    }
    /// <summary>
    /// 切换界面
    /// </summary>
    public void SwitchUI()
    {
        // Hides the first main menu object and shows this panel.
        main_1Manage.Instance.gameObject.SetActive(false);
        gameObject.SetActive(true);
    }
    /// <summary>
    /// 返回主界面
    /// </summary>
    public void BackToMain()
    {
        // Both main manager objects are re-activated when leaving.
        gameObject.SetActive(false);
        mainManage.Instance.gameObject.SetActive(true);
        main_1Manage.Instance.gameObject.SetActive(true);
    }
    /// <summary>
    /// 请求NP面板
    /// </summary>
    public void AskNPPanel()
    {
        UIManager.Instance.ActiveNationalPowerPanal();
    }
    /// <summary>
    /// 请求充值面板
    /// </summary>
    public void AskCZPanel()
    {
        UIManager.Instance.ActiveChongZhiPanel();
    }
    /// <summary>
    /// 离开皇宫
    /// </summary>
    public void Leveal()
    {
        // Refreshes unlock state for the main menu functions before returning there and destroying
        // this panel.
        string fun = (int)FunctionEnum.zhongshu + "|" + (int)FunctionEnum.yingtian + "|" + (int)FunctionEnum.qinggong + "|" + (int)FunctionEnum.hanlinyuan;
        ToServer.GetInstance().AskUnLockInfo((int)AskUnlockTypeEnum.unlock_info, fun, UIManager.isNextOpen);

        UIManager.Instance.ActiveMain1Panel();
        Destroy(hougongPanel);
    }
    /// <summary>
    /// 关掉指定子面板
    /// </summary>
    public void ClosePanel(GameObject btn)
    {
        UIManager.Instance.ClosePanel(btn);
    }
}
