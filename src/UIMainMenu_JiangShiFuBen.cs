/*
 * Runs a timed event dungeon screen. It switches among its child panels (main, exchange, ranking,
 * battle setup, general selection, duel, win and lose) and counts down two daily event windows
 * from the local clock. It also fills pooled list rows from data stored in its public fields. Most
 * flows come in pairs: a button method sends a ToServer request, and a separate public method such
 * as ActiveZhanDouPanel, UpdateItemList or UpdateZbList renders the data once fields like
 * yaozuCount, m_itemInfo or m_zbList are set. index (1 or 2) chooses the branch throughout, and
 * Init must run first because it creates every list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIMainMenu_JiangShiFuBen : UIGamePanelBase
{
    /// <summary>
    /// Set in Init, so it points at the most recently initialized panel; Leave does not clear it.
    /// </summary>
    public static UIMainMenu_JiangShiFuBen Instance;
    /// <summary>
    /// The object Leave destroys; it is also set in Init.
    /// </summary>
    public static GameObject jsfubenPanel;
    public GameObject fb_MainPanel;
    public GameObject fb_ZhandouPanel;
    public GameObject fb_duihuanPanel;
    public UILabel la_jifen;
    public GameObject fb_bangdanPanel;
    public GameObject fb_selectPanel;
    public GameObject fb_duizhanPanel;
    public GameObject fb_zd_winPanel;
    public UILabel win_jifen;
    public UILabel win_jungong;
    public GameObject win_lab_jifen;
    public GameObject win_lab_jungong;
    public UILabel win_info;
    public UISprite win_zb;
    public UILabel win_zb_num;
    public GameObject fb_zd_losePanel;
    public UILabel lose_jungong;
    public UILabel lose_lab_jungong;
    public GameObject m_template;
    public GameObject m_templateDuiHuan;
    public GameObject m_templateBangDan;
    public UILabel lab_time1;
    public UILabel lab_time2;
    public UILabel tip_time1;
    public UILabel tip_time2;
    public UILabel my_pm;
    public UILabel my_zhi;
    public GameObject bg1_1;
    public GameObject bg2_1;
    public GameObject bg1_2;
    public GameObject bg2_2;
    /// <summary>
    /// While true, Update decrements time1 and shows it in lab_time1; UpdateMainInfo turns it on
    /// inside the first event window.
    /// </summary>
    private bool isStart1;
    private bool isStart2;
    /// <summary>
    /// Remaining seconds of each window, as whole seconds.
    /// </summary>
    private int time1;
    private int time2;
    /// <summary>
    /// Frame-time accumulators; once one reaches a second, one second moves from it to the matching
    /// time field.
    /// </summary>
    private float count1;
    private float count2;
    public UILabel zd_my_CombatAbility;
    public UILabel zd_my_name;
    public UILabel zd_my_blood;
    public GameObject zd_my_head;
    public GameObject zd_my_jindu;
    public UILabel zd_yao_CombatAbility;
    public UILabel zd_yao_name;
    public UILabel zd_yao_blood;
    public GameObject zd_yao_jindu;
    public GameObject m_zbTemplate;
    public GameObject bg_zhanbao;
    public UILabel lab_sh;
    /// <summary>
    /// 1 for the wave battle and 2 for the king battle, set by ShowZhanDouPanel; branches in
    /// SetJiangShiInfo, UpdateZbList, GetZhanBaoInfo and the result panels read it.
    /// </summary>
    [HideInInspector]
    public int index;
    /// <summary>
    /// The general picked for battle. AskKaiZhan treats 0 as no choice. Passing null to
    /// SetMingChenInfo resets it to 0.
    /// </summary>
    private int mc_ID;
    /// <summary>
    /// Pooled rows for the general selection grid; UpdateMcList grows it but never removes entries,
    /// and hides the surplus instead.
    /// </summary>
    private List<GameObject> m_objs;
    [HideInInspector]
    public int curValue;
    [HideInInspector]
    public int consume;
    [HideInInspector]
    public List<ThreeData> m_itemInfo;
    [HideInInspector]
    public List<GameObject> m_ItemObjs;
    [HideInInspector]
    public List<GameObject> m_zbItemObjs;
    [HideInInspector]
    public List<string> m_zbList;
    [HideInInspector]
    public List<PairData> m_zdList;
    private DaChenInfo targetDC;
    [HideInInspector]
    public int gainZbID;
    [HideInInspector]
    public int gainJG;
    [HideInInspector]
    public int gainJF;
    [HideInInspector]
    public int piciID;
    /// <summary>
    /// Wave number copied from piciID when the enemy is shown, so the win text names the wave that
    /// was fought.
    /// </summary>
    private int cur_pici;
    [HideInInspector]
    public long yaozuCount;
    [HideInInspector]
    public int myCount;
    /// <summary>
    /// Enemy maximum used as the denominator for the enemy slider in ShuaXue: 100000 per wave for
    /// index 1, 1e10 for index 2.
    /// </summary>
    private long total;
    [HideInInspector]
    public long startenemyCount;
    /// <summary>
    /// Running counts that ShuaXue lowers; SetJiangShiInfo and SetMingChenInfo reset them to the
    /// starting values.
    /// </summary>
    [HideInInspector]
    public long temp_enemyCount;
    [HideInInspector]
    public long temp_mySolider;
    private long startSolider;
    /// <summary>
    /// Ranking rows created by UpdateList; their order must match the grid children after the
    /// template.
    /// </summary>
    private List<GameObject> m_objToInfo;

    private void Start()
    {
    }

    private void Update()
    {
        if (isStart1)
        {
            // At most one second is taken per frame, and the fraction carries over: three frames
            // of 0.4 give 1.2, so time1 drops by one and 0.2 remains.
            count1 += Time.deltaTime;
            if (count1 >= 1)
            {
                count1--;
                time1--;
            }
            // At zero the countdown stops and UpdateMainInfo reads the clock again to decide what
            // to show next.
            if (time1 <= 0)
            {
                count1 = 0;
                isStart1 = false;
                UpdateMainInfo();
            }
            else
            {
                String hour = String.Empty;
                String minute = String.Empty;
                String second = String.Empty;
                String hourBefore = String.Empty;
                // The variables named second and minute hold the separators before the minutes and
                // before the seconds. Example: time1 = 3725 gives tempHour 1, temp 125, mins 2,
                // secs 5, so the text is "01:02:05".
                int tempHour = time1 / 3600;
                int temp = time1 % 3600;
                int secs = temp % 60;
                int mins = temp / 60;
                if (tempHour < 10)
                {
                    hourBefore = "0";
                }
                else
                {
                    hourBefore = String.Empty;
                }
                if (mins < 10)
                {
                    second = ":0";
                }
                else
                {
                    second = ":";
                }
                if (secs < 10)
                {
                    minute = ":0";
                }
                else
                {
                    minute = ":";
                }
                hour = hourBefore + tempHour + second + mins + minute + secs;
                lab_time1.text = hour;
            }
        }
        // Same countdown and formatting as above, for the second window and its labels.
        if (isStart2)
        {
            count2 += Time.deltaTime;
            if (count2 >= 1)
            {
                count2--;
                time2--;
            }
            if (time2 <= 0)
            {
                count2 = 0;
                isStart2 = false;
                UpdateMainInfo();
            }
            else
            {
                String hour = String.Empty;
                String minute = String.Empty;
                String second = String.Empty;
                String hourBefore = String.Empty;
                int tempHour = time2 / 3600;
                int temp = time2 % 3600;
                int secs = temp % 60;
                int mins = temp / 60;
                if (tempHour < 10)
                {
                    hourBefore = "0";
                }
                else
                {
                    hourBefore = String.Empty;
                }
                if (mins < 10)
                {
                    second = ":0";
                }
                else
                {
                    second = ":";
                }
                if (secs < 10)
                {
                    minute = ":0";
                }
                else
                {
                    minute = ":";
                }
                hour = hourBefore + tempHour + second + mins + minute + secs;
                lab_time2.text = hour;
            }
        }
    }

    public override void Init()
    {
        Instance = this;
        jsfubenPanel = this.gameObject;
        m_objs = new List<GameObject>();
        m_itemInfo = new List<ThreeData>();
        m_ItemObjs = new List<GameObject>();
        m_objToInfo = new List<GameObject>();
        m_zbItemObjs = new List<GameObject>();
        m_zbList = new List<string>();
        m_zdList = new List<PairData>();
        // The ranking sub-panel is initialized here, so its own state exists before AskBangdanInfo
        // activates it.
        fb_bangdanPanel.GetComponent<UIGamePanelBase>().Init();
    }

    public override void OnActivePanel()
    {
        // Asks for the player's general data, then shows the main panel without waiting for the
        // reply.
        ToServer.GetInstance().AskDaChenData();
        ShowMainPanel();
    }

    //显示副本主界面
    public void ShowMainPanel()
    {
        // Hides every sub-panel so that only the main panel is left, whatever was open before.
        fb_zd_losePanel.SetActive(false);
        fb_zd_winPanel.SetActive(false);
        fb_duizhanPanel.SetActive(false);
        fb_selectPanel.SetActive(false);
        fb_duihuanPanel.SetActive(false);
        fb_bangdanPanel.SetActive(false);
        fb_ZhandouPanel.SetActive(false);
        fb_MainPanel.SetActive(true);
        UpdateMainInfo();
    }

    //更新主界面
    public void UpdateMainInfo()
    {
        // Uses the device's local time, not a server time.
        int hour = System.DateTime.Now.Hour;
        int minute = System.DateTime.Now.Minute;
        int second = System.DateTime.Now.Second;
        // Minutes since midnight: 720 is 12:00, 840 is 14:00, 1230 is 20:30 and 1290 is 21:30.
        int totalminute = hour * 60 + minute;
        if (hour >= 12 && hour < 14)
        {
            if (totalminute >= 720 && totalminute < 840)
            {
                bg1_1.SetActive(true);
                bg1_2.SetActive(false);
                // Seconds counted to the window end plus the rest of the current minute. Example:
                // at 13:30:20, totalminute is 810, so (30 * 60) + 40 = 1840.
                int time = ((840 - totalminute) * 60) + (60 - second);
                isStart1 = true;
                time1 = time;
                lab_time1.gameObject.SetActive(true);
                tip_time1.gameObject.SetActive(true);
            }
            else
            {
                bg1_1.SetActive(false);
                bg1_2.SetActive(true);
                lab_time1.gameObject.SetActive(false);
                tip_time1.gameObject.SetActive(false);
            }
        }
        else
        {
            bg1_1.SetActive(false);
            bg1_2.SetActive(true);
            lab_time1.gameObject.SetActive(false);
            tip_time1.gameObject.SetActive(false);
        }

        // Second window, 20:30 to 21:30; outside it bg2_2 is shown and the timer labels are
        // hidden.
        if (hour >= 20)
        {
            if (totalminute >= 1230 && totalminute < 1290)
            {
                bg2_1.SetActive(true);
                bg2_2.SetActive(false);
                int time = ((1290 - totalminute) * 60) + (60 - second);
                isStart2 = true;
                time2 = time;
                lab_time2.gameObject.SetActive(true);
                tip_time2.gameObject.SetActive(true);
            }
            else
            {
                bg2_1.SetActive(false);
                bg2_2.SetActive(true);
                lab_time2.gameObject.SetActive(false);
                tip_time2.gameObject.SetActive(false);
            }
        }
        else
        {
            bg2_1.SetActive(false);
            bg2_2.SetActive(true);
            lab_time2.gameObject.SetActive(false);
            tip_time2.gameObject.SetActive(false);
        }
    }

    public void ShowTip()
    {
        UIManager.Instance.ActiveMsgBox();
        GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("未到活动时间");
    }

    //显示兑换界面
    public void ShowDuiHuanPanel()
    {
        fb_duihuanPanel.SetActive(true);
        m_templateDuiHuan.SetActive(false);
        SetJiFen();
        // Asks for exchange items with the argument 17; UpdateItemList passes the same 17 to each
        // row.
        ToServer.GetInstance().AskExtractItem(17);
    }

    public void SetJiFen()
    {
        la_jifen.text = "您目前可用积分：" + GameMain.GetInstance().Me.m_fubenjifen;
    }

    //显示榜单
    public void ShowBangDanPanel()
    {
        fb_bangdanPanel.SetActive(true);
        UpdateList();
    }

    public void UpdateList()
    {
        // childCount includes the template itself, so temp - 1 is the number of rows already
        // created.
        int temp = m_templateBangDan.transform.parent.childCount;
        // Example: template plus 3 rows with 5 entries updates 3 rows and clones 2. With fewer
        // entries than rows, the rows past the list count keep their old content.
        if (temp - 1 < GameMain.GetInstance().m_PangDanInfo.Count)
        {
            for (int i = 0; i < temp - 1; i++)
            {
                m_objToInfo[i].GetComponent<UiSlotPd>().SetInfo(i + 1, GameMain.GetInstance().m_PangDanInfo[i]);
            }
            for (int i = temp - 1; i < GameMain.GetInstance().m_PangDanInfo.Count; i++)
            {
                GameObject temp2 = UIManager.Instance.AddItem2Grid(m_templateBangDan, true);
                temp2.gameObject.name = String.Empty + (i + 1);
                temp2.GetComponent<UiSlotPd>().SetInfo(i + 1, GameMain.GetInstance().m_PangDanInfo[i]);
                m_objToInfo.Add(temp2);
            }
        }
        else
        {
            for (int i = 0; i < GameMain.GetInstance().m_PangDanInfo.Count; i++)
            {
                m_objToInfo[i].GetComponent<UiSlotPd>().SetInfo(i + 1, GameMain.GetInstance().m_PangDanInfo[i]);
            }
        }
        my_zhi.text = String.Empty + curValue;
        int mingci = GameMain.GetInstance().GetMyPaiMing();
        // A rank of 0 from GetMyPaiMing is shown as "100+".
        if (mingci == 0)
        {
            my_pm.text = "100+";
        }
        else
        {
            my_pm.text = String.Empty + mingci;
        }
        // The template is hidden again after cloning, so only the filled rows are visible.
        m_templateBangDan.SetActive(false);
    }

    public void AskBangdanInfo()
    {
        fb_bangdanPanel.SetActive(true);
        fb_bangdanPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
    }

    //显示战斗界面
    public void ShowZhanDouPanel(GameObject btn)
    {
        // The button's parent name picks the battle: "yaomo2_1" means 2, and any other name means
        // 1.
        if (btn.transform.parent.name == "yaomo2_1")
        {
            index = 2;
        }
        else
        {
            index = 1;
        }
        ToServer.GetInstance().AskCurYaoZhanInfo(index);
    }

    public void ActiveZhanDouPanel()
    {
        fb_ZhandouPanel.SetActive(true);
        SetJiangShiInfo(index);
        // Clears the chosen general, so mc_ID is 0 and AskKaiZhan asks for a pick again.
        SetMingChenInfo(null);
        //获取战报信息
        ToServer.GetInstance().AskYZZhanbao(index);
    }

    public void UpdateInfo()
    {
        SetJiangShiInfo(index);
        // Redraws the enemy and re-applies the last chosen general, which resets both sides'
        // running counts to full.
        SetMingChenInfo(targetDC);
    }

    public void SetJiangShiInfo(int id)
    {
        float temp = 0;
        if (id == 1)
        {
            fb_ZhandouPanel.transform.Find("head_jiangshi_1").gameObject.SetActive(true);
            fb_ZhandouPanel.transform.Find("head_jiangshi_2").gameObject.SetActive(false);
            zd_yao_CombatAbility.gameObject.SetActive(true);
            zd_yao_name.text = "妖族军团第" + piciID + "波";
            // Integer division steps the multiplier by one every two waves: waves 1 and 2 give 3,
            // wave 3 gives 4, wave 5 gives 5.
            int paramater = 3 + (piciID - 1) / 2;//系数
            long combat = yaozuCount * paramater;
            zd_yao_CombatAbility.text = "战斗力：" + combat;
            cur_pici = piciID;
            // Example: yaozuCount 150000 at wave 2 gives 150000 / 200000 = 0.75, temp 75, and
            // after the later division by 100 the slider is 0.75.
            float vlaue = (float)yaozuCount / (float)(100000 * piciID);
            temp = (int)(vlaue * 100);
            zd_yao_blood.text = String.Empty + yaozuCount;
            total = 100000 * piciID;
        }
        else
        {
            fb_ZhandouPanel.transform.Find("head_jiangshi_1").gameObject.SetActive(false);
            fb_ZhandouPanel.transform.Find("head_jiangshi_2").gameObject.SetActive(true);
            zd_yao_CombatAbility.gameObject.SetActive(false);
            zd_yao_name.text = "妖王";
            total = 10000000000;
            // Example: yaozuCount 2.5e9 gives 0.25, then temp 2500, then temp3 25 shown as "25%",
            // and the slider becomes 0.25.
            float temp2 = yaozuCount / 1e10f;
            temp = (int)(temp2 * 10000);
            float temp3 = (float)temp / 100;
            zd_yao_blood.text = String.Empty + temp3 + "%";
            temp = temp3;
        }
        zd_yao_blood.gameObject.SetActive(true);
        // The starting and running enemy counts are both set from the current count, so the
        // ShuaXue animation starts from here.
        startenemyCount = yaozuCount;
        temp_enemyCount = startenemyCount;
        // Turns the 0–100 percentage into the slider's 0–1 range.
        temp /= 100;
        print(temp);
        zd_yao_jindu.GetComponent<UISlider>().value = (float)temp;
    }

    public void SetMingChenInfo(DaChenInfo temp)
    {
        if (temp == null)
        {            
            // With null, all of the general's labels are hidden and the portrait is set to the
            // sprite named "0" on the tween target and on both button states, so hovering or
            // pressing does not bring back the old portrait.
            zd_my_CombatAbility.gameObject.SetActive(false);
            zd_my_name.gameObject.SetActive(false);
            zd_my_blood.gameObject.SetActive(false);
            zd_my_head.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName = "0";
            zd_my_head.GetComponent<UIButton>().normalSprite = "0";
            zd_my_head.GetComponent<UIButton>().pressedSprite = "0";
            zd_my_jindu.SetActive(false);
            mc_ID = 0;
            return;
        }
        else
        {
            zd_my_jindu.SetActive(true);
            zd_my_CombatAbility.gameObject.SetActive(true);
            zd_my_name.gameObject.SetActive(true);
            zd_my_blood.gameObject.SetActive(true);
            zd_my_head.GetComponent<UIButton>().tweenTarget.SetActive(true);
            targetDC = temp;
            // Static general data is looked up by the isMingJiang flag and the ID; it supplies the
            // name, the portrait and the combat coefficient.
            DaChen info = GameData.GetInstance().GetDaChenInfo(temp.isMingJiang, temp.dachenid);
            mc_ID = temp.dachenid;
            zd_my_name.text = info.name;
            // Soldiers are 5000 per level. Example: level 4 gives 20000; with zhaodouxishu 3 and
            // hualing 1 the combat value is 20000 * 3 * 2 = 120000.
            myCount = temp.level * 5000;
            int ca = myCount * info.zhaodouxishu * (temp.hualing + 1);
            zd_my_CombatAbility.text = "战斗力：" + ca;
            zd_my_blood.text = String.Empty + myCount;
            zd_my_blood.gameObject.SetActive(true);
            startSolider = myCount;
            temp_mySolider = startSolider;
            float part = 0;
            // Both counts are equal here, so the slider starts full; the check stops a general
            // with zero soldiers from dividing by zero.
            if (startSolider != 0)
            {
                part = temp_mySolider / startSolider;
            }
            zd_my_jindu.GetComponent<UISlider>().value = part;
            zd_my_head.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName = String.Empty + info.headId;
            zd_my_head.GetComponent<UIButton>().normalSprite = String.Empty + info.headId;
            zd_my_head.GetComponent<UIButton>().pressedSprite = String.Empty + info.headId;
        }
    }

    public void ShowMCPanel()
    {
        fb_selectPanel.SetActive(true);
        UpdateMcList();
    }

    public void UpdateMcList()
    {
        m_template.SetActive(false);
        // Pool pattern: existing rows are reused first. Example: 3 rows and 5 generals updates 3
        // and clones 2; 5 rows and 2 generals updates 2 and hides 3.
        List<DaChenInfo> list = GameMain.GetInstance().Me.GetDaChenForMingChen();
        if (m_objs.Count <= list.Count)
        {
            for (int i = 0; i < m_objs.Count; i++)
            {
                m_objs[i].GetComponent<UiSlotFBDachen>().SetInfo(list[i]);
                m_objs[i].SetActive(true);
            }
            for (int i = m_objs.Count; i < list.Count; i++)
            {
                GameObject temp = UIManager.Instance.AddItem2Grid(m_template, true);
                temp.gameObject.name = list[i].dachenid.ToString();
                temp.GetComponent<UiSlotFBDachen>().SetInfo(list[i]);
                m_objs.Add(temp);
            }
        }
        else
        {
            for (int i = 0; i < list.Count; i++)
            {
                m_objs[i].GetComponent<UiSlotFBDachen>().SetInfo(list[i]);
                m_objs[i].SetActive(true);
            }
            for (int i = list.Count; i < m_objs.Count; i++)
            {
                m_objs[i].SetActive(false);
            }
        }
    }

    public void UpdateZbList()
    {
        // The wave battle shows the report background; the king battle shows the player's own
        // damage and rank line instead.
        if (index == 1)
        {
            bg_zhanbao.SetActive(true);
            lab_sh.gameObject.SetActive(false);
        }
        else
        {
            bg_zhanbao.SetActive(false);
            lab_sh.gameObject.SetActive(true);
            string temp = GetMyPmInfo();
            // An empty result means the player's name is not in m_zbList, so the text shows damage
            // 0 and rank 100+.
            if (String.Empty.Equals(temp))
            {
                lab_sh.text = "[FF0000]您对BOSS造成的总伤害：[-] [00FF01]0[-] [FF0000]排名：[-][00FF01]100+";
            }
            else
            {
                // GetMyPmInfo returns "rank,damage", so info[0] is the rank and info[1] is the
                // damage.
                string[] info = temp.Split(',');
                lab_sh.text = "[FF0000]您对BOSS造成的总伤害：[-] [00FF01]" + info[1] + "[-] [FF0000]排名：[-][00FF01]" + info[0];
            }
        }
        m_zbTemplate.SetActive(false);
        // Report rows are renamed to their 1-based position and filled with the same reuse, clone
        // and hide pattern as the other lists.
        if (m_zbItemObjs.Count <= m_zbList.Count)
        {
            for (int i = 0; i < m_zbItemObjs.Count; i++)
            {
                m_zbItemObjs[i].name = (i + 1).ToString();
                m_zbItemObjs[i].transform.Find("txt_name").GetComponent<UILabel>().text = GetZhanBaoInfo(i + 1, m_zbList[i]);
                m_zbItemObjs[i].SetActive(true);
            }
            for (int i = m_zbItemObjs.Count; i < m_zbList.Count; i++)
            {
                GameObject temp = UIManager.Instance.AddItem2Grid(m_zbTemplate, true);
                temp.name = (i + 1).ToString();
                temp.transform.Find("txt_name").GetComponent<UILabel>().text = GetZhanBaoInfo(i + 1, m_zbList[i]);
                m_zbItemObjs.Add(temp);
            }
        }
        else
        {
            for (int i = 0; i < m_zbList.Count; i++)
            {
                m_zbItemObjs[i].name = (i + 1).ToString();
                m_zbItemObjs[i].transform.Find("txt_name").GetComponent<UILabel>().text = GetZhanBaoInfo(i + 1, m_zbList[i]);
                m_zbItemObjs[i].SetActive(true);
            }
            for (int i = m_zbList.Count; i < m_zbItemObjs.Count; i++)
            {
                m_zbItemObjs[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// flag is the 1-based line number placed before the text.
    /// </summary>
    private string GetZhanBaoInfo(int flag,string info)
    {
        string[] temp = info.Split(',');
        string result = String.Empty;
        if (index == 1)
        {
            string leixing = String.Empty;
            // A third field above 16 is shown as a silver amount; 16 or less is read as a treasure
            // ID and looked up in game data.
            if (int.Parse(temp[2]) > 16)
            {
                result = String.Empty + flag + ". " + temp[0] + "战胜第" + temp[1] + "波妖魔军团后，\n           红光一闪获得银两 +" + temp[2];
            }
            else
            {
                ZhenBaoInfo zbInfo = GameData.GetInstance().GetZhenbaoInfo(int.Parse(temp[2]));
                // Treasure types 1 to 4 get a category label; any other type leaves the label
                // empty.
                if (zbInfo.type == 1)
                {
                    leixing = "商业";
                }
                else if (zbInfo.type == 2)
                {
                    leixing = "农业";
                }
                else if (zbInfo.type == 3)
                {
                    leixing = "政治";
                }
                else if (zbInfo.type == 4)
                {
                    leixing = "军事";
                }
                result = String.Empty + flag + ". [00AA56]" + temp[0] + "[-][FFAA00]战胜第" + temp[1] + "波妖魔军团后，\n           红光一闪获得珍宝[-][00AA56]《" + zbInfo.name + "》   （" + leixing + "  +" + zbInfo.jiachengValue + ")[-]";
            }
        }
        else
        {
            // In the king battle a line has only the name and the total damage.
            result = String.Empty + flag + ". " + temp[0] + "      总伤害:"+temp[1];
        }
        return result;
    }

    private string GetMyPmInfo()
    {
        string result = String.Empty;
        // Returns the first line whose name matches the player. The rank is the list position plus
        // one, so it depends on the order the list arrived in.
        for (int i=0;i<m_zbList.Count;i++)
        {
            string[] temp = m_zbList[i].Split(',');
            if (temp[0].Equals(GameMain.GetInstance().Me.m_PlayerName))
            {
                result = (i + 1) + "," + temp[1];
                break;
            }
        }
        return result;
    }

    //更新兑换物品信息
    public void UpdateItemList()
    {
        m_templateDuiHuan.SetActive(false);
        if (m_ItemObjs.Count <= m_itemInfo.Count)
        {
            for (int i = 0; i < m_ItemObjs.Count; i++)
            {
                // Rows are named by item ID, and each gets the ID, the two other fields and the
                // constant 17.
                m_ItemObjs[i].gameObject.name = m_itemInfo[i].m_First.ToString();
                m_ItemObjs[i].GetComponent<UiSlotFBDuiHuan>().SetInfo(m_itemInfo[i].m_First, m_itemInfo[i].m_Second, m_itemInfo[i].m_third, 17);
                m_ItemObjs[i].SetActive(true);
            }
            for (int i = m_ItemObjs.Count; i < m_itemInfo.Count; i++)
            {
                GameObject temp = UIManager.Instance.AddItem2Grid(m_templateDuiHuan, true);
                temp.gameObject.name = m_itemInfo[i].m_First.ToString();
                temp.GetComponent<UiSlotFBDuiHuan>().SetInfo(m_itemInfo[i].m_First, m_itemInfo[i].m_Second, m_itemInfo[i].m_third, 17);
                m_ItemObjs.Add(temp);
            }
        }
        else
        {
            for (int i = 0; i < m_itemInfo.Count; i++)
            {
                m_ItemObjs[i].gameObject.name = m_itemInfo[i].m_First.ToString();
                m_ItemObjs[i].GetComponent<UiSlotFBDuiHuan>().SetInfo(m_itemInfo[i].m_First, m_itemInfo[i].m_Second, m_itemInfo[i].m_third, 17);
                m_ItemObjs[i].SetActive(true);
            }
            for (int i = m_itemInfo.Count; i < m_ItemObjs.Count; i++)
            {
                m_ItemObjs[i].SetActive(false);
            }
        }
    }

    //刷血方法
    public void ShuaXue()
    {
        zd_my_blood.gameObject.SetActive(false);
        zd_yao_blood.gameObject.SetActive(false);
        // Each call takes a quarter of the general's starting soldiers from both sides. Example:
        // myCount 20000 takes 5000 from each.
        int number = myCount / 4;
        temp_enemyCount = temp_enemyCount - number;
        // Below zero the enemy is set to 0 when winner is 0, and otherwise to 10% of its start.
        if (temp_enemyCount < 0)
        {
            if (fb_duizhanPanel.GetComponent<UIZFSJ_ZhanDouPanel>().winner == 0)
            {
                temp_enemyCount = 0;
            }
            else
            {
                temp_enemyCount = (int)(startenemyCount * 0.1);
            }
        }
        // The enemy slider is scaled against total, the maximum, not against the starting count.
        float ff = (float)temp_enemyCount / (float)total;
        zd_yao_jindu.GetComponent<UISlider>().value = ff;
        int number2 = myCount / 4;
        temp_mySolider = temp_mySolider - number2;
        // The general's side is floored the other way: 10% of its start when winner is 0, and 0
        // otherwise.
        if (temp_mySolider < 0)
        {
            if (fb_duizhanPanel.GetComponent<UIZFSJ_ZhanDouPanel>().winner == 0)
            {
                temp_mySolider = (int)(startSolider * 0.1);
            }
            else
            {
                temp_mySolider = 0;
            }
        }
        print(temp_mySolider + "      " + temp_enemyCount);
        ff = (float)temp_mySolider / (float)startSolider;
        zd_my_jindu.GetComponent<UISlider>().value = ff;
    }

    public void AskKaiZhan()
    {
        // 发起挑战
        if (mc_ID == 0)
        {
            //请选择大臣
            UIManager.Instance.ActiveMsgBox();
            GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("请选择出战将领");
            return;
        }
        else if (!isChuZhan(mc_ID))
        {
            //该大臣不能出战
            UIManager.Instance.ActiveMsgBox();
            GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("该大臣冷却中，无法出战,请更换名臣");
        }
        else if (GameMain.GetInstance().Me.m_tbCount >= myCount)
        {
            // The duel panel is opened right after the request: ps is set to 1, play is enabled
            // and the win, lose and face objects are hidden.
            ToServer.GetInstance().AskJiangShiDuiZhan(mc_ID, index);
            fb_duizhanPanel.GetComponent<UIZFSJ_ZhanDouPanel>().ps = 1;
            fb_duizhanPanel.GetComponent<UIZFSJ_ZhanDouPanel>().isPlay = true;
            fb_duizhanPanel.SetActive(true);
            fb_duizhanPanel.GetComponent<UIZFSJ_ZhanDouPanel>().win.gameObject.SetActive(false);
            fb_duizhanPanel.GetComponent<UIZFSJ_ZhanDouPanel>().lose.gameObject.SetActive(false);
            fb_duizhanPanel.GetComponent<UIZFSJ_ZhanDouPanel>().face.SetActive(false);
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("该大臣现有天兵不足，无法出战");
        }
    }

    public bool isChuZhan(int dcID)
    {
        // Returns true only when the ID is absent from the cooldown list; an empty list allows
        // every general.
        bool flag = true;
        for (int i = 0; i < m_zdList.Count; i++)
        {
            if (m_zdList[i].m_First == dcID)
            {
                flag = false;
                break;
            }
        }
        return flag;
    }

    public int isRecover(int dcID)
    {
        // Returns the stored rest time for the first matching ID, or 0 when the ID is not listed.
        int restTime = 0;
        for (int i = 0; i < m_zdList.Count; i++)
        {
            if (m_zdList[i].m_First == dcID)
            {
                restTime = m_zdList[i].m_Second;
                break;
            }
        }
        return restTime;
    }

    //显示战斗胜利界面
    public void ShowWinPanel()
    {
        fb_zd_winPanel.SetActive(true);
        fb_zd_losePanel.SetActive(false);
        if (index == 1)
        {
            win_info.gameObject.SetActive(true);
            win_info.text = "您歼灭了第" + cur_pici + "波妖魔军团！";
        }
        else
        {
            win_info.text = "您击杀了妖王！";
        }
        // A reward of zero hides both its value label and its caption.
        if (gainJG == 0)
        {
            win_jungong.gameObject.SetActive(false);//军功
            win_lab_jungong.SetActive(false);
        }
        else
        {
            win_jungong.gameObject.SetActive(true);//军功
            win_lab_jungong.SetActive(true);
            win_jungong.text = String.Empty + gainJG;//赋值军功
        }
        if (gainJF == 0)
        {
            win_jifen.gameObject.SetActive(false);//积分
            win_lab_jifen.SetActive(false);
        }
        else
        {
            win_jifen.gameObject.SetActive(true);//积分
            win_lab_jifen.SetActive(true);
            win_jifen.text = "+" + gainJF;//赋值积分
        }
        if (gainZbID == 0)
        {
            win_zb.gameObject.SetActive(false);//珍宝数量
            win_zb_num.gameObject.SetActive(false);
        }
        else
        {
            // IDs 1 to 16 are treasures shown with sprite 200 + ID (ID 5 gives "205") and x1.
            // Larger values are shown as an amount with sprite "107", in line with the above-16
            // rule in GetZhanBaoInfo.
            if (gainZbID >= 1 && gainZbID <= 16)
            {
                win_zb.spriteName = String.Empty + (200 + gainZbID);
                win_zb_num.text = "x1";
            }
            else
            {
                win_zb.spriteName = "107";
                win_zb_num.text = "x" + gainZbID;
            }
            win_zb_num.gameObject.SetActive(true);
            win_zb.gameObject.SetActive(true);
        }
    }

    //显示失败感言界面
    public void ShowLosePanel()
    {
        fb_zd_winPanel.SetActive(false);
        fb_zd_losePanel.SetActive(true);
        lose_lab_jungong.gameObject.SetActive(true);
        lose_jungong.gameObject.SetActive(true);
        // In the wave battle the merit reward is hidden when zero and consume is shown as enemies
        // killed. In the king battle points are always shown, even +0, and consume is shown as
        // damage.
        if (index == 1)
        {
            lose_lab_jungong.text = "军功";
            if (gainJG != 0)
            {
                lose_jungong.text = "+" + gainJG;
            }
            else
            {
                lose_lab_jungong.gameObject.SetActive(false);
                lose_jungong.gameObject.SetActive(false);
            }
            fb_zd_losePanel.transform.Find("lbl_msg").GetComponent<UILabel>().text = "您歼灭了" + consume + "个妖魔";
        }
        else
        {
            lose_lab_jungong.text = "积分";
            lose_jungong.text = "+" + gainJF;
            fb_zd_losePanel.transform.Find("lbl_msg").GetComponent<UILabel>().text = "您对妖王造成了" + consume + "伤害";
        }
    }
    //关闭战斗结果弹出层
    public void ClosePanel()
    {
        // The result panel to close is chosen from the duel panel's winner. The screen is then
        // refreshed from targetDC and the battle reports are requested again.
        if (fb_duizhanPanel.GetComponent<UIZFSJ_ZhanDouPanel>().winner == 1)
        {
            fb_zd_losePanel.SetActive(false);
        }
        else
        {
            fb_zd_winPanel.SetActive(false);
        }
        UpdateInfo();
        ToServer.GetInstance().AskYZZhanbao(index);
    }

    public void ClosePerPanel(GameObject btn)
    {
        UIManager.Instance.ClosePanel(btn);
    }

    public void Leave()
    {
        // Goes back to the main screen and destroys this panel object; Instance and jsfubenPanel
        // are not reset here.
        UIManager.Instance.ActiveMain3Panel();
        GameObject.Destroy(jsfubenPanel);
    }
}
