/*
 * Detail panel for one consort chosen by id. SetDetailInfo fills in her stats, head, description
 * and three or four skills, lights the skill icons whose intimacy thresholds are met, and stores
 * targetID. Every later action reads the consort back by targetID through GetMyFeiZi. The panel
 * also hosts the sub-panels in m_panel, which are initialized alongside it and switched one at a
 * time by ActivePanel. It also runs a customization flow: first an agreement panel, then a custom
 * panel where the title can be renamed and two head icons replaced through the additively loaded
 * "photo" scene. Update copies the returned sprite into targetIcon once UIManager reports data.
 * All requests go out through ToServer.
 */
using UnityEngine;

public class UIDetail_FeiZi : UIGamePanelBase {

    public static UIDetail_FeiZi Instance;
    public static GameObject fzDetailPanel;
    public UILabel name_add_juewei;
    public UILabel detail;
    public UILabel maidNum;
    public UILabel meili;
    public UILabel ability;
    public UILabel power;
    public UILabel qinmidu;
    public UILabel skill_1;
    public UILabel skill_2;
    public UILabel skill_3;
    public UILabel skill_4;
    public UILabel limit_1;
    public UILabel limit_2;
    public UILabel limit_3;
    public UILabel limit_4;
    public UISprite icon_1;
    public UISprite icon_2;
    public UISprite icon_3;
    public UISprite icon_4;
    public UISprite bg_4;
    public UISprite m_head;

    /// <summary>
    /// Initialized in Init and all hidden on activation; ActivePanel shows exactly one of them.
    /// </summary>
    public UIGamePanelBase[] m_panel;
    

