/*
 * Drives the palace-affairs screen. It builds the hall buttons from the expansion count, switches
 * child panels, runs the palace-fight event, opens the reward panel and offers hall expansion.
 * Init initializes every child panel, so their static handles exist before any switch. Choosing a
 * hall asks the server for that hall's consort. isCanDo and isHaveGongDou are never set in this
 * class; ActiveWeiRenPanel only reads them to choose between starting the fight and opening
 * delegation. The fight runs from the start screen, after 2 seconds to the choices, then through
 * ActiveGongDouResult to the result, and after 2 more seconds back to the main panel, timed by
 * flags polled in Update.
 */
using UnityEngine;

public class UIHG_JiaoTaiDianPanel : UIGamePanelBase {

    public static UIHG_JiaoTaiDianPanel instance;
    public static GameObject jiaotaidianPanel;

    public GameObject kuojianPanel;

    /// <summary>
    /// Child panels that ActiveChildPanel switches between; all of them are hidden before the
    /// chosen one is shown.
    /// </summary>
    public UIGamePanelBase[] m_Panels;

    public UIGamePanelBase chayuePanel;

    [HideInInspector]
    public bool isCanDo = false;
    [HideInInspector]
    public bool isHaveGongDou;
    [HideInInspector]
    public GongDouInfo mGongDou;
    /// <summary>
    /// Hall buttons. ShowBtn sets slots 1 and 2 to a side hall or to the expansion button, and
    /// selectButton tells the buttons apart by the sprite on each one's tweenTarget.
    /// </summary>
    public GameObject[] m_btns;
    //宫斗事件相关界面对象
    public GameObject gdPanel;
    public GameObject gdStart;
    public GameObject gdResult;

    public UISprite fzHead;
    public UISprite maidHead;
    public UISprite s_fz1Head;
    public UISprite s_fz2Head;
    public GameObject tip_ec;
    public GameObject tip_yw;
    public GameObject danmu;

    public GameObject gdChoose;
    public UILabel lab_event;
    public UILabel lab_vs;
    public GameObject twoChoosePanel;
    public UILabel t_choose_a;
    public UILabel t_choose_b;

    public GameObject threeChoosePanel;
    public UILabel r_choose_a;
    public UILabel r_choose_b;
    public UILabel r_choose_c;
    /// <summary>
    /// Wine cost shown and checked for the third fight choice; it is set only when a type 2 event
    /// is shown.
    /// </summary>
    private int propNum;

    /// <summary>
    /// isShowGd with cnt, and isShowGdResult with cntDwn, are one-shot two-second timers polled in
    /// Update.
    /// </summary>
    private bool isShowGd;
    private float cnt;
    private bool isShowGdResult;
    private float cntDwn;


    #region --------Obj事件-------
    void Start()
    {

    }

	void Update()
	{
		// After the fight start screen has shown for 2 seconds, the choices open. The counter is
		// reset so the next event also waits the full 2 seconds.
		if (isShowGd) {
			cnt += Time.deltaTime;
			if (cnt >= 2f) {
				isShowGd = false;
				cnt = 0f;
				ActiveGongDouChoosePanel ();
			}
		}
        // After the result has shown for 2 seconds, the main panel returns, and ActiveMainPanel
        // plays the panel's audio again.
        if (isShowGdResult)
        {
            cntDwn += Time.deltaTime;
            if (cntDwn >= 2f)
            {
                isShowGdResult = false;
                cntDwn = 0f;
                ActiveMainPanel();
            }

        }
	}
    #endregion

    #region --------UI逻辑-------

    public override void Init()
    {
        instance = this;
        jiaotaidianPanel = gameObject;

        mGongDou = new GongDouInfo();

        // Child Init must run here, because other methods reach the children through static
        // handles such as UIHG_JTD_MainPanel.jtdMainPanel, which those Init methods set.
        for (int i = 0; i < m_Panels.Length; i++)
        {
            m_Panels[i].Init();
        }
        chayuePanel.Init();
    }

