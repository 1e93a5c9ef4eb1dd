/*
 * Runs the main screen. It manages a horizontally scrolled view of three pages moved by a
 * SpringPanel, a set of child panels shown one at a time, and entry points that open other panels
 * or send requests through ToServer. Init must be called before use, because it sets the static
 * Instance and MainPanel and calls Init on every child in PanelInMain and main_panel. Each frame,
 * Update reads the spring target to toggle the arrows and to keep m_currMainIndex in step with
 * where the view is heading; the arrow and ActiveMainNPanel methods write the index and start a
 * new spring. OnActivePanel resets the guide masks, the first-charge panel and the tianBing panel
 * from UIManager and GameMain state.
 */
using UnityEngine;
using System.Collections.Generic;

public class mainManage : UIGamePanelBase
{
    #region Singleton
    public static mainManage Instance;
    public static GameObject MainPanel;
    /// <summary>
    /// Page index from 0 to 2; page n is placed at x = -540·n by SwitchPanel, so 0, -540 and -1080.
    /// </summary>
    private int m_currMainIndex = 0;
    #endregion

    public UILabel m_GoldText;

    /// <summary>
    /// The three pages, indexed the same way as m_currMainIndex by ActiveMain1Panel to
    /// ActiveMain3Panel.
    /// </summary>
    public UIGamePanelBase[] main_panel;

    /// <summary>
    /// Child panels that ActiveMainChildPanel shows one at a time and OnActivePanel hides all
    /// together.
    /// </summary>
    public UIGamePanelBase[] PanelInMain;

    public GameObject[] mapButtons;
    public GameObject[] funcButtons;

    public GameObject btn_yanxindian;
    public GameObject btn_jiaochang;
    public GameObject btn_lianmeng;
    public GameObject btn_linyange;

    public GameObject tianBingPanel;
    public UISprite bg_lv;
    public UISprite bg_lv_2;
    public UILabel skill_name;
    public UILabel skill_effect;
    public UILabel up_effect;
    public UILabel consumeGold;
    public GameObject btn_qingshen;
    public GameObject btn_up;

    public GameObject mainView;
    public GameObject arrow_left;
    public GameObject arrow_right;

    public UISprite my_sex;
    public UILabel tbCount;

    public GameObject mk1;
    public GameObject mk2;

    /// <summary>
    /// Goods id of the first type-6 goods entry. ShowShouChongPanel captures it and
    /// GetShowChongAward sends it, so that panel must have been shown before the award is claimed.
    /// </summary>
    private int scID;

    public GameObject btn_shouChong;
    public GameObject scPanel;
    public UISprite[] m_icons;
    public GameObject btn_cz;
    public GameObject btn_lq;

    [HideInInspector]
    public int cul_level;
    /// <summary>
    /// Set by CloseMk; once true, the first guide mask is not shown again by this instance.
    /// </summary>
    private bool isClick = false;
    // Use this for initialization
    void Start()
    {

    }

    void Update()
    {
        // The right arrow shows while the target is right of -800 and the left arrow while it is
        // left of -300. Page 0 (x 0) shows only the right arrow, page 1 (-540) shows both, and
        // page 2 (-1080) shows only the left. This read relies on the SpringPanel that
        // OnActivePanel adds when one is missing.
        if (mainView.GetComponent<SpringPanel>().target.x > -800)
        {
            arrow_right.SetActive(true);
        }
        else
        {
            arrow_right.SetActive(false);
        }
        if (mainView.GetComponent<SpringPanel>().target.x < -300)
        {
            arrow_left.SetActive(true);
        }
        else
        {
            arrow_left.SetActive(false);
        }

        // Running SwitchPosition after the arrows keeps the index matched to the spring target, so
        // an arrow press after a drag steps from the page the view is heading to.
        SwitchPosition();
    }

    public override void Init()
    {
        mainManage.Instance = this;
        mainManage.MainPanel = this.gameObject;
        // Every child panel and page gets its Init here, so their own setup runs once this panel
        // is initialised.
        for (int i = 0; i < PanelInMain.Length; i++)
        {
            PanelInMain[i].Init();
        }
        for (int i = 0; i < main_panel.Length; i++)
        {
            main_panel[i].Init();
        }
    }

