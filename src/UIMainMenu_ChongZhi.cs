/*
 * Recharge panel that shows the player's VIP level, the progress bar toward the next level and the
 * current silver. It switches between two child panels, the recharge list and the VIP privilege
 * panel, and only one is active at a time. Init must run before use, since it initializes both
 * children. OnActivePanel refreshes the VIP info and opens the recharge list by default.
 */
using UnityEngine;

/// <summary>
/// 充值类
/// </summary>
public class UIMainMenu_ChongZhi : UIGamePanelBase
{ 
    public static UIMainMenu_ChongZhi Instance;
    public static GameObject chongzhiPanel;
    public UIGamePanelBase rechargeListPanel;             //充值列表面板
    public UIGamePanelBase tequanPanel;                   //Vip特权面板

    public UISprite vipLevel;                             //Vip等级
    public UILabel nextLevel;                             //下一等级
    public UILabel gold_toUp;                             //距离升级
    public UILabel m_gold;                                //现有银两

    public GameObject jindu;                              //进度 

    /// <summary>
    /// Set from outside; ClosePanel sends an extra request when it is 28.
    /// </summary>
    [HideInInspector]
    public int curPs;                                     //当前类型

    int m_vipLevel;                                       //Vip等级
    void Start()
    {  }
    void Update()
    {  }
    public override void Init()
    {
        Instance = this;
        chongzhiPanel = gameObject;
        rechargeListPanel.Init();
        tequanPanel.Init();
    }
    public override void OnActivePanel()
    {
        SetVIPLevelInfo();
        ActiveRechargePanel();
    }
    /// <summary>
    /// 激活充值列表面板
    /// </summary>
    public void ActiveRechargePanel()
    {               
        tequanPanel.gameObject.SetActive(false);
        rechargeListPanel.OnActivePanel();
        rechargeListPanel.gameObject.SetActive(true);
    }
    /// <summary>
    /// 激活特全面板
    /// </summary>
    public void ActiveTeQuanPanel()
    {                  
        rechargeListPanel.gameObject.SetActive(false);
        tequanPanel.OnActivePanel();
        tequanPanel.gameObject.SetActive(true);
    }
    /// <summary>
    /// 设置vip等级
    /// </summary>
    public void SetVIPLevelInfo()
    {
        // Level 10 is treated as the top: the next-level and remaining labels are hidden and the
        // bar is set to its full width of 165.
        m_vipLevel = GameMain.GetInstance().Me.m_VipLevel;
        if (m_vipLevel == 10)
        {
            nextLevel.gameObject.SetActive(false);
            gold_toUp.gameObject.SetActive(false);
            jindu.GetComponent<UISlider>().foregroundWidget.width = 165;
        }
        else
        {
            nextLevel.text = "VIP" + (m_vipLevel + 1).ToString();
            // Progress uses the next level's goldLimit against total recharged gold. Example:
            // goldLimit 1000 and total 250 give 750 remaining and a bar width of (int)(0.25 * 165)
            // = 41.
            TeQuanItem t = GameData.GetInstance().GetVipLevelInfo(m_vipLevel + 1);
            gold_toUp.text = (t.goldLimit - GameMain.GetInstance().mInfo.total_czGold).ToString();
            float percent =  (float)GameMain.GetInstance().mInfo.total_czGold / (float)t.goldLimit;
            int width = (int)(percent * 165);
            jindu.GetComponent<UISlider>().foregroundWidget.width = width;
        }
        vipLevel.spriteName = "vip" + m_vipLevel.ToString();
        // The silver label is filled by UIManager rather than here.
        UIManager.Instance.SetMainInfo(m_gold);
    }
    /// <summary>
    /// 关掉面板
    /// </summary>
    public void ClosePanel()
    {
        if (curPs == 28)
        {
            ToServer.GetInstance().AskBuyInfo(5);
        }

        // Destroys the whole panel object held in the static, not only this component.
        Destroy(chongzhiPanel);
    }
}