    public override void OnActivePanel()
    {
        // ShowBtn runs first so the side-button sprites are current before selectButton matches on
        // sprite names; the screen then opens on the first button.
        ShowBtn();
        selectButton(m_btns[0]);
        CloseKuoJianPanel();

        gdPanel.SetActive(false);
        chayuePanel.gameObject.SetActive(false);
    }

    public void ShowHelpPanel()
    {
        UIManager.Instance.ShowHelpPanel(14);
    }
    //根据心跳包 显示 正殿 左侧殿 右侧殿 按钮
    public void ShowBtn()
    {
        // The first '|' field of m_kuojianInfo is the expansion count. With 0, button 1 offers
        // expansion and button 2 is hidden. With 1, button 1 is the left hall and button 2 offers
        // expansion. Any other value gives the left and right halls. Both the tweenTarget sprite
        // and normalSprite are set, so the NGUI button does not fall back to an old sprite when it
        // returns to its normal state.
        string[] infos = GameMain.GetInstance().Me.m_kuojianInfo.Split('|');
        int kk = int.Parse(infos[0]);
        Debug.Log(kk);
        if (kk == 0)
        {
            m_btns[1].GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName = "btn_kuojian_1";
            m_btns[1].GetComponent<UIButton>().normalSprite = "btn_kuojian_1";
            m_btns[2].SetActive(false);
        }
        else if (kk == 1)
        {
            m_btns[1].GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName = "btn_zuocedian_2";
            m_btns[1].GetComponent<UIButton>().normalSprite = "btn_zuocedian_2";
            m_btns[2].GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName = "btn_kuojian_1";
            m_btns[2].GetComponent<UIButton>().normalSprite = "btn_kuojian_1";
            m_btns[2].SetActive(true);
        }
        else
        {
            m_btns[1].GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName = "btn_zuocedian_2";
            m_btns[1].GetComponent<UIButton>().normalSprite = "btn_zuocedian_2";
            m_btns[2].GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName = "btn_youcedian_2";
            m_btns[2].GetComponent<UIButton>().normalSprite = "btn_youcedian_2";
            m_btns[2].SetActive(true);
        }
    }


    //激活子模块
    private void ActiveChildPanel(GameObject mPanel)
    {
        // Hides every child and the fight overlay, then calls OnActivePanel before activating, so
        // the content is filled before the panel is visible.
        for (int i = 0; i < m_Panels.Length; i++)
        {
            m_Panels[i].gameObject.SetActive(false);
        }
        gdPanel.SetActive(false);
        mPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
        mPanel.SetActive(true);
    }

    public void ActiveMainPanel()
    {
        // Plays the audio source that ActiveWeiRenPanel pauses when a fight starts.
        GetComponent<AudioSource>().Play();
        ActiveChildPanel(UIHG_JTD_MainPanel.jtdMainPanel);
    }

