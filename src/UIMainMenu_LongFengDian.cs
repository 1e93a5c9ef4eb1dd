/*
 * Runs the marriage hall screen, which switches between an unmarried-children tab and a
 * married-children tab, each handled by its own child panel. Init allocates the lists and
 * initializes the child panels. OnActivePanel must run after it: it requests fresh data from the
 * server, hides the popups and opens the unmarried tab. Update drives two countdowns: one
 * refreshes the matchmaking list when it expires, and one closes the marriage-result popup. Other
 * panels reach this one through the static Instance and lfdPanel. Server requests go through
 * ToServer, and many of them first check UIManager.Instance.isClick and show a loading message box
 * if it is false.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIMainMenu_LongFengDian : UIGamePanelBase {

    /// <summary>
    /// Set in Init, so it is null until this panel has been initialized.
    /// </summary>
    public static UIMainMenu_LongFengDian Instance;
    public static GameObject lfdPanel;
    public UIGamePanelBase yihunPanel;    //已婚子嗣界面
    public UIGamePanelBase weihunPanel;   //未婚子嗣界面
    public UIGamePanelBase tqInfoPanel;   //提亲界面
    public GameObject paixuPanel;
    public UILabel btn_px_1;
    public UILabel btn_px_2;
    public UILabel btn_px_3;
    public GameObject cktqPanel;
    public UILabel cur_gold;
    public GameObject tip_wu;
    public GameObject btn_allRefuse;
    public GameObject m_TqTemplate;
    public GameObject btn_weihun;
    public GameObject btn_yihun;
    public GameObject btn_paixu;
    public UiChooseLianYin choosePanel;
    public UILabel totalJiaCheng;
    public UILabel yhNum;
    public UILabel whNum;
    public GameObject btn_tiqin;
    public GameObject[] m_btns;
    public UIGamePanelBase m_huangziInfoPanel;

    public GameObject chaKanPanel;
    public UISprite m_head;
    public UISprite m_jw;
    public UILabel m_name;
    public UILabel m_ablity;
    public UILabel m_parentName;
    public UILabel m_gold;
    public UILabel m_sxConsume;
    public UILabel m_sxTime;

    public GameObject hqFinishPanel;
    public UILabel g_guoli;
    public UISprite o_head;
    public UISprite t_head;
    public UILabel item2_num;

    /// <summary>
    /// Template row for the matchmaking grid. ActiveXianQinPanel hides it, and UpdateXianQinList
    /// clones it.
    /// </summary>
    public GameObject m_template;
    /// <summary>
    /// Pool of matchmaking rows. They are reused across refreshes instead of being destroyed, so
    /// index i always shows m_xqInfo[i].
    /// </summary>
    private List<GameObject> m_objs;

    [HideInInspector]
    public int sxTime = 0;
    [HideInInspector]
    public int sxCount = 0;
    [HideInInspector]
    public int hzID = 0;
    /// <summary>
    /// Holds the fraction of a second not yet counted against sxTime.
    /// </summary>
    private float cont = 0f;

    [HideInInspector]
    public UiSlotXiangQin mTarget;             //玩家选中的相亲对象
    [HideInInspector]
    public UiSlotTiQinItem mtqTarget;          //玩家选中的提亲对象
    [HideInInspector]
    public List<HZMarryInfo> m_xqInfo;
    [HideInInspector]
    public bool isTiqin = false;
    private bool isShow;
    /// <summary>
    /// Price of the next manual refresh. ShowUpdateTip shows the value that ActiveXianQinPanel last
    /// set.
    /// </summary>
    private int consume = 1;

    private void Start () {
	}
	
	private void Update () {
        if (sxTime > 0) {
            // Subtracting 1 instead of resetting to zero keeps the leftover fraction. With 0.4 s
            // frames, cont goes 0.4, 0.8, 1.2, then drops to 0.2 and sxTime loses one second. At
            // most one second is taken per frame.
            cont += Time.deltaTime;
            if (cont >= 1) {
                cont--;
                sxTime--;
            }
            
            // Because the whole block runs only while sxTime > 0, reaching zero sends exactly one
            // request for new info for hzID. cont is cleared so the next countdown starts fresh.
            if (sxTime == 0) {
                cont = 0f;
                //Ask update info.
                ToServer.GetInstance().AskXiangQinInfo(hzID);
            } else{
                m_sxTime.text = GameMain.GetInstance().GetTimeStr(sxTime);
            }
            
        }

        if (isShow) {
            // Same whole-second counting as above, but it closes the marriage-result popup once
            // showTime reaches zero.
            cdtDown += Time.deltaTime;
            if (cdtDown >= 1) {
                cdtDown--;
                showTime--;
            }
            if (showTime == 0) {
                hqFinishPanel.SetActive(false);
                cdtDown = 0f;
                isShow = false;
            }
        }
    }

    public override void Init() {
        // The static references must be set before any other panel calls Instance or lfdPanel.
        Instance = this;
        lfdPanel = this.gameObject;
        //Add child panel initial.
        yihunPanel.Init();
        weihunPanel.Init();
        tqInfoPanel.Init();

        //Alloc the memory
        m_xqInfo = new List<HZMarryInfo>();
        m_objs = new List<GameObject>();
    }

    public override void OnActivePanel() {
        //Ask info from server. refresh the data
        ToServer.GetInstance().AskFeiziData(0);
        m_huangziInfoPanel.gameObject.SetActive(false);
        paixuPanel.SetActive(false);
        //search panel
        cktqPanel.SetActive(false);
        //Initial choose panel
        choosePanel.gameObject.SetActive(false);

        //xiangQinPanel
        chaKanPanel.SetActive(false);

        hqFinishPanel.SetActive(false);

        //Active weihun panel
        ActiveWeiHunPanel();
    }

    public void ShowHelpPanel() {
        UIManager.Instance.ShowHelpPanel(30);
    }

    public void ToShangShuFang() {
        // Destroys this panel before switching, so its static Instance still points at the
        // destroyed component.
        Destroy(gameObject);
        UIManager.Instance.ActiveShangShuFang();
    }

    //Active the weihun panel.
    public void ActiveWeiHunPanel() {
        chaKanPanel.SetActive(false);  
        // index 1 marks the unmarried tab. SetBottomInfo reads it to choose which bottom labels to
        // show.
        index = 1;
        btn_weihun.SetActive(true);
        btn_yihun.SetActive(true);
        btn_paixu.SetActive(false);
        yihunPanel.gameObject.SetActive(false);
        chaKanPanel.SetActive(false);
        cktqPanel.SetActive(false);
        weihunPanel.gameObject.SetActive(true);
        // Calling OnActivePanel lets the child panel reload its own content each time the tab is
        // shown.
        weihunPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
        //Selected button.
        SelectBtn(m_btns[0]);
    }

    /// <summary>
    /// Maps a rank value to an item id. Four rank values give 43, four others give 44, and every
    /// other value, including unknown ones, gives 45. The item's info is then looked up through
    /// GameData.
    /// </summary>
    public ItemInfo GetZhiDingProp(int juewei) {
        int id = 0;
        if(juewei == 15 || juewei == 16 || juewei == 22 || juewei == 23) {
            id = 43;
        }else if(juewei == 14 || juewei == 13 || juewei == 21 || juewei == 20){
            id = 44;
        }
        else {
            id = 45;
        }

        ItemInfo itemInfo = GameData.GetInstance().GetItemInfo(id);
        return itemInfo;
    }

    public void SelectBtn(GameObject btn) {
        // Each entry in m_btns must have children named Background1 and Background2. Find returns
        // null otherwise and the SetActive call throws. Every button is reset to the normal look,
        // and then only the given one shows the selected look.
        for (int i = 0; i < m_btns.Length; i++) {
            m_btns[i].transform.Find("Background2").gameObject.SetActive(false);
            m_btns[i].transform.Find("Background1").gameObject.SetActive(true);
        }
        btn.transform.Find("Background1").gameObject.SetActive(false);
        btn.transform.Find("Background2").gameObject.SetActive(true);
    }

    //Choose lianyin
    public void ActiveChoosePanel(int type, int itemID, int gold) {
        choosePanel.gameObject.SetActive(true);
        choosePanel.SetInfo(type, itemID, gold);
    }

    //Active the yihun panel.
    public void ActiveYiHunPanel() {
        // While isClick is false, the tab does not change and a loading message box is shown
        // instead.
        if(UIManager.Instance.isClick){
            // index 2 marks the married tab for SetBottomInfo.
            index = 2;
            btn_weihun.SetActive(true);
            btn_yihun.SetActive(true);
            btn_paixu.SetActive(true);
            tqInfoPanel.gameObject.SetActive(false);
            weihunPanel.gameObject.SetActive(false);
            yihunPanel.gameObject.SetActive(true);
            yihunPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
        SelectBtn(m_btns[1]);
        }
        else {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");
        }
    }

    //提亲玩家小秘书
    public void ShowInfoPanel() {
        //Search panel side-effect
        UILFD_WeiHunPanel.Instance.tqChoosePanel.SetActive(false);
        cktqPanel.SetActive(true);
        cur_gold.text = "" + GameMain.GetInstance().Me.m_Gold;
        //Initial template
        m_TqTemplate.SetActive(false);
        //Judge
        int count = 0;
        // Totals the marriageable partners for each child, adding one more for each child that has
        // any. The sum is only tested against zero, so the extra count does not change the result.
        for (int i = 0; i < GameMain.GetInstance().Me.m_huangziList.Count; i++) {
            List<HZMarryInfo> list = UILFD_InfoList.Instance.GetCanMarryHuangzi(GameMain.GetInstance().Me.m_huangziList[i]);
            count += list.Count;
            if(list.Count > 0) {
                count++;
            }
        }

        // With no candidates, the empty tip is shown, the refuse-all button is disabled and the
        // proposal list stays hidden.
        if (count == 0) {
            tip_wu.SetActive(true);
            btn_allRefuse.GetComponent<UIButton>().isEnabled = false;
            Instance.tqInfoPanel.gameObject.SetActive(false);
        }
        else {
            tip_wu.SetActive(false);
            btn_allRefuse.GetComponent<UIButton>().isEnabled = true;
            Instance.tqInfoPanel.gameObject.SetActive(true);
            Instance.tqInfoPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
        }
    }

    //Sent to server to ask all refuse (lianyin).
    public void AskAllRefuseTiQinInfo() {
        // Zero and an empty string are sent as the target arguments to mean refusing every pending
        // proposal at once.
        ToServer.GetInstance().AskRefuseLianYin(0, "", 0);
    }
    //Sent to server to ask quan tiqin list on left window.
    public void AskTiQinInfo() {
        ToServer.GetInstance().AskFindTiQinInfo();
    }
    //Sent to server to ask quan xiangqin list on left window.
    public void AskXiangQinInfo() {
        UILFD_WeiHunPanel.Instance.tqChoosePanel.SetActive(false);
        // Uses the target chosen on the unmarried panel, not hzID, which Update and the paid
        // refresh use.
        ToServer.GetInstance().AskXiangQinInfo(UILFD_WeiHunPanel.Instance.targetID);
    }

    public void ShowUpdateTip() {
        UIManager.Instance.ActiveMsgBox();

        // AskUpdateXiangQinInfo is passed as the confirm callback, so the server request is sent
        // only after the player confirms.
        FindObjectOfType<UIMsgTipBox>().SetDriectInfo("确定刷新列表吗？\n\n花费：" + consume + "元宝", AskUpdateXiangQinInfo);
    }

    //sent to server to ask update xiangqin list.
    public void AskUpdateXiangQinInfo(GameObject btn) {
        // Closes the confirmation box that called this method. It is found with FindObjectOfType,
        // so it assumes only one box is open.
        Destroy(FindObjectOfType<UIMsgTipBox>().gameObject);
        ToServer.GetInstance().AskUpdateXiangQinInfo(hzID);
    }

    public void ActiveXianQinPanel() {
        chaKanPanel.SetActive(true);
        m_template.SetActive(false);
        //Initial hz message.
        HuangZi hz = GameMain.GetInstance().Me.GetMyHuangZi(hzID);
        m_head.spriteName = "" + hz.sex + "_" + hz.head_id;
        m_jw.spriteName = "" + hz.juewei;
        m_name.text = hz.name;
        m_ablity.text = "综合能力：" + hz.GetHuangZiAbility();
        //Mother
        FeiZi mom = GameMain.GetInstance().Me.GetMyFeiZi(hz.motherId);
        m_parentName.text = "额娘：" + mom.name;
        //Gold
        m_gold.text = "" + GameMain.GetInstance().Me.m_Gold;
        //Time
        if (sxCount == 0) {
            consume = 1;
        }else if (sxCount == 1) {
            consume = 2;
        }else if(sxCount == 2) {
            consume = 4;
        }else if(sxCount > 2) {
            consume = 4 + (sxCount - 2) * 4;
        }
        m_sxConsume.text = "" + consume;
        //create Xiangqing list
        //update info.
        UpdateXianQinList();
    }

    //Update xiangqin list.
    public void UpdateXianQinList() {
        // Reuses pooled rows first. If there are more infos than rows, new rows are cloned from
        // m_template and named by their 1-based position. For example, 3 rows and 5 infos reuse 3
        // rows and add rows named 4 and 5. If there are more rows than infos, the extra rows are
        // hidden instead of destroyed.
        if (m_objs.Count <= m_xqInfo.Count) {
            for (int i = 0; i < m_objs.Count; i++) {
                m_objs[i].GetComponent<UiSlotXiangQin>().SetInfo(m_xqInfo[i]);
                m_objs[i].SetActive(true);
            }
            for (int i = m_objs.Count; i < m_xqInfo.Count; i++) {
                GameObject obj = UIManager.Instance.AddItem2Grid(m_template, true);
                obj.name = "" + (i + 1);
                obj.GetComponent<UiSlotXiangQin>().SetInfo(m_xqInfo[i]);
                m_objs.Add(obj);
            }
        }
        else {
            for (int i = 0; i < m_xqInfo.Count; i++) {
                m_objs[i].GetComponent<UiSlotXiangQin>().SetInfo(m_xqInfo[i]);
                m_objs[i].SetActive(true);
            }
            for (int i = m_xqInfo.Count; i < m_objs.Count; i++) {
                m_objs[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// isTiqin decides whether the result comes from the proposal flow (mtqTarget) or the
    /// matchmaking flow (mTarget). The chosen target's pId must match an entry, because
    /// GetHeQinInfo returns null if none does. Starting isShow begins the auto-close countdown in
    /// Update.
    /// </summary>
    public void ShowFinishPanel(int money) {
        isShow = true;
        hqFinishPanel.SetActive(true);
        HZMarryInfo info = GetHeQinInfo();
        //Get hz
        HuangZi hz = null;
        if (isTiqin) {
            hz = GameMain.GetInstance().Me.GetMyHuangZi(mtqTarget.mId);
        } else {
            hz = GameMain.GetInstance().Me.GetMyHuangZi(mTarget.mId);
        } 
        o_head.spriteName = "" + (hz.sex) + "_" + (hz.head_id);
        t_head.spriteName = "" + (info.temp.sex) + "_" + (info.temp.head_id);
        g_guoli.text = "综合国力 +" + info.temp.GetHuangZiAbility();
        item2_num.text = "+" + money;
    }

    /// <summary>
    /// Does a linear search by partner id in the list for the current flow: UILFD_InfoList's list
    /// for proposals, or m_xqInfo for matchmaking. It returns the first match, or null if there is
    /// none.
    /// </summary>
    private HZMarryInfo GetHeQinInfo() {
        if (isTiqin) {
            for (int i = 0; i < UILFD_InfoList.Instance.list.Count; i++) {
                if (mtqTarget.pId == UILFD_InfoList.Instance.list[i].temp.id) {
                    return UILFD_InfoList.Instance.list[i];
                }
            }
        }
        else {
            for (int i = 0; i < m_xqInfo.Count; i++) {
                if (mTarget.pId == m_xqInfo[i].temp.id) {
                    return m_xqInfo[i];
                }
            }
        }
        return null;
    }

    //Active self detail info panel.
    public void ActiveMyDetailInfoPanel(GameObject button) {
        m_huangziInfoPanel.gameObject.SetActive(true);
        //Select hz id
        int hzID = button.transform.parent.GetComponent<UiSlotCouple>().myHZid;
        // ps is set before SetDetailInfo so the detail panel has it when it fills itself in. Mode
        // 1 is used for the player's own child, and mode 2 in ActiveOtherDetailInfoPanel for the
        // partner.
        m_huangziInfoPanel.GetComponent<UIDetail_HuangZi>().ps = 30;
        m_huangziInfoPanel.GetComponent<UIDetail_HuangZi>().SetDetailInfo(hzID, 1);
    }

    //Active other detail info panel.
    public void ActiveOtherDetailInfoPanel(GameObject button) {
        m_huangziInfoPanel.gameObject.SetActive(true);
        //Select hz id
        int hzID = button.transform.parent.GetComponent<UiSlotCouple>().otherID;
        m_huangziInfoPanel.GetComponent<UIDetail_HuangZi>().ps = 30;
        m_huangziInfoPanel.GetComponent<UIDetail_HuangZi>().SetDetailInfo(hzID, 2);
    }

    //Active the paixu panel.
    public void ActivePaiXuPanel() {
        if (UIManager.Instance.isClick) {
            paixuPanel.SetActive(true);
        }
        else {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");
        }
    }

    private int index = 0;
    private int showTime = 5;
    private float cdtDown = 0f;
    public void SetBottomInfo() {
        // Any index other than 1 shows the married-tab labels. The total bonus is the sum of each
        // married partner's ability, so partners with 120 and 80 show 200.
        if (index == 1) {
            btn_tiqin.SetActive(true);
            whNum.gameObject.SetActive(true);
            whNum.text = "未婚子嗣数：" + GameMain.GetInstance().Me.m_huangziList.Count + "人";
            yhNum.gameObject.SetActive(false);
            totalJiaCheng.gameObject.SetActive(false);
        }
        else {
            btn_tiqin.SetActive(false);
            whNum.gameObject.SetActive(false);
            yhNum.text = "已婚子嗣数：" + GameMain.GetInstance().Me.m_hzMarryInfoList.Count + "人";
            int ja = 0;
            for (int i = 0; i < GameMain.GetInstance().Me.m_hzMarryInfoList.Count; i++) {
                ja += GameMain.GetInstance().Me.m_hzMarryInfoList[i].temp.GetHuangZiAbility();
            }
            totalJiaCheng.text = "和亲总加成：" + ja;
            yhNum.gameObject.SetActive(true);
            totalJiaCheng.gameObject.SetActive(true);
        }
    }

    //Refresh the panel 
    //1). By the marry's day.
    public void AskMarryTimeInfo() {
        // Each sort option clears the married grid's rows before asking for the sorted list, then
        // closes the sort popup.
        UIManager.Instance.ClearGirdItem(UILFD_YiHuanPanel.Instance.m_template);
        AskMarryInfo(1);
        paixuPanel.SetActive(false);
    }
    //2). By the couple's ability
    public void AskMarryJiaChengInfo() {
        UIManager.Instance.ClearGirdItem(UILFD_YiHuanPanel.Instance.m_template);
        AskMarryInfo(2);
        paixuPanel.SetActive(false);
    }
    //3). By the huangzi's juewei.
    public void AskMarryJueWeiInfo() {
        UIManager.Instance.ClearGirdItem(UILFD_YiHuanPanel.Instance.m_template);
        AskMarryInfo(3);
        paixuPanel.SetActive(false);
    }

    public void AskMarryInfo(int type) {
        // The chosen sort label turns red and the others white. Type 1 and type 2 highlight their
        // own label, and any other value highlights the third.
        if (UIManager.Instance.isClick) {
            if(type == 1) {
                btn_px_1.GetComponent<UILabel>().GetComponent<UIWidget>().color = new Color(1, 0f, 0f, 1f);
                btn_px_2.GetComponent<UILabel>().GetComponent<UIWidget>().color = new Color(1f, 1f, 1f, 1f);
                btn_px_3.GetComponent<UILabel>().GetComponent<UIWidget>().color = new Color(1f, 1f, 1f, 1f);
            }else if(type == 2) {
                btn_px_1.GetComponent<UILabel>().GetComponent<UIWidget>().color = new Color(1, 1f, 1f, 1f);
                btn_px_2.GetComponent<UILabel>().GetComponent<UIWidget>().color = new Color(1f, 0f, 0f, 1f);
                btn_px_3.GetComponent<UILabel>().GetComponent<UIWidget>().color = new Color(1f, 1f, 1f, 1f);
            }else {
                btn_px_1.GetComponent<UILabel>().GetComponent<UIWidget>().color = new Color(1f, 1f, 1f, 1f);
                btn_px_2.GetComponent<UILabel>().GetComponent<UIWidget>().color = new Color(1f, 1f, 1f, 1f);
                btn_px_3.GetComponent<UILabel>().GetComponent<UIWidget>().color = new Color(1f, 0f, 0f, 1f);
            }
            ToServer.GetInstance().AskHuangziMarryInfo(type, true);
        }
        else {     
            // After a timeout, both flags are reset so the next click can send again, and a
            // timeout message is shown. Otherwise the request is still pending and a loading
            // message is shown.
            if (UIManager.Instance.isTimeOut) {
                UIManager.Instance.isTimeOut = false;
                UIManager.Instance.isClick = true;
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("请求操时");
            }
            else {
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");
            }         
        }
    }

    //Leave from lfdPanel.
    public void Leave() {
        UIManager.Instance.ActiveMain2Panel();
        // Destroys the object stored in the static lfdPanel, which Init set to this panel's own
        // GameObject.
        Destroy(lfdPanel);
    }

    public void ClosePanel(GameObject btn) {
        UIManager.Instance.ClosePanel(btn);
    }
}
