/*
 * Runs an envoy visit on one panel. It first shows an opening screen that either offers to summon
 * the waiting envoy or shows the envoy leaving. From there it moves through a debate challenge, a
 * result screen that closes on a timer, and sometimes a round where the player picks one of six
 * reward cards. Button clicks send requests through ToServer, and later screens open through
 * public methods such as ActiveDuiZhan, ShowResult and ShowdanMu. State is shared with
 * UIYXD_MainPanel.Instance: curSJ is the current envoy and m_wailaishijie is the queue, and both
 * ways of ending a visit remove the envoy from that queue and clear isZhaoJian. Update runs two
 * timers, one that closes the result screen and one that asks for the next envoy once the reward
 * cards are shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIYXD_LunZhanPanel : UIGamePanelBase
{
    /// <summary>
    /// Set in Init, so it stays null until Init has run.
    /// </summary>
    public static UIYXD_LunZhanPanel Instance;
    public static GameObject yxd_lunzhanPanel;

    public GameObject mainPanel;
    public GameObject btn_zhaojian;

    public GameObject lunzPanel;
    public GameObject hejuPanel;
    public GameObject xianguanPanel;
    public UILabel ewai_type;
    public UILabel ewai_num;
    public GameObject resultPanel;
    [HideInInspector]
    public int resultType;
    public GameObject m_danmu;
    public UILabel dmContext;

    public UIGamePanelBase zhenrongPanel;
    public UIGamePanelBase yanqingPanel;
    public UIGamePanelBase duizhanPanel;

    /// <summary>
    /// The player's minister used against the current envoy. OnActivePanel looks it up from the
    /// envoy's dachenid when it is null. AskEndZj, ShowLianSheng and the reveal timer in Update set
    /// it back to null, so the next visit looks it up again.
    /// </summary>
    [HideInInspector]
    public DaChenInfo m_chenzi;
    /// <summary>
    /// ShowResult shows the win banner only when this is 0; CloseResultPanel resets it to -1.
    /// </summary>
    [HideInInspector]
    public int winner;

    public UILabel type;
    public UISprite bgResult;

    public UILabel yanyu;
    public GameObject btn;
    public UILabel typeName;
    public UISprite head1;
    public UISprite head2;

    public GameObject liansPanel;
    public GameObject[] m_aItem;

    /// <summary>
    /// Whole seconds the result screen stays up; with 5 it closes once showTime reaches 6.
    /// </summary>
    int startTime = 5;
	int duizhanTime = 10;
    /// <summary>
    /// Whole seconds counted on the result screen; cdown1 holds the part below one second.
    /// </summary>
    int showTime;
    int tempTime;
    /// <summary>
    /// True only while the reward cards can be picked; GetLiansInfo sets it and ShowdanMu clears
    /// it.
    /// </summary>
    bool isDo;
    /// <summary>
    /// Set by OpenAward to start the two-second wait in Update.
    /// </summary>
    bool isShow;
    bool isShowResult;
    bool isStartDZ;

    /// <summary>
    /// Which result screen is open: 1 for hejuPanel, 2 for resultPanel. CloseResultPanel branches
    /// on it.
    /// </summary>
    int index;
    float cdown1;
    float cdown2;

    /// <summary>
    /// The six reward offers of the current pick round, in card order; card m_aItem[i] shows
    /// m_award[i].
    /// </summary>
    List<PairData> m_award;
    /// <summary>
    /// Comma-separated values read by ShowResult: field 0 goes to the growth-point label, field 1
    /// to txt_renqi and field 2 to txt_waijiaodian. It needs at least three fields.
    /// </summary>
    [HideInInspector]
    public string resultInfo;

	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {

        // Result-screen timer. cdown1 collects frame time and each full second moves into
        // showTime; subtracting 1 keeps the remainder, so long or short frames do not drift. With
        // startTime 5, CloseResultPanel runs about six seconds after ShowResult.
        if(isShowResult)
        {
            cdown1 += Time.deltaTime;
            if (cdown1 > 1)
            {
                showTime += 1;
                --cdown1;
            }

            if (showTime > startTime)
            {
                showTime = 0;
                cdown1 = 0;
                CloseResultPanel();
            }
        }

        // Reveal timer: two seconds after OpenAward turns every card face up, it asks for the next
        // envoy and clears the minister.
        if(isShow)
        {
            cdown2 += Time.deltaTime;

            if (cdown2 >= 2)
            {
                isShow = false;
                cdown2 = 0;
                AskShiJie();
                m_chenzi = null;
            }

        }
	}

    /// <summary>
    /// Must run before the panel is used. It publishes the static handles, initialises the three
    /// sub-panels and creates m_award, which GetLiansInfo later clears and fills.
    /// </summary>
    public override void Init()
    {
        Instance = this;
        yxd_lunzhanPanel =  this.gameObject;
        duizhanPanel.Init();

        yanqingPanel.Init();
        zhenrongPanel.Init();

        m_award = new List<PairData>();
    }

    /// <summary>
    /// Hides every secondary screen, then picks the opening screen from UIYXD_MainPanel state. A
    /// summoned envoy who is leaving gets ShowZhaoJian(2), a summoned envoy who stays gets the
    /// debate challenge, and an envoy not yet summoned gets ShowZhaoJian(1). curSJ.sj must be set,
    /// because both the minister lookup and SetBaseInfo read its dachenid.
    /// </summary>
    public override void OnActivePanel()
    {
        xianguanPanel.SetActive(false);
        hejuPanel.SetActive(false);
        resultPanel.SetActive(false);

        zhenrongPanel.gameObject.SetActive(false);
        yanqingPanel.gameObject.SetActive(false);
        
        liansPanel.SetActive(false);
        if (m_chenzi == null)
        {
            print(UIYXD_MainPanel.Instance.curSJ.sj.dachenid);
            m_chenzi = GameMain.GetInstance().Me.GetMyChenZi(UIYXD_MainPanel.Instance.curSJ.sj.dachenid);
        }

        if(UIYXD_MainPanel.Instance.isZhaoJian)
        {
            if (UIYXD_MainPanel.Instance.curSJ.isLeave)
            {
                ShowZhaoJian(2);
            }
            else
            {
                ShowLunZhan();
            }
        }
        else
        {
            ShowZhaoJian(1);
        }
    }
    //1 被动          2主动
    public void ShowZhaoJian(int type)
    {
        // Shows the opening screen with the summon button row and hides the debate and battle
        // views. SetBaseInfo then wires the button to AskZhaoJian for type 1 or AskEndZj for type
        // 2.
        mainPanel.SetActive(true);
        lunzPanel.SetActive(false);

        duizhanPanel.gameObject.SetActive(false);

        btn_zhaojian.SetActive(true);
        SetBaseInfo(type);
    }

    /// <summary>
    /// Builds the challenge line from curSJ.type, where 1 to 4 choose the debate kind and any other
    /// value leaves that part blank. It then reuses the type 1 cover text.
    /// </summary>
    public void ShowLunZhan()
    {
        mainPanel.SetActive(true);
        lunzPanel.SetActive(true);

        duizhanPanel.gameObject.SetActive(false);

        btn_zhaojian.SetActive(false);

        string txt = string.Empty;
        if (UIYXD_MainPanel.Instance.curSJ.type == 1)
            txt = "商业论战";
        else if (UIYXD_MainPanel.Instance.curSJ.type == 2)
            txt = "农业论战";
        else if (UIYXD_MainPanel.Instance.curSJ.type == 3)
            txt = "政治论战";
        else if (UIYXD_MainPanel.Instance.curSJ.type == 4)
            txt = "军事论战";

        type.text = "君主" + UIYXD_MainPanel.Instance.curSJ.zhuren + "请求跟你进行" + txt;

        SetBaseInfo(1);
    }
    //设置封面信息
    public void SetBaseInfo(int type)
    {
        // Fills the portrait, speaker name, speech and the button's label and click handler.
        // Assigning onClick replaces the earlier handler, so the summon and leave actions are
        // never attached together. A type other than 1 or 2 changes nothing.
        if (type == 1)
        {
            string zhuren = UIYXD_MainPanel.Instance.curSJ.zhuren;

            DaChen mDc = GameData.GetInstance().GetDaChenInfo(false, UIYXD_MainPanel.Instance.curSJ.sj.dachenid);
            yanyu.text = "启禀皇上，邻国" + zhuren + "派遣" + mDc.name + "前来挑衅了";
            head1.gameObject.SetActive(true);
            head2.gameObject.SetActive(false);
            typeName.text = "宫女总管";
            btn.transform.Find("Label").GetComponent<UILabel>().text = "召      见";
            UIEventListener.Get(btn).onClick = AskZhaoJian;
        }
        else if (type == 2)
        {
            DaChen mDc = GameData.GetInstance().GetDaChenInfo(false, UIYXD_MainPanel.Instance.curSJ.sj.dachenid);
            head1.gameObject.SetActive(false);
            head2.gameObject.SetActive(true);
            head2.spriteName = "" + mDc.headId;
            typeName.text = mDc.name;
            yanyu.text = "未曾想到贵国如此无礼，怠慢本使者，吾定当向诸国宣传，毁汝声誉！";

            btn.transform.Find("Label").GetComponent<UILabel>().text = "离      开";
            UIEventListener.Get(btn).onClick = AskEndZj;
        }
    }
    //结束拜访
    public void AskEndZj(GameObject btn)
    {
        // The queue search must run before curSJ.sj is cleared, because it matches on that value;
        // only the first match is removed. After that the method resets jxCount, the minister and
        // the summon flag, returns to the main screen and tells the server the visit has ended.
        for (int i = 0; i < UIYXD_MainPanel.Instance.m_wailaishijie.Count; i++)
        {
            if (UIYXD_MainPanel.Instance.curSJ.sj == UIYXD_MainPanel.Instance.m_wailaishijie[i].sj)
            {
                UIYXD_MainPanel.Instance.m_wailaishijie.RemoveAt(i);
                UIYXD_MainPanel.Instance.curSJ.sj = null;
                UIYXD_MainPanel.Instance.curSJ.zhuren = string.Empty;
                break;
            }
        }

        GameMain.GetInstance().mInfo.jxCount = 0;
        m_chenzi = null;
        UIYXD_MainPanel.Instance.isZhaoJian = false;
        UIMainMenu_YangXinDian.Instance.ActiveMainPanel();
        ToServer.GetInstance().AskEndZJ();
    }

    //关闭结果面板
    public void CloseResultPanel()
    {
        // Runs from the result timer. After hejuPanel (index 1) it only asks for the next envoy.
        // Otherwise, a positive first m_shenxianLevel entry opens the bonus panel showing twice
        // that level (level 3 shows +6), and a zero or negative entry goes straight to
        // ShowLianSheng. winner is reset to -1 on every path.
        cdown1 = 0;
        showTime = 0;
        isShowResult = false;
        if (index == 1)
            hejuPanel.SetActive(false);
        else if (index == 2)
            resultPanel.SetActive(false);
        if (index == 1)
        {
            AskShiJie();
        }
        else
        {
            ewai_type.gameObject.SetActive(false);
            int num = (int)GameMain.GetInstance().Me.m_shenxianLevel[0];
            if (num > 0)
            {
                xianguanPanel.SetActive(true);
                string txt = string.Empty;
                if (UIYXD_MainPanel.Instance.curSJ.type == 1)
                    txt = "商业成长点";
                else if (UIYXD_MainPanel.Instance.curSJ.type == 2)
                    txt = "农业成长点";
                if (UIYXD_MainPanel.Instance.curSJ.type == 3)
                    txt = "政治成长点";
                if (UIYXD_MainPanel.Instance.curSJ.type == 4)
                    txt = "军事成长点";

                ewai_type.text = txt + "额外";
                ewai_num.text = "+" + num * 2;
                ewai_type.gameObject.SetActive(true);
            }
            else
            {
                ShowLianSheng();
            }

        }

        winner = -1;
    }
    //显示连升
    public void ShowLianSheng()
    {
        // Reads the minister's current win streak. A positive multiple of three (3, 6, 9 and so
        // on) opens the reward pick; any other count, zero included, asks for the next envoy and
        // clears the minister. m_chenzi must still be set here.
        DaChenInfo bean = GameMain.GetInstance().Me.GetMyChenZi(m_chenzi.dachenid);
        //12 3 6 9
        if (bean.yxd_curWinCount > 0 && bean.yxd_curWinCount % 3 == 0)
        {
            GetLiansInfo();
        }
        else
        {
            AskShiJie();
            m_chenzi = null;
        }
    }

    //获取连升数据
    public void GetLiansInfo()
    {
        // Opens the pick round. m_award must be cleared first because ExtractLianShenAward reads
        // the awards drawn so far to balance the two kinds, and six awards are then drawn. Each
        // card is named after its index so AskChouJiang can map a click back to m_award, its label
        // is filled, and its face stays hidden behind bg. m_aItem must hold no more than six
        // cards.
        isDo = true;
        liansPanel.SetActive(true);
        m_danmu.SetActive(false);
        m_award.Clear();
        for (int i = 0; i < 6; i++)
        {
            PairData info = ExtractLianShenAward();
            m_award.Add(info);
        }

        for (int i = 0; i < m_aItem.Length; i++)
        {
            m_aItem[i].name = "" + i;
            string txt = string.Empty;
            // m_First values 1 to 5 choose the label; the amount is added after two line breaks.
            if(m_award[i].m_First == 1)
            {
                txt = "功勋";
            }else if(m_award[i].m_First == 2)
            {
                txt = "商业成长点";
            }
            else if (m_award[i].m_First == 3)
            {
                txt = "农业成长点";
            }
            else if (m_award[i].m_First == 4)
            {
                txt = "政治成长点";
            }
            else if (m_award[i].m_First == 5)
            {
                txt = "军事成长点";
            }
            txt = txt + "\n\n+" + m_award[i].m_Second;
            m_aItem[i].transform.Find("icon").transform.Find("Label").GetComponent<UILabel>().text = txt;

            m_aItem[i].transform.Find("icon").gameObject.SetActive(false);
            m_aItem[i].transform.Find("bg").gameObject.SetActive(true);
        }

    }

    /// <summary>
    /// Clears isDo so no more cards can be picked, shows the message text, then turns every card
    /// face up. OpenAward also starts the two-second timer in Update.
    /// </summary>
    public void ShowdanMu(string str)
    {
        isDo = false;
        m_danmu.SetActive(true);
        dmContext.text = str;

        OpenAward();
    }

    /// <summary>
    /// Shows every card's face and sets isShow, which Update uses to ask for the next envoy two
    /// seconds later.
    /// </summary>
    public void OpenAward()
    {
        isShow = true;
        for (int i = 0; i < m_aItem.Length; i++)
        {
            m_aItem[i].transform.Find("icon").gameObject.SetActive(true);
            m_aItem[i].transform.Find("bg").gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Acts only while isDo is true. It turns the clicked card face up, using the card's name as
    /// its index into m_award, and sends that award's kind and amount with the minister's id. isDo
    /// is not cleared here; picking ends when ShowdanMu runs.
    /// </summary>
    public void AskChouJiang(GameObject btn)
    {
        if (isDo)
        {
            int index = int.Parse(btn.name);
            btn.transform.Find("icon").gameObject.SetActive(true);
            btn.transform.Find("bg").gameObject.SetActive(false);
            ToServer.GetInstance().AskChouJiang(m_chenzi.dachenid, m_award[index].m_First, m_award[index].m_Second, 12);
        }
    }
    //抽取事件
    private PairData ExtractLianShenAward()
    {
        // Random.Range with ints excludes the upper bound, so the first draw is kind 1 or 2. It
        // counts the awards already drawn of that kind (type 1 for kind 1, types 2 to 5 for kind
        // 2) and switches to the other kind once that count is three. As a result, the six draws
        // in GetLiansInfo always give three type 1 awards and three of types 2 to 5. Example: with
        // types 1, 3, 1, 1 already drawn and a draw of 1, the count is 3, so this award comes from
        // kind 2.
        PairData bean = new PairData();
        int ran = UnityEngine.Random.Range(1, 3);
        int i1 = ran;
        int[] nums1 = { 20, 40, 60, 80,120 };
        int[] nums2 = { 10, 30,50, 80,100 };
        int numDef = 0;
        for (int i = 0; i < m_award.Count; i++)
        {
            if (ran == 1)
            {
                if (m_award[i].m_First == ran)
                {
                    numDef += 1;
                }
            }
            else
            {
                if (m_award[i].m_First != 1)
                {
                    numDef += 1;
                }
            }
        }

        if (numDef == 3)
        {
            if (ran == 1)
                i1 = 2;
            else
                i1 = 1;
        }
        bean.m_First = i1;
        // Kind 1 takes its amount from nums1. Kind 2 picks a type from 2 to 5 and takes its amount
        // from nums2.
        if (i1 == 1)
        {
            int index = UnityEngine.Random.Range(0, nums1.Length);
            bean.m_Second = nums1[index];
        }
        else
        {
            ran = UnityEngine.Random.Range(2, 6);
            int index = UnityEngine.Random.Range(0, nums2.Length);
            bean.m_First = ran;
            bean.m_Second = nums2[index];
        }
        return bean;
    }

    public void AskShiJie()
    {
        ToServer.GetInstance().AskExtractShiJie();
    }

    //显示出结果
    public void ShowResult(int result)
    {
        // Shows the outcome and ends the visit. resultInfo must already hold at least three
        // comma-separated fields. Setting isShowResult starts the Update timer that calls
        // CloseResultPanel, and index records which panel that method should close. The envoy is
        // then removed from the queue and the summon state cleared, as in AskEndZj.
        string[] str = resultInfo.Split(',');
        duizhanPanel.gameObject.SetActive(false);
        mainPanel.SetActive(false);
        isShowResult = true;

        if (result == 1)
        {
            index = 1;
            lunzPanel.SetActive(false);
            hejuPanel.SetActive(true);

            string txt = string.Empty;
            // Types 1 to 4 choose the growth-point label; any other type leaves it empty.
            if (UIYXD_MainPanel.Instance.curSJ.type == 1)
                txt = "商业成长点";
            else if (UIYXD_MainPanel.Instance.curSJ.type == 2)
                txt = "农业成长点";
            if (UIYXD_MainPanel.Instance.curSJ.type == 3)
                txt = "政治成长点";
            if (UIYXD_MainPanel.Instance.curSJ.type == 4)
                txt = "军事成长点";

            hejuPanel.transform.Find("lbl_chengzhangdian").GetComponent<UILabel>().text = txt;
            hejuPanel.transform.Find("txt_chengzhangdian").GetComponent<UILabel>().text = "+" + str[0];
            hejuPanel.transform.Find("txt_waijiaodian").GetComponent<UILabel>().text = "+" + str[2];
            hejuPanel.transform.Find("txt_renqi").GetComponent<UILabel>().text = "+" + str[1];
        }
        else if (result == 2)
        {
            index = 2;
            resultPanel.SetActive(true);
            if (winner == 0)
            {
                bgResult.spriteName = "text_shengli";
            }
            else
            {
                bgResult.spriteName = "text_shibai";
            }

            string txt = string.Empty;
            if (UIYXD_MainPanel.Instance.curSJ.type == 1)
                txt = "商业成长点";
            else if (UIYXD_MainPanel.Instance.curSJ.type == 2)
                txt = "农业成长点";
            if (UIYXD_MainPanel.Instance.curSJ.type == 3)
                txt = "政治成长点";
            if (UIYXD_MainPanel.Instance.curSJ.type == 4)
                txt = "军事成长点";

            resultPanel.transform.Find("lbl_chengzhangdian").GetComponent<UILabel>().text = txt;
            resultPanel.transform.Find("txt_chengzhangdian").GetComponent<UILabel>().text = "+" + str[0];
            // On this screen the third field can be negative. int.Parse needs an integer, and only
            // non-negative values get a plus sign: "5" shows +5 and "-5" stays -5.
            if (int.Parse(str[2]) >= 0)
            {
                resultPanel.transform.Find("txt_waijiaodian").GetComponent<UILabel>().text = "+" + str[2];

            }
            else
            {
                resultPanel.transform.Find("txt_waijiaodian").GetComponent<UILabel>().text = str[2];
            }
            resultPanel.transform.Find("txt_renqi").GetComponent<UILabel>().text = "+" + str[1];
        }

        for (int i = 0; i < UIYXD_MainPanel.Instance.m_wailaishijie.Count; i++)
        {
            if (UIYXD_MainPanel.Instance.curSJ.sj == UIYXD_MainPanel.Instance.m_wailaishijie[i].sj)
            {
                UIYXD_MainPanel.Instance.m_wailaishijie.RemoveAt(i);
                UIYXD_MainPanel.Instance.curSJ.sj = null;
                UIYXD_MainPanel.Instance.curSJ.zhuren = string.Empty;
                break;
            }
        }

        GameMain.GetInstance().mInfo.jxCount = 0;
        UIYXD_MainPanel.Instance.isZhaoJian = false;
    }

    /// <summary>
    /// Click handler set by SetBaseInfo(1); sends the envoy's ruler and minister id. curSJ.sj must
    /// not be null.
    /// </summary>
    public void AskZhaoJian(GameObject btn)
    {
        ToServer.GetInstance().AskZhaoJianShiJie(UIYXD_MainPanel.Instance.curSJ.zhuren,UIYXD_MainPanel.Instance.curSJ.sj.dachenid);
    }

    #region 论战，验清，甄容界面接口
    /// <summary>
    /// The sub-panel's OnActivePanel runs before it is made visible; the main and zhenrong views
    /// are hidden.
    /// </summary>
    public void ActiveYanQingPanel()
    {
        yanqingPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
        yanqingPanel.gameObject.SetActive(true);

        mainPanel.SetActive(false);
        zhenrongPanel.gameObject.SetActive(false);
    }

    /// <summary>
    /// Unlike ActiveYanQingPanel, this leaves mainPanel as it is.
    /// </summary>
    public void ActiveZhenRongPanel()
    {
        zhenrongPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
        zhenrongPanel.gameObject.SetActive(true);

        yanqingPanel.gameObject.SetActive(false);
    }

    /// <summary>
    /// ps is set on the battle view before its OnActivePanel call, so that call sees the value.
    /// </summary>
    public void ActiveDuiZhan()
    {
        mainPanel.SetActive(true);
        lunzPanel.SetActive(false);
        btn_zhaojian.SetActive(false);
        duizhanPanel.GetComponent<UIYXD_LZ_DuiZhan>().ps = 12;
        duizhanPanel.gameObject.SetActive(true);
        duizhanPanel.OnActivePanel();
        isStartDZ = true;
    }
	//请求对战
    public void AskDuiZhan()
    {
        // Needs both m_chenzi and curSJ.sj to be set.
        ToServer.GetInstance().AskLunZhan(m_chenzi.dachenid, UIYXD_MainPanel.Instance.curSJ.zhuren, UIYXD_MainPanel.Instance.curSJ.sj.dachenid,12);
    }
	//继续论战
    public void AskZaiYi()
    {
        // Hides this panel and returns to the main screen, where ShowTouXiang shows the envoy's
        // portrait again only if isZhaoJian is still true.
        yxd_lunzhanPanel.SetActive(false);
        UIMainMenu_YangXinDian.Instance.ActiveMainPanel();
        UIYXD_MainPanel.Instance.ShowTouXiang();
    }
    #endregion
}