    public void ActiveWeiRenPanel()
    {
        // A pending fight takes precedence over delegation. The start screen is shown, and
        // isShowGd starts the two-second timer in Update.
        if (isHaveGongDou)
        {
            GetComponent<AudioSource>().Pause();
            gdPanel.SetActive(true);
            gdStart.SetActive(true);
            gdChoose.SetActive(false);
            gdResult.SetActive(false);
            //scale
            gdStart.transform.localScale = Vector3.zero;
            isShowGd = true;
        }
        else
        {
            // When tasks are left, delegation opens only if isCanDo is set; otherwise a message
            // box explains. When no tasks are left, a "done" message is shown.
            if (UIHG_JTD_MainPanel.instance.taskCount > 0)
            {
                if (!isCanDo)
                {
                    UIManager.Instance.ActiveMsgBox();
                    FindObjectOfType<UIMsgTipBox>().SetInfo("没有可委任的妃子");
                    return;
                }
                ActiveChildPanel(UIHG_JTD_WeiRenPanel.jtdWeiRenPanel);
            }
            else
            {
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("宫务已处理完毕");
            }
        }
    }
    //显示宫斗选择对象
    public void ActiveGongDouChoosePanel()
    {
        // Hides the main panel's gnObj and box; UIHG_JTD_MainPanel.OnActivePanel turns them back
        // on.
        UIHG_JTD_MainPanel.instance.gnObj.SetActive(false);
        UIHG_JTD_MainPanel.instance.box.SetActive(false);
        gdStart.SetActive(false);
        gdChoose.SetActive(true);
        gdResult.SetActive(false);

        lab_event.text = GetGongDouEvent();

        FeiZi oneFZ = GameMain.GetInstance().Me.GetMyFeiZi(mGongDou.fzOne);
        FeiZi twoFZ = GameMain.GetInstance().Me.GetMyFeiZi(mGongDou.fzTwo);
        lab_vs.text = oneFZ.name + " VS " + twoFZ.name;
        // Type 1 offers two choices, each raising one consort's power by 25. Type 2 offers two
        // maid choices plus a third one paid with wine. A maidType of 1 to 3 picks the rarity
        // label, and any other value leaves it empty. Other types leave both choice panels as they
        // were.
        if (mGongDou.type == 1)
        {
            twoChoosePanel.SetActive(true);
            threeChoosePanel.SetActive(false);
            t_choose_a.text = oneFZ.name + "势力+25";
            t_choose_b.text = twoFZ.name + "势力+25";
        }
        else if (mGongDou.type == 2)
        {
            twoChoosePanel.SetActive(false);
            threeChoosePanel.SetActive(true);
            propNum = 2;
            string typeName = string.Empty;
            if (mGongDou.maidType == 1)
                typeName = "百里挑一";
            else if (mGongDou.maidType == 2)
                typeName = "千里挑一";
            else if (mGongDou.maidType == 3)
                typeName = "万里挑一";
            r_choose_a.text = "(" + oneFZ.name + "宫女：" + typeName + ")";
            r_choose_b.text = "(" + twoFZ.name + "宫女：" + typeName + ")";
            r_choose_c.text = "（消耗合欢酒*" + propNum + "）";
        }

        
    }

    /// <summary>
    /// Picks the event text by type (1 or 2) and eventId (1 to 3); any other pair returns an empty
    /// string.
    /// </summary>
    private string GetGongDouEvent()
    {
        string str = string.Empty;
        if (mGongDou.type == 1)
        {
            if (mGongDou.eventId == 1)
            {
                str = "    皇上，外邦进贡蓝宝石一颗，不知皇上是要把它赏给哪位美人？";
            }
            else if (mGongDou.eventId == 2)
            {
                str = "    皇上，外邦进贡琉璃境一面，不知皇上是要把它赏给哪位美人？";
            }
            else if (mGongDou.eventId == 3)
            {
                str = "    皇上，外邦进贡极品胭脂一盒，不知皇上是要把它赏给哪位美人？";
            }
        }
        else if (mGongDou.type == 2)
        {
            if (mGongDou.eventId == 1)
            {
                str = "    皇上，近日有乱党潜入宫中，臣妾从宫女得到消息，怀疑该乱党潜匿于这位姐姐宫中，请皇上早做定夺。";
            }
            else if (mGongDou.eventId == 2)
            {
                str = "    皇上，臣妾听闻宫内流言中伤太后，怀疑是这位妹妹所为，请皇上定夺。";
            }
            else if (mGongDou.eventId == 3)
            {
                str = "    皇上，臣妾听闻宫内藏有前朝皇帝灵位，怀疑是这位妹妹所为，请皇上定夺。";
            }
        }
        return str;
    }

