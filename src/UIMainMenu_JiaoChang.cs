/*
 * Drives the JiaoChang screen's sub-panels, its countdowns and its chain of server requests. Init
 * must run first: it registers the static Instance and JCPanel, creates every list and initialises
 * the child panels. Server replies fill public fields such as playerDc, lssxInfo, m_curBloods,
 * result and waitTime, then call methods such as SetJCInfo, ActiveResult or ShowdanMu. Update
 * turns the timers into follow-up calls. ActiveResult arms a 5-second timer that leads to
 * ResultLater. That leads either to the every-third-win award flow or to the next AskJCChuShi /
 * AskUpdateJCDaChen / AskFinishChuShi request.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIMainMenu_JiaoChang : UIGamePanelBase
{
    public static UIMainMenu_JiaoChang Instance;
    public static GameObject JCPanel;
    public GameObject jcmianPanel;
    public GameObject lfxxPanel;
    public GameObject gzrmPanel;
    public GameObject jiaochangPanel;
    public GameObject zhunzouPanel;

    //排行榜
    public GameObject bangdanPanel;
    public GameObject m_template;
    public UILabel my_zhi;
    public UILabel my_pm;
    /// <summary>
    /// Pool of row objects cloned from m_template by UpdateList; rows are reused and hidden, never
    /// destroyed.
    /// </summary>
    private List<GameObject> m_objToInfo;


    //封官榜
    public UIGamePanelBase fengguanPanel;

    //冠威榜
    public UIGamePanelBase guanweiPanel;

    //访贤信息
    public UIGamePanelBase fangsouInfoPanel;

    //筹人
    public UIGamePanelBase chourenPanel;

    public GameObject tip;


    public GameObject linshiPanel;
    //游戏内 临时属性数值
    public UILabel l_gold;//铜钱
    public UILabel l_hz;//好感
    public UILabel l_attack;
    public UILabel l_skill;
    public UISlider l_bloods;
    public UILabel p_bloods;

    public GameObject m_templateLS;
    /// <summary>
    /// Pool of rows cloned from m_templateLS by UpdateItemList.
    /// </summary>
    private List<GameObject> m_lsObjs;

    public GameObject liansPanel;//连胜属性

    /// <summary>
    /// Award slots for the win-streak pick; GetLiansInfo indexes them against six generated awards,
    /// so there must be no more than six.
    /// </summary>
    public GameObject[] m_aItem;

    public GameObject moreInfoPanel;
    public GameObject m_ggTemplate;
    /// <summary>
    /// Pool of rows cloned from m_ggTemplate by ActiveMorePanel, one per ggInfo entry.
    /// </summary>
    private List<GameObject> m_ggObjs;
    [HideInInspector] public List<string> ggInfo;
    /// <summary>
    /// Id of the player's own chenzi; 0 means none is selected, which ActiveJCMainPanel and
    /// ActiveZhunZouPanel check for.
    /// </summary>
    [HideInInspector] public int m_chenziId;
    /// <summary>
    /// Only 1, 2 and 3 set a status text in ActiveJCMainPanel; any value above 0 shows lab_chushi.
    /// </summary>
    [HideInInspector] public int m_chenziState;

    public GameObject lab_chushi;

    public UISprite head;
    public UILabel last_name;
    public UILabel last_event;
    /// <summary>
    /// True only between GetLiansInfo and ShowdanMu; AskChouJiang ignores clicks while it is false.
    /// </summary>
    bool isDo = false;

    [HideInInspector]
    public string lastEvent;

    public UISlider m_xuot;
    public UILabel myName;
    public UILabel player_Name;
    public UILabel player_dcNum;
    public UISprite[] dc_info;

    public UISprite my_dc_head;
    public UILabel my_dc_name;
    public UILabel my_dc_blood;
    public UILabel my_dc_zizhi;
    public UILabel my_dc_attack;
    public UILabel my_dc_skill;

    public GameObject tip_winCount;
    public UILabel t_win;

    [HideInInspector] public int curValue;

    [HideInInspector]
    public string playerName;
    [HideInInspector]
    public string playerDcCount;

    [HideInInspector]
    public int playerFenshu;

    [HideInInspector]
    public int m_curBloods;

    [HideInInspector]
    public bool isBuy;

    [HideInInspector]
    public List<DaChenInfo> playerDc;


    [HideInInspector]
    public int result;
    [HideInInspector]
    public int curDcNum;
    [HideInInspector]
    public int curMyDcBlood;

    public UIGamePanelBase duizhanPanel;

    List<PairData> m_award;


    public UISprite dc_head;
    public UILabel dc_name;

    public GameObject lab_tip;
    public UILabel lab_time;
    [HideInInspector]
    public int waitTime;
    private float contDown = 0.0f;

    [HideInInspector] public List<jiaoChaoInfo> m_list;

    /// <summary>
    /// Comma-separated list of at least three integers: element 0 is shown as the attack percent,
    /// element 2 as the skill percent, and all three are summed to test whether anything was
    /// bought.
    /// </summary>
    [HideInInspector] public string lssxInfo;

    public GameObject resultPanel;

    [HideInInspector]
    public int resultType;

    public GameObject m_danmu;
    public UILabel dmContext;

    /// <summary>
    /// Whole seconds until ResultLater runs; set to 5 by ActiveResult.
    /// </summary>
    int resultTime = 0;

    float reCnt = 0.0f;

    int showTime = 0;

    float cont = 0.0f;
    /// <summary>
    /// Set by OpenAward; two seconds later Update hides liansPanel and moves on.
    /// </summary>
    [HideInInspector]
    public bool isShow = false;

    [HideInInspector]
    public int targetDcID;

    /// <summary>
    /// Set by SetJCInfo when no opponent dachen is left or own blood is 0; chooses between
    /// finishing and continuing.
    /// </summary>
    bool isEnd = false;
    void Start()
    {
    
    }

    void Update()
    {
        // The streak-award panel stays up for 2 seconds after OpenAward. It then either finishes
        // the round (isEnd) or asks for a new opponent list with argument 0.
        if (isShow)
        {
            cont += Time.deltaTime;
            if (cont >= 2.0f)
            {
                isShow = false;
                cont = 0.0f;
                liansPanel.SetActive(false);
                if (isEnd)
                {
                    AskChuShiInfo();
                }
                else
                {
                    ToServer.GetInstance().AskUpdateJCDaChen(0);
                }
            }
        }

        // Accumulates frame time into whole seconds. Subtracting 1 instead of resetting keeps the
        // fractional overflow.
        if (resultTime > 0)
        {
            reCnt += Time.deltaTime;
            if (reCnt >= 1.0f)
            {
                reCnt--;
                resultTime--;
            }
            // Also true on the frame the last second runs out, so ResultLater fires once and then
            // resultTime stays 0.
            if (resultTime == 0)
            {
                ResultLater();
            }
        }

        if (waitTime > 0)
        {
            contDown += Time.deltaTime;
            if (contDown >= 1.0f)
            {
                contDown--;
                waitTime--;
            }

            // When the wait reaches zero the timer labels are hidden and the next info request is
            // sent.
            if (waitTime <= 0)
            {
                lab_time.gameObject.SetActive(false);
                lab_tip.SetActive(false);
                contDown = 0.0f;
                ToServer.GetInstance().AskJCChuShiInfo();
            }
            else
            {
                string sHour = string.Empty;
                string sMin = string.Empty;
                // Formats waitTime as hh:mm:ss with zero padding. For example, 3725 gives iHour 1,
                // fen 125, min 2, sencond 5, so "01:02:05". Hours of 100 or more print without
                // truncation.
                string sSencond = string.Empty;
                int iHour = waitTime / 3600;
                int fen = waitTime % 3600;
                int sencond = fen % 60;
                int min = fen / 60;
                if (iHour < 10)
                {
                    sHour = "0";
                }
                else
                {
                    sHour = string.Empty;
                }
                if (min < 10)
                {
                    sMin = ":0";
                }
                else
                {
                    sMin = ":";
                }
                if (sencond < 10)
                {
                    sSencond = ":0";
                }
                else
                {
                    sSencond = ":";
                }
                string stTime = sHour + iHour + sMin + min + sSencond + sencond;
                lab_time.text = stTime;
            }
        }

      
    }




    public void AskJiaoChangChuShi()
    {
         ToServer.GetInstance().AskJCChuShiInfo();
    }

    /// <summary>
    /// Must run before any other method here, since every list used below is created only here.
    /// </summary>
    public override void Init()
    {
        Instance = this;
        JCPanel = gameObject;
        playerDc = new List<DaChenInfo>();
        m_list = new List<jiaoChaoInfo>();
        m_objToInfo = new List<GameObject>();
        m_lsObjs = new List<GameObject>();
        m_award = new List<PairData>();
        ggInfo = new List<string>();
        m_ggObjs = new List<GameObject>();
        chourenPanel.Init();
        guanweiPanel.Init();
        fengguanPanel.Init();
        fangsouInfoPanel.Init();
        duizhanPanel.Init();
    }

    public override void OnActivePanel()
    {
    }





    /// <summary>
    /// Hides the result panel and tells the server the round is over; reached when isEnd is set.
    /// </summary>
    public void AskChuShiInfo()
    {
        resultPanel.SetActive(false);
        ToServer.GetInstance().AskFinishChuShi();
    }







    /// <summary>
    /// Resets to the main view. It hides every other sub-panel, fills the last-event labels from
    /// lastEvent, and shows either the chenzi head with its state or the waitTime countdown labels.
    /// </summary>
    public void ActiveJCMainPanel()
    {
        moreInfoPanel.SetActive(false);
        resultPanel.SetActive(false);
        jcmianPanel.SetActive(true);
        lfxxPanel.SetActive(false);
        gzrmPanel.SetActive(false);
        jiaochangPanel.SetActive(false);
        zhunzouPanel.SetActive(false);
        bangdanPanel.SetActive(false);
        duizhanPanel.gameObject.SetActive(false);
        jcmianPanel.SetActive(true);
        if (lastEvent.Equals(string.Empty))
        {
            last_event.gameObject.SetActive(false);
            last_name.gameObject.SetActive(false);
        }
        else
        {
            last_event.gameObject.SetActive(true);
            last_name.gameObject.SetActive(true);
            // lastEvent needs at least five fields. Field 1 must parse as an int, or int.Parse
            // throws. The [008000]…[-] wrapper is NGUI colour markup around field 3.
            string[] tStr = lastEvent.Split(',');
            last_name.text = "君主：" + tStr[0];
            DaChen tChen = GameData.GetInstance().GetDaChenInfo(false, int.Parse(tStr[1]));
            string tChenStr = "属下名臣 " + tChen.name + " " + tStr[2] + "[008000]" + tStr[3] + "[-]" + tStr[4] + "名大臣";
            last_event.text = tChenStr;
        }


        // With a chenzi selected, the countdown labels are hidden and its head and state are
        // shown. Without one, the countdown shows only while waitTime is positive.
        if (m_chenziId != 0)
        {
            DaChenInfo chen = GameMain.GetInstance().Me.GetMyChenZi(m_chenziId);
            DaChen dc = GameData.GetInstance().GetDaChenInfo(false, m_chenziId);
            head.spriteName = dc.headId + string.Empty;
            head.gameObject.SetActive(true);


            if (m_chenziState > 0)
            {
                if (m_chenziState == 1)
                {
                    lab_chushi.GetComponent<UILabel>().text = "出使中...";
                }
                else if (m_chenziState == 2)
                {
                    lab_chushi.GetComponent<UILabel>().text = "挑战中...";
                }
                else if (m_chenziState == 3)
                {
                    lab_chushi.GetComponent<UILabel>().text = "复仇中...";
                }
                lab_chushi.SetActive(true);
            }
            else
            {
                lab_chushi.SetActive(false);
            }

            lab_time.gameObject.SetActive(false);
            lab_tip.SetActive(false);
  
        }
        else
        {
            print("  ddd    " + waitTime);
            if (waitTime > 0)
            {
                lab_time.gameObject.SetActive(true);
                lab_tip.SetActive(true);
                lab_chushi.SetActive(false);
            }else
            {
                lab_time.gameObject.SetActive(false);
                lab_tip.SetActive(false);
                lab_chushi.SetActive(false);
            }
            head.gameObject.SetActive(false);
     
        }
    }

    public void ActiveMorePanel()
    {
        moreInfoPanel.SetActive(true);
        m_ggTemplate.SetActive(false);
        // Grows the pool when ggInfo has more entries than rows: it refreshes existing rows, then
        // clones new ones. Otherwise it hides surplus rows. Rows are numbered from 1.
        if (m_ggObjs.Count < ggInfo.Count)
        {
            for (int i = 0; i < m_ggObjs.Count; i++)
            {
                m_ggObjs[i].SetActive(true);
                m_ggObjs[i].GetComponent<UiSlotJcGongGao>().SetInfo(i+1, ggInfo[i], 9);
            }

            for (int i = m_ggObjs.Count; i < ggInfo.Count; i++)
            {
                GameObject obj = UIManager.Instance.AddItem2Grid(m_ggTemplate, true);
                obj.gameObject.name = (i + 1) + string.Empty;
                obj.GetComponent<UiSlotJcGongGao>().SetInfo(i + 1, ggInfo[i], 9);
                m_ggObjs.Add(obj);
            }
        }
        else
        {
            for (int i = 0; i < m_ggObjs.Count; i++)
            {
                m_ggObjs[i].SetActive(i < ggInfo.Count);
                if (i < ggInfo.Count)
                {
                    m_ggObjs[i].GetComponent<UiSlotJcGongGao>().SetInfo(i + 1, ggInfo[i], 9);
                }
            }
        }
    }

    /// <summary>
    /// Prepares the every-third-win pick. It enables clicks, fills m_award with six fresh awards,
    /// writes each label and shows the slot's back ("bg") with its face ("icon") hidden. Each
    /// slot's name becomes its index, which AskChouJiang reads back.
    /// </summary>
    public void GetLiansInfo()
    {
        isDo = true;
        liansPanel.SetActive(true);
        m_danmu.SetActive(false);
        // Must be cleared before generating, because ExtractLianShenAward counts what is already
        // in m_award.
        m_award.Clear();
        for (int i = 0; i < 6; i++)
        {

            PairData jiang = ExtractLianShenAward();
            m_award.Add(jiang);
        }
        for (int i = 0; i < m_aItem.Length; i++)
        {
            m_aItem[i].gameObject.name = i + string.Empty;
            string typeName = string.Empty;
            if (m_award[i].m_First == 1)
            {
                typeName = "功勋";
            }
            else if (m_award[i].m_First == 2)
            {
                typeName = "商业成长点";
            }
            else if (m_award[i].m_First == 3)
            {
                typeName = "农业成长点";
            }
            else if (m_award[i].m_First == 4)
            {
                typeName = "政治成长点";
            }
            else if (m_award[i].m_First == 5)
            {
                typeName = "军事成长点";
            }
            typeName = typeName + "\n\n+" + m_award[i].m_Second;
            m_aItem[i].transform.Find("icon").transform.Find("Label").GetComponent<UILabel>().text = typeName;
            m_aItem[i].transform.Find("icon").gameObject.SetActive(false);
            m_aItem[i].transform.Find("bg").gameObject.SetActive(true);

        }
    }

    /// <summary>
    /// Ends the pick: disables further clicks, shows the message and reveals all slots; OpenAward
    /// also starts the 2-second timer in Update.
    /// </summary>
    public void ShowdanMu(string str)
    {
        isDo = false;
        m_danmu.SetActive(true);
        dmContext.text = str;
        OpenAward();
    }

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
    /// Runs when the 5-second result display ends. If the chenzi's current win count is a positive
    /// multiple of 3 (3, 6, 9…) it starts the award pick. Otherwise it finishes when isEnd is set,
    /// or requests the next chushi and, when result is below 1, a new opponent list.
    /// </summary>
    public void ResultLater()
    {
        DaChenInfo chen = GameMain.GetInstance().Me.GetMyChenZi(m_chenziId);
        resultTime = 0;
        resultPanel.SetActive(false);
        if (chen.jc_curWinCount > 0 && chen.jc_curWinCount % 3 == 0)
        {
            GetLiansInfo();
        }
        else
        {
            if (isEnd)
            {
                AskChuShiInfo();
            }
            else
            {
                AskChuShi();
                if (result < 1)
                {
                    ToServer.GetInstance().AskUpdateJCDaChen(0);
                }
            }
        }
    }

    /// <summary>
    /// Works only while isDo is true. The button's name is the slot index from GetLiansInfo, so the
    /// request sends that slot's award type and amount, and the slot is flipped face up.
    /// </summary>
    public void AskChouJiang(GameObject btn)
    {
        if (isDo)
        {
            int tIndex = int.Parse(btn.name);
            btn.transform.Find("icon").gameObject.SetActive(true);
            btn.transform.Find("bg").gameObject.SetActive(false);
            ToServer.GetInstance().AskChouJiang(m_chenziId, m_award[tIndex].m_First, m_award[tIndex].m_Second,9);
        }
       
    }

    /// <summary>
    /// Builds one random award. Random.Range with ints excludes its maximum, so value starts as 1
    /// or 2. A running count caps each side at three among the awards already in m_award. Six calls
    /// from empty therefore yield three type-1 awards and three of types 2–5.
    /// </summary>
    PairData ExtractLianShenAward()
    {
        PairData tAward = new PairData();
        int type = 0;
        int value = Random.Range(1, 3);
        int[] gxNum = { 20, 40, 60, 80, 120 };
        int[] czNum = { 10, 30, 50, 80, 100 };
        int bCntGx = 0;
        // For value 1 it counts existing type-1 awards; for value 2 it counts all others.
        for (int i = 0; i < m_award.Count; i++)
        {
            if (value == 1)
            {
                if (m_award[i].m_First == value)
                {
                    bCntGx++;
                }
            }
            else
            {
                if (m_award[i].m_First != 1)
                {
                    bCntGx++;
                }
            }
        }
       
      
        // When that side is already full, the other side is taken instead.
        if (bCntGx == 3)
        {
            if (value == 1)
            {
                type = 2;
            }
            else
            {
                type = 1;
            }
        }
        else
        {
            type = value;
        }
        tAward.m_First = type;
        // Type 1 draws its amount from gxNum. Any other outcome re-draws the type as 2 to 5 and
        // its amount from czNum. So a forced type of 2 may still end up as 3, 4 or 5.
        if (type == 1)
        {
            int tIndex = Random.Range(0, gxNum.Length);
            tAward.m_Second = gxNum[tIndex];
           
        }
        else
        {
            value = Random.Range(2, 6);
            int tValue = Random.Range(0, czNum.Length);
            tAward.m_First = value;
            tAward.m_Second = czNum[tValue];
        }

        return tAward;
    }

    public void ActiveDuiZhan()
    {
        duizhanPanel.GetComponent<UIYXD_LZ_DuiZhan>().ps = 9;
        duizhanPanel.gameObject.SetActive(true);
        duizhanPanel.OnActivePanel();
        
    }

    /// <summary>
    /// Shows the result panel for 5 seconds, after which Update calls ResultLater. For result below
    /// 1 it fills fixed gains and the resultType label, which stays empty outside 1 to 4. It also
    /// sets isBuy so SetLinShiInfo opens again. Otherwise it hides those rows and shows -1.
    /// </summary>
    public void ActiveResult()
    {
        duizhanPanel.gameObject.SetActive(false);
        resultPanel.SetActive(true);
        resultTime = 5;
        

        if (result < 1)
        {
            string tType = string.Empty;
            if (resultType == 1)
            {
                tType = "商业成长点";
            }
            else if (resultType == 2)
            {
                tType = "农业成长点";
            }
            else if (resultType == 3)
            {
                tType = "政治成长点";
            }
            else if (resultType == 4)
            {
                tType = "军事成长点";
            }

            resultPanel.transform.Find("lbl_chengzhangdian").GetComponent<UILabel>().text = tType;
            resultPanel.transform.Find("txt_chengzhangdian").GetComponent<UILabel>().text = "+10";
            resultPanel.transform.Find("txt_waijiaodian").GetComponent<UILabel>().text = "+5";
            resultPanel.transform.Find("txt_renqi").GetComponent<UILabel>().text = "+2";

            resultPanel.transform.Find("jieguo").GetComponent<UISprite>().spriteName = "text_shengli";
            resultPanel.transform.Find("lbl_hz").gameObject.SetActive(true);

            resultPanel.transform.Find("txt_chengzhangdian").gameObject.SetActive(true);
            resultPanel.transform.Find("lbl_chengzhangdian").gameObject.SetActive(true);
            resultPanel.transform.Find("txt_waijiaodian").gameObject.SetActive(true);
            resultPanel.transform.Find("lbl_waijiaodian").gameObject.SetActive(true);
            isBuy = true;

        }
        else
        {
            resultPanel.transform.Find("txt_renqi").GetComponent<UILabel>().text = "-1";

            resultPanel.transform.Find("jieguo").GetComponent<UISprite>().spriteName = "text_shibai";
            resultPanel.transform.Find("txt_chengzhangdian").gameObject.SetActive(false);
            resultPanel.transform.Find("lbl_chengzhangdian").gameObject.SetActive(false);
            resultPanel.transform.Find("txt_waijiaodian").gameObject.SetActive(false);
            resultPanel.transform.Find("lbl_waijiaodian").gameObject.SetActive(false);
            resultPanel.transform.Find("lbl_hz").gameObject.SetActive(false);
        }
        
    }

    public void ActiveLaiFangXiaoXiPanel()
    {
        lfxxPanel.SetActive(true);
        AskFangShouInfo();
    }

    public void ActiveGuanZhiRenMingPanel()
    {
        gzrmPanel.SetActive(true);
        ActiveFengGuan();
    }

    public void ActiveJiaoChangPanel()
    {
        jcmianPanel.SetActive(false);
        liansPanel.SetActive(false);
        linshiPanel.SetActive(false);
        resultPanel.SetActive(false);
        lfxxPanel.SetActive(false);
        gzrmPanel.SetActive(false);
        jiaochangPanel.SetActive(true);
        zhunzouPanel.SetActive(false);
         SetJCInfo();
    }

    public void ActiveFangShou()
    {
        chourenPanel.gameObject.SetActive(false);
        fangsouInfoPanel.gameObject.SetActive(true);
        fangsouInfoPanel.OnActivePanel();
    }

    public void ActiveChouRen()
    {
        fangsouInfoPanel.gameObject.SetActive(false);
        chourenPanel.gameObject.SetActive(true);
        chourenPanel.OnActivePanel();
    }

    public void ActiveFengGuan()
    {
        guanweiPanel.gameObject.SetActive(false);
        fengguanPanel.gameObject.SetActive(true);
        fengguanPanel.OnActivePanel();
    }

    public void ActiveGuanWei()
    {
        fengguanPanel.gameObject.SetActive(false);
        guanweiPanel.gameObject.SetActive(true);
        guanweiPanel.OnActivePanel();
    }

    /// <summary>
    /// Does nothing without a selected chenzi. If its jcchushi count is already positive the
    /// request goes straight to the server; otherwise the panel opens with its head and name.
    /// </summary>
    public void ActiveZhunZouPanel()
    {
        if (m_chenziId != 0)
        {
            DaChenInfo chen = GameMain.GetInstance().Me.GetMyChenZi(m_chenziId);
            if (chen.jcchushi > 0)
            {
                AskChuShi();
            }
            else
            {
                zhunzouPanel.SetActive(true);
                DaChen dc = GameData.GetInstance().GetDaChenInfo(false, m_chenziId);
                dc_head.spriteName = dc.headId + string.Empty;
                dc_name.text = dc.name;
            }
        }
    }

    public void CloseZhunZouPanel()
    {
        zhunzouPanel.SetActive(false);
    }

    /// <summary>
    /// Fills the opponent and own-chenzi display. Each opponent slot is renamed to its dachen id,
    /// which AskDuiZhan parses back. playerDc may hold no more entries than dc_info has slots.
    /// </summary>
    public void SetJCInfo()
    {
        tip.transform.localPosition = new Vector3(-140f, tip.transform.localPosition.y, tip.transform.localPosition.z);

        player_Name.text = playerName +"(分数："+ playerFenshu +")";
        player_dcNum.text = playerDcCount;
        for (int i = 0; i < dc_info.Length; i++)
        {
            dc_info[i].gameObject.SetActive(false); 
        }
        for (int i = 0; i < playerDc.Count; i++)
        {
            dc_info[i].gameObject.SetActive(true);
            DaChen tDc = GameData.GetInstance().GetDaChenInfo(false, playerDc[i].dachenid);
            dc_info[i].spriteName = tDc.headId + string.Empty;
            dc_info[i].gameObject.name = tDc.id +string.Empty;
            GameObject tHuaObj = dc_info[i].transform.Find("bg_icon").gameObject;
            UISprite tNum = tHuaObj.transform.Find("icon").GetComponent<UISprite>();
            // hualing above 0 shows a number sprite named 10 minus hualing; hualing 3 shows sprite
            // "7".
            if (playerDc[i].hualing > 0)
            {
                tHuaObj.SetActive(true);
                tNum.spriteName = (10 - playerDc[i].hualing) + string.Empty;
            }
            else
            {
                tHuaObj.SetActive(false);
            }
        }
        if (playerDc.Count == 0 || m_curBloods == 0)
        {
            isEnd = true;
        }
        else
        {
            isEnd = false;
        }
        myName.text = GameMain.GetInstance().Me.m_PlayerName +"(分数："+ GameMain.GetInstance().Me.m_jcJiFen +")";
       DaChen cur_zie = GameData.GetInstance().GetDaChenInfo(false, m_chenziId);
       my_dc_name.text = cur_zie.name;
       my_dc_head.spriteName = cur_zie.headId + string.Empty;
       DaChenInfo tMyDc = GameMain.GetInstance().Me.GetMyChenZi(m_chenziId);

       my_dc_zizhi.text = tMyDc.GetTotalZiZhi() + string.Empty;
       if(tMyDc.jc_curWinCount== 0)
       {
           tip_winCount.SetActive(false);
       }
       else
       {
           print(tMyDc.jc_curWinCount + "   " + m_chenziId);
           tip_winCount.SetActive(true);
           t_win.text = tMyDc.jc_curWinCount + string.Empty;
       }

       GameObject tHuaObj2 = my_dc_head.transform.Find("bg_icon").gameObject;
       UISprite tNum2 = tHuaObj2.transform.Find("icon").GetComponent<UISprite>();
       if (tMyDc.hualing > 0)
       {
           tHuaObj2.SetActive(true);
           tNum2.spriteName = (10 - tMyDc.hualing) + string.Empty;
       }
       else
       {
           tHuaObj2.SetActive(false);
       }

       // At this point curMyDcBlood still holds its previous value, so the blood text and slider
       // written inside are overwritten just below.
       SetJcJiaChenInfo();

       curMyDcBlood = tMyDc.GetTotalAbility();
       my_dc_blood.text = string.Empty + m_curBloods + "/" + curMyDcBlood;
       // Fill ratio, such as 30 of 120 giving 0.25.
       m_xuot.value = (float)m_curBloods / (float)curMyDcBlood;
    }


    public void SetJcJiaChenInfo()
    {
        string[] tValue = lssxInfo.Split(',');

        my_dc_attack.text = string.Empty + tValue[0] + "%";
        my_dc_skill.text = string.Empty + tValue[2] + "%";

        my_dc_blood.text = string.Empty + m_curBloods + "/" + curMyDcBlood;
        m_xuot.value = (float)m_curBloods / (float)curMyDcBlood;

    }


    /// <summary>
    /// Opens the purchase panel only when the three lssxInfo values sum to 0 or isBuy is set.
    /// Otherwise it shows a message box. The percentage is the truncated blood ratio, such as 37 of
    /// 120 giving 30%.
    /// </summary>
    public void SetLinShiInfo()
    {
        string[] tValue = lssxInfo.Split(',');
        int tVa = int.Parse(tValue[0]) + int.Parse(tValue[1]) + int.Parse(tValue[2]);
        if (tVa == 0||isBuy)
        {
            linshiPanel.SetActive(true);
            l_attack.text = string.Empty + tValue[0] + "%";
            l_skill.text = string.Empty + tValue[2] + "%";
            l_gold.text = string.Empty +GameMain.GetInstance().Me.m_Gold;
            l_hz.text = string.Empty + GameMain.GetInstance().Me.hzCount;

            float tTemp = (float)m_curBloods / (float)curMyDcBlood;
            int tResult = (int)(tTemp * 100f);
            p_bloods.text = string.Empty + tResult + "%";
            l_bloods.value = (float)m_curBloods / (float)curMyDcBlood;
            UpdateItemList();
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("已购买,请开战");

        }
        
    }

    /// <summary>
    /// Draws one random entry for each of types 1 to 3, refreshes the existing rows and clones only
    /// the missing ones. The pool is assumed to never exceed three rows.
    /// </summary>
    void UpdateItemList()
    {
        m_templateLS.SetActive(false);
        List<LSSX> tList = new List<LSSX>();
        for (int i = 0; i < 3; i++)
        {
            LSSX tDc = GameData.GetInstance().GetLssxInfoOfTypeRandom(i+1);
            tList.Add(tDc);
        }
        //刷新列表
        for (int i = 0; i < m_lsObjs.Count; i++)
        {
            m_lsObjs[i].GetComponent<UiSlotLsItem>().SetInfo(tList[i]);
        }

        for (int i = m_lsObjs.Count; i < tList.Count; i++)
        {
            GameObject obj = UIManager.Instance.AddItem2Grid(m_templateLS, true);
            obj.gameObject.name = (i + 1) + string.Empty;
            obj.GetComponent<UiSlotLsItem>().SetInfo(tList[i]);
            m_lsObjs.Add(obj);
        }
    }

    /// <summary>
    /// Starts a fight with the clicked opponent, whose id is the button's name. The tip moves over
    /// its 1-based slot and stays put if the id is not found. A zero lssxInfo sum asks for
    /// confirmation first; otherwise the request goes out at once.
    /// </summary>
    public void AskDuiZhan(GameObject btn)
    {
        targetDcID = int.Parse(btn.name);
        int tIndex = 0;
        for (int i = 0; i < playerDc.Count; i++)
        {
            if (targetDcID == playerDc[i].dachenid)
            {
                tIndex = i + 1;
                break;
            }
        }

        if (tIndex == 1)
        {
            tip.transform.localPosition = new Vector3(-140f, tip.transform.localPosition.y, tip.transform.localPosition.z);
        }
        else if (tIndex == 2)
        {
            tip.transform.localPosition = new Vector3(-30f, tip.transform.localPosition.y, tip.transform.localPosition.z);
        }
        else if (tIndex == 3)
        {
            tip.transform.localPosition = new Vector3(80f, tip.transform.localPosition.y, tip.transform.localPosition.z);
        }
      
        string[] tValue = lssxInfo.Split(',');
        int tVa = int.Parse(tValue[0]) + int.Parse(tValue[1]) + int.Parse(tValue[2]);

        if (tVa == 0)
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetDriectInfo("临时属性尚未购买，\n\n是否继续开始战斗？", ConfirmKaiZhan);
        }
        else
        {
            ToServer.GetInstance().AskLunZhan(m_chenziId, playerName, targetDcID,9);
        }

    }

    /// <summary>
    /// Confirmation callback: removes the message box, then sends the same request AskDuiZhan would
    /// have sent.
    /// </summary>
    public void ConfirmKaiZhan(GameObject btn)
    {
        Destroy(FindObjectOfType<UIMsgTipBox>().gameObject);
        ToServer.GetInstance().AskLunZhan(m_chenziId, playerName, targetDcID,9);
    }

    public void AskChuShi()
    {
        ToServer.GetInstance().AskJCChuShi(m_chenziId);
    }

    /// <summary>
    /// Callback for AskUpdateTip's box; sends argument 1, unlike the 0 sent after a result or
    /// award.
    /// </summary>
    public void AskUpdateJcDaChen(GameObject btn)
    {
        Destroy(FindObjectOfType<UIMsgTipBox>().gameObject);
        ToServer.GetInstance().AskUpdateJCDaChen(1);

    }

    public void AskUpdateTip()
    {
        UIManager.Instance.ActiveMsgBox();
        FindObjectOfType<UIMsgTipBox>().SetDriectInfo("需要花费3元宝刷新敌方大臣",AskUpdateJcDaChen);
    }

    public void AskFangShouInfo()
    {
         ToServer.GetInstance().AskJCFangShouInfo();
    }

    public void AskChouRenInfo()
    {
        ToServer.GetInstance().AskJCChouRenInfo();
    }

    public void AskUnlock()
    {
        ToServer.GetInstance().AskUnLockInfo(0, (12)+string.Empty, UIManager.isNextOpen);
    }

    #region 排行榜
    public void ShowBangDanPanel()
    {
        bangdanPanel.SetActive(true);
        UpdateList();
    }

    /// <summary>
    /// Same pool pattern as ActiveMorePanel, driven by GameMain's m_PangDanInfo list with 1-based
    /// ranks. The template is hidden at the end.
    /// </summary>
    public void UpdateList()
    {

        if (m_objToInfo.Count < GameMain.GetInstance().m_PangDanInfo.Count)
        {
            for (int i = 0; i < m_objToInfo.Count; i++)
            {
                m_objToInfo[i].SetActive(true);
                m_objToInfo[i].GetComponent<UiSlotPd>().SetInfo(i + 1, GameMain.GetInstance().m_PangDanInfo[i]);
            }
            for (int i = m_objToInfo.Count; i < GameMain.GetInstance().m_PangDanInfo.Count; i++)
            {
                GameObject obj = UIManager.Instance.AddItem2Grid(m_template, true);
                obj.gameObject.name = (i + 1) + string.Empty;
                obj.GetComponent<UiSlotPd>().SetInfo(i + 1, GameMain.GetInstance().m_PangDanInfo[i]);
                m_objToInfo.Add(obj);
            }
        }
        else
        {
            for (int i = 0; i < m_objToInfo.Count; i++)
            {
                m_objToInfo[i].SetActive(i < GameMain.GetInstance().m_PangDanInfo.Count);
                if (i < GameMain.GetInstance().m_PangDanInfo.Count)
                {
                    m_objToInfo[i].GetComponent<UiSlotPd>().SetInfo(i + 1, GameMain.GetInstance().m_PangDanInfo[i]);
                }
            }
        }
        my_zhi.text = string.Empty + curValue;
        int tPingmming = GameMain.GetInstance().GetMyPaiMing();
        // A rank of 0 is displayed as "100+".
        if (tPingmming == 0)
        {
            my_pm.text = "100+";
        }
        else 
        {
            my_pm.text = string.Empty + tPingmming;
        }
        m_template.SetActive(false);
    }
    #endregion

    /// <summary>
    /// Linear search of playerDc by dachenid; returns null when no entry matches.
    /// </summary>
    public DaChenInfo GetDaChenInfo( int id)
    {
        for (int i = 0; i < playerDc.Count; i++)
        {
            if (id == playerDc[i].dachenid)
            {
                return playerDc[i];
            }
        }
        return null;
    }

    public void AskBangdanInfo()
    {
        ToServer.GetInstance().AskPaihangbangData(9);
    }

    public void ClosePanel(GameObject btn)
    {
        UIManager.Instance.ClosePanel(btn);
    }
    
	/// <summary>
	/// Returns to the main2 panel and destroys this panel's GameObject, the JCPanel set in Init.
	/// </summary>
	public void Leave()
    {
        UIManager.Instance.ActiveMain2Panel();
		Destroy(JCPanel);
    }
}
