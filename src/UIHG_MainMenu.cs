/*
 * Harem main menu: each activation asks the server for FeiZi data with argument 0, then fills the
 * gold label and sex sprite through mainManage. Two button handlers open the national-power and
 * recharge panels. Init stores static references to the instance and its GameObject.
 */
using UnityEngine;
using LitJson;

public class UIHG_MainMenu : UIGamePanelBase
{
    public static UIHG_MainMenu Instance;
    public static GameObject mainPanel;

    public UILabel m_gold;
    public UISprite m_sex;

    // Use this for initialization
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {

    }

    public override void Init()
    {
        Instance = this;
        mainPanel = this.gameObject;

    }

    public override void  OnActivePanel()
    {
        ToServer.GetInstance().AskFeiziData(0);
        SetInfo();
    }

    /// <summary>
    /// 设置面板信息
    /// </summary>
    public void SetInfo()
    {
        mainManage.Instance.SetMainInfo(m_gold);
        mainManage.Instance.SetSexInfo(m_sex);
       
    }

    /// <summary>
    /// 显示国力界面
    /// </summary>
    public void ShowNPPanel()
    {
        UIManager.Instance.ActiveNationalPowerPanal();
    }

    /// <summary>
    /// 显示充值界面
    /// </summary>
    public void ShowCZPanel()
    {
        UIManager.Instance.ActiveChongZhiPanel();
    }
}