    public void ChooseA()
    {
        // Choices A and B send the chosen consort's id, while ConfirmC sends 0.
        // ActiveGongDouResult treats that 0 as the case that shows both consorts.
        ToServer.GetInstance().AskDealGongDouEvent(mGongDou.type, mGongDou.fzOne, mGongDou.maidType);
    }
    public void ChooseB()
    {
        ToServer.GetInstance().AskDealGongDouEvent(mGongDou.type, mGongDou.fzTwo, mGongDou.maidType);
    }
    public void ChooseC()
    {
        // The count of prop 46 is compared with propNum. Both prompts confirm through ConfirmC,
        // and the shortfall prompt quotes 18 in its wording.
        int num = GameMain.GetInstance().Me.GetNumOfProp(46);
        UIManager.Instance.ActiveMsgBox();
		if(num>=propNum){
			FindObjectOfType<UIMsgTipBox>().SetDriectInfo("需消耗合欢酒*"+propNum,ConfirmC);
		}else{
			FindObjectOfType<UIMsgTipBox>().SetDriectInfo("合欢酒数量不足！\n\n是否花费"+18+"元宝化解宫斗？",ConfirmC);
		}
    }
    public void ConfirmC(GameObject btn)
    {
		ToServer.GetInstance().AskDealGongDouEvent(mGongDou.type, 0, mGongDou.maidType);
    }
    //显示宫斗结果
    public void ActiveGongDouResult(int fzID)
    {
        // Starts the two-second timer back to the main panel. Type 1 shows the chosen consort's
        // head as headId+"-2". Type 2 with a nonzero id shows the maid image "xuanxiu"+maidType,
        // and type 2 with 0 shows both consorts' heads.
        isShowGdResult = true;
        gdResult.SetActive(true);
        if (mGongDou.type == 1)
        {
            s_fz1Head.gameObject.SetActive(false);
            s_fz2Head.gameObject.SetActive(false);
            maidHead.gameObject.SetActive(false);
            fzHead.gameObject.SetActive(true);
            tip_ec.gameObject.SetActive(true);
            tip_yw.gameObject.SetActive(false);
            danmu.SetActive(false);
            FeiZi fz = GameMain.GetInstance().Me.GetMyFeiZi(fzID);
            fzHead.spriteName = fz.headId + "-2";
        }
        else if (mGongDou.type == 2)
        {
            if (fzID != 0)
            {
                s_fz1Head.gameObject.SetActive(false);
                s_fz2Head.gameObject.SetActive(false);
                maidHead.gameObject.SetActive(true);
                fzHead.gameObject.SetActive(false);
                tip_ec.gameObject.SetActive(false);
                tip_yw.gameObject.SetActive(true);
                danmu.SetActive(true);
                maidHead.spriteName = "xuanxiu" + mGongDou.maidType;
            }
            else
            {
                s_fz1Head.gameObject.SetActive(true);
                s_fz2Head.gameObject.SetActive(true);
                tip_ec.gameObject.SetActive(true);
                maidHead.gameObject.SetActive(false);
                fzHead.gameObject.SetActive(false);
                tip_yw.gameObject.SetActive(false);
                danmu.SetActive(false);
                FeiZi fz1 = GameMain.GetInstance().Me.GetMyFeiZi(mGongDou.fzOne);
                FeiZi fz2 = GameMain.GetInstance().Me.GetMyFeiZi(mGongDou.fzTwo);
                s_fz1Head.spriteName = fz1.headId + "-2";
                s_fz2Head.spriteName = fz2.headId + "-2";
            }
        }
    }

    public void ActiveZhiXingPanel()
    {
        ActiveChildPanel(UIHG_JTD_ZhiXingPanel.zhixingPanel);
    }

    public void AskWeiRen()
    {
        // The consort comes from the delegation panel's slot, and the task from the execution
        // panel's entry at the same index. The server gets the slot numbered from 1.
        int index = UIHG_JTD_WeiRenPanel.instance.index;
        int key = UIHG_JTD_WeiRenPanel.instance.feiziID[index];
        int taskId = UIHG_JTD_ZhiXingPanel.instance.m_data[index].taskId;
        ToServer.GetInstance().AskAcceptFeiZiTask(key, taskId, index + 1);
    }