    public override void OnActivePanel()
    {
        for (int i = 0; i < PanelInMain.Length; i++)
        {
            PanelInMain[i].gameObject.SetActive(false);
        }
        SetMainInfo(m_GoldText);
        SetSexInfo(my_sex);
        tianBingPanel.SetActive(false);
        mk1.SetActive(false);
        mk2.SetActive(false);
        scPanel.SetActive(false);
        // The first guide mask appears only when UIManager.isFirst is set and CloseMk has not yet
        // run.
        if (!isClick && UIManager.Instance.isFirst)
        {
            mk1.SetActive(true);
        }
        // The component is added when missing because Update and SwitchPosition read its target
        // every frame.
        if (mainView.GetComponent<SpringPanel>() == null)
        {
            mainView.AddComponent<SpringPanel>();
        }
        btn_shouChong.SetActive(false);
        // The first-charge button shows when the reward is not marked as taken or when
        // total_czGold is still 0; otherwise it stays hidden.
        if (!UIManager.Instance.isGetSC || GameMain.GetInstance().mInfo.total_czGold == 0)
        {
            btn_shouChong.SetActive(true);
        }
    }

    /// <summary>
    /// Moves the guide from the first mask to the second; CloseMk ends the guide.
    /// </summary>
    public void ShowNext()
    {
        mk1.SetActive(false);
        mk2.SetActive(true);
    }

    public void CloseMk()
    {
        mk1.SetActive(false);
        mk2.SetActive(false);
        isClick = true;
    }

    public void ShowShouChongPanel()
    {
        scPanel.SetActive(true);
        // Uses the first type-6 goods entry: propId is a comma list of item ids, one per icon, so
        // it needs at least m_icons.Length entries. Each icon's GameObject is renamed to its item
        // id so ShowDetail can parse the id back from the name.
        List<Goods> gList = GameData.GetInstance().GetGoosListForType(6);
        string[] ids = gList[0].propId.Split(',');
        scID = gList[0].id;
        for (int i = 0; i < m_icons.Length; i++)
        {
            ItemInfo item = GameData.GetInstance().GetItemInfo(int.Parse(ids[i]));
            m_icons[i].spriteName = string.Empty + item.iconId;
            m_icons[i].gameObject.name = ids[i];
        }
        // With nothing charged yet the charge button shows; otherwise the claim button does.
        if (GameMain.GetInstance().mInfo.total_czGold == 0)
        {
            btn_cz.SetActive(true);
            btn_lq.SetActive(false);
        }
        else
        {
            btn_cz.SetActive(false);
            btn_lq.SetActive(true);
        }
    }

    public void ShowDetail(GameObject btn)
    {
        UIManager.Instance.ActiveItemDetailTip(int.Parse(btn.name));
    }

    public void ShowFinishShouChong()
    {
        List<Goods> gList = GameData.GetInstance().GetGoosListForType(6);
        string[] ids = gList[0].propId.Split(',');
        string[] nums = gList[0].propNum.Split(',');
        // Fills UIManager's shared str list with "name,count" entries for ActiveItemTip. A fixed
        // first entry has count 0, and then one entry is added per item id, paired by index with
        // propNum, so propNum needs at least as many entries as propId.
        if (UIManager.Instance.str == null)
        {
            UIManager.Instance.str = new List<string>();
        }
        UIManager.Instance.str.Clear();
        UIManager.Instance.str.Add("美人  小乔,0");
        for (int i = 0; i < ids.Length; i++)
        {
            ItemInfo item = GameData.GetInstance().GetItemInfo(int.Parse(ids[i]));
            UIManager.Instance.str.Add(item.name + "," + nums[i]);
        }
        UIManager.Instance.ActiveItemTip();
    }

    public void CloseShouChong()
    {
        btn_shouChong.SetActive(false);
        scPanel.SetActive(false);
    }

    public void GetShowChongAward()
    {
        ToServer.GetInstance().AskBuyGoods(scID);
    }
    public void ActiveMainChildPanel(GameObject mPanel)
    {
        for (int i = 0; i < PanelInMain.Length; i++)
        {
            PanelInMain[i].gameObject.SetActive(false);
        }
        // The panel is refreshed through OnActivePanel before it becomes visible, and the passed
        // object must carry a UIGamePanelBase.
        mPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
        mPanel.gameObject.SetActive(true);
    }

    public void SwitchUI_right()
    {
        // Clamps at page 2 and hides the right arrow there. For example, from index 2 the
        // increment gives 3, which is set back to 2, and the spring still targets -1080.
        m_currMainIndex++;
        if (m_currMainIndex >= 2)
        {
            m_currMainIndex = 2;
            arrow_right.SetActive(false);
        }
        arrow_left.SetActive(true);
        SwitchPanel();
    }