    //修改 封号 更换头像面板
    [HideInInspector]
    public int targetID = 0;//目标妃子
    /// <summary>
    /// Custom panel; the four msg_ pop-ups below open from its buttons and are all hidden when it
    /// opens.
    /// </summary>
    public GameObject zdyPanel;
    public GameObject msg_huifu;
    public GameObject msg_shangchuang;
    public GameObject msg_ming;
    public GameObject msg_photo;
    public UILabel zdy_feiwei;
    public UISprite zdy_icon_1;
    public UISprite zdy_icon_2;
    public UIInput m_input;
    /// <summary>
    /// Agreement checkbox; its value decides whether the custom panel may open.
    /// </summary>
    public UIToggle m_box = null;
    [HideInInspector]
    public UISprite targetIcon = null;
    [HideInInspector]
    public bool isUpadte = false;
    /// <summary>
    /// Keeps the accepted state, so reopening the agreement panel leaves the checkbox ticked.
    /// </summary>
    private bool isTongYi = false;
    public GameObject xyPanel;
    private int state = 0;


	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (isUpadte)
        {
            // The flag stays true until data arrives, so polling carries on across frames. Both
            // icon buttons are re-enabled on every polled frame, even before the sprite arrives.
            if (UIManager.Instance.isGetData)
            {
                targetIcon.atlas = UIManager.Instance.m_uiSprite.atlas;
                targetIcon.spriteName = UIManager.Instance.m_uiSprite.spriteName;
                isUpadte = false;
            }
            zdy_icon_1.GetComponent<UIButtonMessage>().enabled = true;
            zdy_icon_2.GetComponent<UIButtonMessage>().enabled = true;
        }
	}

    public override void Init()
    {
        Instance = this;
        fzDetailPanel = gameObject;
        for (int i = 0; i < m_panel.Length; i++)
        {
            // Sub-panels are initialized together with this one, so ActivePanel can switch between
            // them later.
            m_panel[i].Init();
        }
    }

    public override void OnActivePanel()
    {
        for (int i = 0; i < m_panel.Length; i++)
        {
            m_panel[i].gameObject.SetActive(false);
        }

        xyPanel.SetActive(false);
        zdyPanel.SetActive(false);
    }

    private void ActivePanel(GameObject mPanel)
    {
        for (int i = 0; i < m_panel.Length; i++)
        {
            m_panel[i].gameObject.SetActive(false);
        }
        // Called while the panel is still inactive, so its content refreshes before it appears;
        // mPanel must carry a UIGamePanelBase.
        mPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
        mPanel.gameObject.SetActive(true);
    }

    #region -----------------------修改封号的相关逻辑----------------------
  #region -----------打开修改界面逻辑-----------
    /// <summary>
    /// 激活指定义界面
    /// </summary>
    public void ActiveZhiDingYiPanel()
    {
        // Same as isTongYi = m_box.value.
        if (m_box.value)
        {
            isTongYi = true;
        }
        else
        {
            isTongYi = false;
        }
        print(m_box.value);
        if (isTongYi)
        {
            xyPanel.SetActive(false);
            zdyPanel.SetActive(true);

            msg_huifu.SetActive(false);
            msg_ming.SetActive(false);
            msg_photo.SetActive(false);
            msg_shangchuang.SetActive(false);

            // Looks the consort up by targetID, so SetDetailInfo must have set it first.
            FeiZi tempFeizi = GameMain.GetInstance().Me.GetMyFeiZi(targetID);
            Status tempStatus = GameData.GetInstance().GetFeiZiStatus(tempFeizi.feiwei);
            zdy_feiwei.text = "·"+tempStatus.statusName;

            SetZDYIconInfo();
        }
        else
        {
            // With the box unticked, a message box asks the player to read the agreement.
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("请阅读本协议");
        }
    }
    /// <summary>
    /// 协议面板
    /// </summary>
    public void ActiveXieYiPanel()
    {
        print(m_box.value);
        FeiZi tempFeizi = GameMain.GetInstance().Me.GetMyFeiZi(targetID);
        // "0,0" is the state AskHuiFuHead sends to restore the original head. Only then is the
        // agreement shown; otherwise the box is ticked and the custom panel opens directly.
        if (tempFeizi.headState.Equals("0,0"))
        {
            if (!isTongYi)
            {
                // Unticked unless the agreement was already accepted in this panel.
                m_box.value = false;
            }
            zdyPanel.SetActive(false);
            xyPanel.SetActive(true);
        }
        else
        {
            m_box.value = true;
            ActiveZhiDingYiPanel();
        }
    }

    /// <summary>
    /// 设置自定义图标信息
    /// </summary>
    public void SetZDYIconInfo()
    {
        FeiZi tempFeizi = GameMain.GetInstance().Me.GetMyFeiZi(targetID);
        // Two comma-separated values, one per icon: the first is passed with headId, the second
        // with headId + "-1".
        string [] headIdStateArray = tempFeizi.headState.Split(',');
        UIManager.Instance.GetFeiZiHeadName(tempFeizi.headId + "", int.Parse(headIdStateArray[0]));
        zdy_icon_1.atlas = UIManager.Instance.m_uiSprite.atlas;
        zdy_icon_1.spriteName = UIManager.Instance.m_uiSprite.spriteName;
        UIManager.Instance.GetFeiZiHeadName(tempFeizi.headId + "-1", int.Parse(headIdStateArray[1]));
        zdy_icon_2.atlas = UIManager.Instance.m_uiSprite.atlas;
        zdy_icon_2.spriteName = UIManager.Instance.m_uiSprite.spriteName;
    }
    #endregion
    #region -------------修改封号、图标的逻辑-------------
    /// <summary>
    /// 显示输入封号界面
    /// </summary>
    public void ShowMsg(GameObject btn)
    {
        // Dispatches on the button's GameObject name, so the scene names must match these strings.
        if (btn.name == "btn_queding")
        {
            FeiZi tempFeizi = GameMain.GetInstance().Me.GetMyFeiZi(targetID);
           // Empty input shows a message box instead of sending a request.
           if (!m_input.value.Equals(string.Empty))
           {
               // A power below 10000 opens the msg_ming pop-up rather than sending the rename.
               if (tempFeizi.power < 10000)
               {
                   ShowMsgShili();
               }
               else
               {
                   AskModifyFeiZiName();
               }
           }
           else
           {
               UIManager.Instance.ActiveMsgBox();
               FindObjectOfType<UIMsgTipBox>().SetInfo("请输入封号");
           }
        }
        else if (btn.name == "btn_shangchuan")
        {
            msg_shangchuang.SetActive(true);
        }
        else if (btn.name == "btn_huifu")
        {
            msg_huifu.SetActive(true);
        }
    }
    public void ShowMsgShili()
    {
        msg_ming.SetActive(true);
    }
    /// <summary>
    /// 显示选择头像方式的界面
    /// </summary>
    public void ShowMsgPhoto(GameObject btn)
    {

        msg_photo.SetActive(false);
        // Remembers which of the two icons was clicked; Update writes the new sprite there.
        targetIcon = btn.GetComponent<UISprite>();
        //屏蔽按钮
        zdy_icon_1.GetComponent<UIButtonMessage>().enabled = false;
        zdy_icon_2.GetComponent<UIButtonMessage>().enabled = false;
        // The "photo" scene is added on top of the current one. isUpadte is not set here; AskPhoto
        // and AskLocal set it.
        Application.LoadLevelAdditive("photo");
    }

    /// <summary>
    /// 请求修改封号
    /// </summary>
    public void AskModifyFeiZiName()
    {

        ToServer.GetInstance().AskQuMingForFeizi(m_input.GetComponent<UIInput>().value, targetID);
        // The input is cleared right after the request, before any reply.
        m_input.GetComponent<UIInput>().value = string.Empty;
    }

    /// <summary>
    /// 请求拍摄
    /// </summary>
    public void AskPhoto()
    {
        msg_photo.SetActive(false);
        Application.LoadLevelAdditive("photo");
        isUpadte = true;
    }

    /// <summary>
    /// 请求去相册取出
    /// </summary>
    public void AskLocal()
    {
        msg_photo.SetActive(false);
        Application.LoadLevelAdditive("photo");
        isUpadte = true;
    }
    /// <summary>
    /// 请求恢复为初始图标
    /// </summary>
    public void AskHuiFuHead()
    {
        FeiZi tempFeizi = GameMain.GetInstance().Me.GetMyFeiZi(targetID);
        FeiZiAbility tempFzAbility = GameData.GetInstance().GetFeiZiAbility(tempFeizi.TagID);
        // Restores the head by sending the ability's default headId with state "0,0".
        ToServer.GetInstance().AskUpdateFeiziHead(targetID, tempFzAbility.headId + "", "0,0");
    }
    /// <summary>
    /// 请求设置自定义图标
    /// </summary>
    public void AskUpdateHead()
    {
        FeiZi tempFeizi = GameMain.GetInstance().Me.GetMyFeiZi(targetID);
        string state = string.Empty;
        // Each flag is "0" while its icon still shows the current head and "1" once replaced. For
        // example, replacing only icon 1 gives "1,0". Icon 1's sprite is sent as the new head.
        if (zdy_icon_1.spriteName == tempFeizi.headId)
        {
            state = "0";
        }
        else
        {
            state = "1";
        }
        if (zdy_icon_2.spriteName == tempFeizi.headId + "-1")
        {
            state += ",0";
        }
        else
        {
            state += ",1";
        }
        ToServer.GetInstance().AskUpdateFeiziHead(targetID, zdy_icon_1.spriteName, state);

    }
    #endregion         
    #endregion
    
    /// <summary>
    /// 激活纳沙界面
    /// </summary>
    public void ActiveNaShaPanel()
    {
        ActivePanel(UINaShaPanel.nashaPanel);
    }
    /// <summary>
    /// /激活赏赐界面
    /// </summary>
    public void ActiveShangCiPanel()
    {
        ActivePanel(UIShangCiPanel.shangciPanel);
    }
    /// <summary>
    /// 关闭当前面板
    /// </summary>
    /// <param name="btn"></param>
    public void ClosePanel(GameObject btn)
    {
        // Closing is delegated to UIManager with the clicked button.
        UIManager.Instance.ClosePanel(btn);
    }
    /// <summary>
    /// 设置详情信息
    /// </summary>
    public void SetDetailInfo(int feiziId)
    {
        // All four skill icons are dimmed first; the threshold pass below brightens the unlocked
        // ones.
        icon_1.alpha = 0.5f;
        icon_2.alpha = 0.5f;
        icon_3.alpha = 0.5f;
        icon_4.alpha = 0.5f;
        xyPanel.SetActive(false);
        zdyPanel.SetActive(false);

        // Stored before the search, so later actions use this id even if no consort matches.
        targetID = feiziId;
        for (int i = 0; i < GameMain.GetInstance().Me.m_feiziList.Count;i++ )
        {
            if (feiziId == GameMain.GetInstance().Me.m_feiziList[i].id)
            {
                FeiZi targetFeizi = GameMain.GetInstance().Me.m_feiziList[i];
                Status targetStatus = GameData.GetInstance().GetFeiZiStatus(targetFeizi.feiwei);

                name_add_juewei.text = targetFeizi.name + "·" + targetStatus.statusName;
                maidNum.text = targetFeizi.GetMaidTotalNum() + "";
                meili.text = targetFeizi.meili+"";
                ability.text = targetFeizi.ability + "";
                power.text = targetFeizi.power + "";
                qinmidu.text = targetFeizi.qinmidu + "";
                string []headIdStateArray = targetFeizi.headState.Split(',');
                UIManager.Instance.GetFeiZiHeadName(targetFeizi.headId + "", int.Parse(headIdStateArray[0]));
                m_head.atlas = UIManager.Instance.m_uiSprite.atlas;
                m_head.spriteName = UIManager.Instance.m_uiSprite.spriteName;
                FeiZiAbility targetFzAbility = GameData.GetInstance().GetFeiZiAbility(targetFeizi.TagID);

                detail.text = targetFzAbility.detail;
                skill skill1 = GameData.GetInstance().GetSkillInfo(targetFzAbility.skill1);
                skill skill2 = GameData.GetInstance().GetSkillInfo(targetFzAbility.skill2);
                skill skill3 = GameData.GetInstance().GetSkillInfo(targetFzAbility.skill3);
                skill_1.text = skill1.name + "   " + skill1.effect;
                skill_2.text = skill2.name + "   " + skill2.effect;
                skill_3.text = skill3.name + "   " + skill3.effect;
               
                // Comma-separated intimacy thresholds, one per skill. The first three are always
                // read; the fourth only when skill4 is nonzero.
                string []limitArray = targetFzAbility.unlockValue.Split(',');
                limit_1.text = limitArray[0];
                limit_2.text = limitArray[1];
                limit_3.text = limitArray[2];
                // skill4 of 0 means there is no fourth skill, so its whole row is hidden.
                if (targetFzAbility.skill4 != 0)
                {
                    skill skill4 = GameData.GetInstance().GetSkillInfo(targetFzAbility.skill4);
                    skill_4.text = skill4.name + "   " + skill4.effect;
                    limit_4.text = limitArray[3];
                    skill_4.gameObject.SetActive(true);
                    bg_4.gameObject.SetActive(true);
                    icon_4.gameObject.SetActive(true);
                    limit_4.gameObject.SetActive(true);
                }
                else
                {
                    skill_4.gameObject.SetActive(false);
                    bg_4.gameObject.SetActive(false);
                    icon_4.gameObject.SetActive(false);
                    limit_4.gameObject.SetActive(false);
                }


                int num = 0;
                // Scans from the highest threshold down; the first one met sets num to the number
                // of unlocked skills. For example, thresholds 10,50,100,200 with intimacy 60: 200
                // and 100 fail, 50 at index 1 passes, and num becomes 2, so icons 1 and 2 light
                // up. If no threshold is met, the loop ends at -1 and no icon lights.
                for (num = limitArray.Length-1; num >= 0;num-- )
                {
                    if (targetFeizi.qinmidu >= int.Parse(limitArray[num]))
                    {
                        ++num;
                        break;
                    }
                }
                if (num == 4)
                {
                    icon_1.alpha = 1;
                    icon_2.alpha = 1;
                    icon_3.alpha = 1;
                    icon_4.alpha = 1;
                }
                else if (num == 3)
                {
                    icon_1.alpha = 1;
                    icon_2.alpha = 1;
                    icon_3.alpha = 1;
                }
                else if (num == 2)
                {
                    icon_1.alpha = 1;
                    icon_2.alpha = 1;
                }
                else if (num == 1)
                {
                    icon_1.alpha = 1;
                }
                // Only the first consort with this id is shown.
                break;
            }
        }
    }
}