    public void ActiveChaYuePanel()
    {
        // OnActivePanel runs before activation and before UpdateList. leijiValue is zeroed before
        // the list is built and displayed after it, so the label shows whatever value the build
        // leaves.
        chayuePanel.OnActivePanel();
        chayuePanel.gameObject.SetActive(true);
        int index = UIHG_JTD_WeiRenPanel.instance.index;
        int key = UIHG_JTD_WeiRenPanel.instance.feiziID[index];
        int taskId = UIHG_JTD_WeiRenPanel.instance.taskID[index];

        UIHG_JTD_ChaYue.Instance.leijiValue = 0;
        UIHG_JTD_ChaYue.Instance.UpdateList(key, taskId);
        UIHG_JTD_ChaYue.Instance.SetLeijiValue();

    }

    public void ShowKuoJianPanel()
    {
        string[] kuojian = GameMain.GetInstance().Me.m_kuojianInfo.Split('|');
        int num = int.Parse(kuojian[0]);
        // The cost grows by 200 per expansion: with 0 done it costs 200, with 1 done it costs 400.
        int kieConsume = (num + 1) * 200;
        kuojianPanel.SetActive(true);
        // The child named "txt_tip" must exist, since Find would return null and GetComponent on
        // it would throw.
        kuojianPanel.transform.Find("txt_tip").GetComponent<UILabel>().text = "花费" + kieConsume + "元宝扩建";
    }

    public void CloseKuoJianPanel()
    {
        kuojianPanel.SetActive(false);
    }

    public void selectButton(GameObject button)
    {
        string[] kuojian = GameMain.GetInstance().Me.m_kuojianInfo.Split('|');
        int num = int.Parse(kuojian[0]);
        //扩建按钮
        Debug.Log(button.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName);
        // The expansion button only opens the cost prompt and returns, so the highlight and the
        // hall index stay as they were.
        if (button.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName == "btn_kuojian_1")
        {
            ShowKuoJianPanel();
            return;
        }


        // Each hall sets the main panel's index to 0, 1 or 2 and asks the server for hall 1, 2 or
        // 3. The other hall buttons are switched to Background1, and the clicked button to
        // Background2. For the main hall, buttons 1 to num are reset: none when num is 0, both
        // side buttons when num is 2.
        if (button.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName == "btn_zhengdian_1")
        {
            UIHG_JTD_MainPanel.instance.index = 0;
            ToServer.GetInstance().AskChooseFeiZi(1);
            for (int i = 1; i < num + 1; i++)
            {
                m_btns[i].transform.Find("Background2").gameObject.SetActive(false);
                m_btns[i].transform.Find("Background1").gameObject.SetActive(true);
            }
        }
        else if (button.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName == "btn_zuocedian_2")
        {
            UIHG_JTD_MainPanel.instance.index = 1;
            ToServer.GetInstance().AskChooseFeiZi(2);
            m_btns[0].transform.Find("Background2").gameObject.SetActive(false);
            m_btns[0].transform.Find("Background1").gameObject.SetActive(true);
            if (num == 2)
            {
                m_btns[2].transform.Find("Background2").gameObject.SetActive(false);
                m_btns[2].transform.Find("Background1").gameObject.SetActive(true);
            }
        }
        else if (button.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName == "btn_youcedian_2")
        {
            UIHG_JTD_MainPanel.instance.index = 2;
            ToServer.GetInstance().AskChooseFeiZi(3);
            m_btns[0].transform.Find("Background2").gameObject.SetActive(false);
            m_btns[0].transform.Find("Background1").gameObject.SetActive(true);

            m_btns[1].transform.Find("Background2").gameObject.SetActive(false);
            m_btns[1].transform.Find("Background1").gameObject.SetActive(true);

        }
        // This runs for every sprite except the expansion one. An unmatched sprite name still gets
        // the highlight, but no server request is sent.
        button.transform.Find("Background2").gameObject.SetActive(true);
        button.transform.Find("Background1").gameObject.SetActive(false);
    }
    public void AskKuoJian()
    {
        // The cost prompt closes right after sending; the buttons are not rebuilt here.
        ToServer.GetInstance().AskKuoJian(1, 0);
        CloseKuoJianPanel();
    }
    #endregion
}