    public void SwitchPosition()
    {
        // Maps the spring target to a page: above -300 is 0, -300 to -800 is 1, below -800 is 2.
        // Exactly -300 or -800 leaves the index unchanged.
        int x = (int)mainView.GetComponent<SpringPanel>().target.x;
        if (x > -300)
        {
            m_currMainIndex = 0;
        }
        else if (x < -300 && x > -800)
        {
            m_currMainIndex = 1;
        }
        else if (x < -800)
        {
            m_currMainIndex = 2;
        }
    }
    public void SwitchPanel()
    {
        print(m_currMainIndex);
        // Any index outside 0 to 2 starts no spring.
        switch (m_currMainIndex)
        {

            case 0:
                SpringPanel.Begin(mainView, new Vector3(0, 0, 0), 540);
                break;
            case 1:
                SpringPanel.Begin(mainView, new Vector3(-540, 0, 0), 540);
                break;
            case 2:
                SpringPanel.Begin(mainView, new Vector3(-1080, 0, 0), 540);
                break;
        }
    }

    public void SwitchUI_left()
    {
        // Clamps at page 0 and hides the left arrow; the right arrow is shown because a page to
        // the right always exists from here.
        m_currMainIndex--;
        if (m_currMainIndex <= 0)
        {
            m_currMainIndex = 0;
            arrow_left.SetActive(false);
        }
        arrow_right.SetActive(true);
        SwitchPanel();
    }
    public void ActiveMain1Panel()
    {
        // Sets the index and shows the page, but moves the view only when a SpringPanel is already
        // attached; the same holds for the other two pages.
        m_currMainIndex = 0;
        main_panel[0].gameObject.SetActive(true);
        if (mainView.GetComponent<SpringPanel>() != null)
        {
            SpringPanel.Begin(mainView, new Vector3(0, 0, 0), 540);
        }
    }

    public void ActiveMain2Panel()
    {
        m_currMainIndex = 1;
        main_panel[1].gameObject.SetActive(true);
        if (mainView.GetComponent<SpringPanel>() != null)
        {
            SpringPanel.Begin(mainView, new Vector3(-540, 0, 0), 540);
        }
    }

    public void ActiveMain3Panel()
    {
        m_currMainIndex = 2;
        main_panel[2].gameObject.SetActive(true);
        if (mainView.GetComponent<SpringPanel>() != null)
        {
            SpringPanel.Begin(mainView, new Vector3(-1080, 0, 0), 540);
        }
    }

    public void ActiveShenjiPanel()
    {
        // Like the other Active...Panel methods, this refreshes the panel through OnActivePanel
        // and then activates it through its static reference.
        UIMainMenu_Shenji.shenjiPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
        UIMainMenu_Shenji.shenjiPanel.gameObject.SetActive(true);
    }

    public void ActiveXianGongPanel()
    {
        // When UIManager.isNextOpen is false, a message box is shown instead and the panel stays
        // closed.
        if (!UIManager.isNextOpen)
        {
            UIManager.Instance.ActiveMsgBox();
            GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("下版本开放");
            return;
        }
        UIMainMenu_XianGong.xiangongPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
        UIMainMenu_XianGong.xiangongPanel.gameObject.SetActive(true);
    }



    public void AskEmail()
    {
        ToServer.GetInstance().AskSysMsg();
    }

    public void ActiveMessagePanel()
    {
        UIMainMenu_Message.messagePanel.GetComponent<UIGamePanelBase>().OnActivePanel();
        UIMainMenu_Message.messagePanel.gameObject.SetActive(true);
    }

    public void ActiveHuoDongPanel()
    {
        UIMainMenu_HuoDong.huodongPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
        UIMainMenu_HuoDong.huodongPanel.SetActive(true);
    }

    public void ActiveTianBingPanel()
    {
        tianBingPanel.SetActive(true);
        SetTianBingInfo();
    }

    public void ActiveJinLuanDian()
    {
        UIManager.Instance.ActiveJinLuanDian();
    }

    public void AskZhenBaoGe()
    {
        // Clears UIManager.isClick before the ZhenBao data is requested from the server.
        UIManager.Instance.isClick = false;
        ToServer.GetInstance().AskZhenBaoInfo();
    }

    public void ActiveZhenBaoGe()
    {
        UIManager.Instance.ActiveZhenBaoGePanel();
    }

    public void ActiveHouGong()
    {
        UIManager.Instance.ActiveHouGongFang();
    }

    public void ActiveHanLinYuan()
    {
        UIManager.Instance.ActiveHanLinYuan();
    }

    public void ActiveShangShuFang()
    {
        UIManager.Instance.ActiveShangShuFang();
    }

    public void ActiveLongFengDian()
    {
        UIManager.Instance.ActiveLongFengDianPanel();
    }

    public void AskUnlockInfo(GameObject btn)
    {
        UIManager.Instance.AskUnlockInfo(btn);
    }

    public void ActiveQinAnDian()
    {
        UIManager.Instance.ActiveWangFuNeiYuanPanel();
    }

    public void ActiveNp()
    {
        UIManager.Instance.ActiveNationalPowerPanal();
    }

    public void ActiveYaoZuLaiXi()
    {
        UIManager.Instance.ActiveJSFBPanel();
    }

    public void ActiveZhenFuShiJie()
    {
        UIManager.Instance.AskLevelInfo();
    }

    public void ActiveChongZhi()
    {
        // The first-charge panel is closed before the charge panel opens over it.
        if (scPanel.activeSelf)
        {
            scPanel.SetActive(false);
        }
        UIManager.Instance.ActiveChongZhiPanel();
    }

    public void ActiveYouLi()
    {
        UIManager.Instance.AskMyTiLi();
    }

    public void AskCoutureInfo()
    {
        ToServer.GetInstance().AskFindCultureInfo();
    }

    public void ActiveCulturement()
    {
        UIManager.Instance.ActiveCultureMonument();
    }
    public void SetTianBingInfo()
    {
        // The level comes from m_shenxianLevel[1] and is capped at 25. The effect is 10% at level
        // 0 and 25 + 3·lv above it: lv 5 gives 40%, and lv 25 gives 100%.
        int lv = (int)GameMain.GetInstance().Me.m_shenxianLevel[1];
        print(lv);
        if (lv > 25)
        {
            lv = 25;
        }
        int eff = 10;
        if (lv >= 1)
        {
            eff = eff + 15 + lv*3;
        }
        skill s = GameData.GetInstance().GetSkillInfo(103);
        skill_name.text = s.name;
        print(eff.ToString() + "%");
        skill_effect.text = eff.ToString() + "%";
        // The level info is looked up with type 2 and the capped level.
        ShenXianInfo info = GameData.GetInstance().GetShenXianLevelInfo(2, lv);
        // Two-digit levels use one sprite per digit: lv 17 sets bg_lv to "1" and bg_lv_2 to "7".
        // Single-digit levels use bg_lv alone.
        if (lv >= 10)
        {
            int num = lv % 10;
            int zhu = lv / 10;
            bg_lv.spriteName = zhu.ToString();
            bg_lv_2.spriteName = num.ToString();
            bg_lv_2.gameObject.SetActive(true);
        }
        else
        {
            bg_lv.spriteName = lv.ToString();
            bg_lv_2.gameObject.SetActive(false);
        }
        up_effect.text = "(" + info.effect_toUp + ")";
        consumeGold.text = info.yuanbao.ToString();
        btn_qingshen.SetActive(false);
        btn_up.SetActive(true);
        // At level 0 the first button replaces the upgrade button.
        if (lv == 0)
        {
            btn_qingshen.SetActive(true);
            btn_up.SetActive(false);
        }
        tbCount.text = "天兵数量：" + GameMain.GetInstance().Me.m_tbCount;
    }

    public void AskUpTianBing()
    {
        ToServer.GetInstance().AskUpTB();
    }


    public void ActiveQiFuPanel()
    {
        UIMainMenu_QiFu.qifuPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
        UIMainMenu_QiFu.qifuPanel.SetActive(true);
    }

    public void ActiveQianDaoPanel()
    {
        UIMainMenu_QianDao.qiandaoPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
        UIMainMenu_QianDao.qiandaoPanel.SetActive(true);
    }

    public void ActiveStorePanel()
    {
        UIMainMenu_Store.storePanel.GetComponent<UIGamePanelBase>().OnActivePanel();
        UIMainMenu_Store.storePanel.SetActive(true);
    }

    public void ActiveJiaoLiuPanel()
    {
        UIMainMenu_JiaoLiu.jiaoliuPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
        UIMainMenu_JiaoLiu.jiaoliuPanel.SetActive(true);
    }

    public void ActiveSheZhiPanel()
    {
        UIMainMenu_SheZhi.shezhiPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
        UIMainMenu_SheZhi.shezhiPanel.SetActive(true);
    }

    public void SetMainInfo(UILabel mLabel)
    {
        mLabel.text = GameMain.GetInstance().Me.m_Gold.ToString();
    }

    public void SetSexInfo(UISprite mySex)
    {

        // m_sex 1 selects touxiang_nan, and any other value selects touxiang_nv.
        if (GameMain.GetInstance().Me.m_sex == 1)
        {
            mySex.spriteName = "touxiang_nan";
        }
        else
        {
            mySex.spriteName = "touxiang_nv";
        }
    }


    public void ClosePanel(GameObject btn)
    {
        UIManager.Instance.ClosePanel(btn);
    }
    private void CloseChidPanel(GameObject btn)
    {
        btn.SetActive(false);
    }
}
