/*
 * Drives the league dungeon window, which has a floor list, a page to pay for the next floor, a
 * fight page where a chosen minister attacks the boss, a result popup, an aura page and a
 * clear-info page. Each page sends its request through ToServer. Its widgets are filled from
 * public fields such as mainItemInfo, bossBlood, shanghai and m_dcInfo, which this class reads but
 * does not fill itself. Row lists keep the GameObjects they created before and add rows only when
 * more data arrives. A fight runs in Update in two phases: isPlay moves the minister head, then
 * isShow keeps the result up for three seconds and restores the fight controls.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class UILM_FuBenPanel : UIGamePanelBase
{
    /// <summary>
    /// Set in Init to this component; other code reaches the panel through it.
    /// </summary>
    public static UILM_FuBenPanel Instance;
    public static GameObject fbPanel;
    /// <summary>
    /// 副本主界面
    /// </summary>
    public GameObject fbmainPanel;

    public GameObject zhansunPanel;

    //光环
    public GameObject fbghPanel;
    public UILabel jc_sum;
    public GameObject[] ghItem; 

    //通关信息
    public GameObject infoPanel;
    public UILabel killBoss;
    public UILabel gainExp;
    public UILabel finaler;
    public GameObject m_template_infoItem;
    private List<GameObject> infoItem;
    [HideInInspector]
    public List<string> infoItemInfo;
    [HideInInspector]
    public int infoTargetId;

    /// <summary>
    /// 战斗界面
    /// </summary>
    public GameObject fb_zhandouPanel;
    public UILabel bloods;
    public GameObject bloodsTiao;
    public UILabel dc_combatAbility;
    public GameObject bg_combatAbility;
    public UISprite bossIcon;
    public UISprite bossName;
    public GameObject dcTip;
    public GameObject dcHead;
    public GameObject btn_combat;
    public GameObject kuang;
    [HideInInspector]
    public int bossId;
    [HideInInspector]
    public int dcId;

    //选择大臣
    public GameObject dachenPanel;
    public UILabel m_sol;
    public GameObject m_template_dc;
    private List<GameObject> dcItems;

    //战斗结果
    public GameObject resultPanel;
    public UILabel sh;
    public UILabel gx;   
    [HideInInspector]
    public int shanghai;
    [HideInInspector]
    public int gainContribute;
  


    //挑战 开启下一级
    public GameObject OpenPanel;
    public UILabel m_gold;
    public UILabel consume_gold;
    public UILabel lm_money;
    public UILabel consume_lmMoney;
    [HideInInspector]
    public int targetId;
    [HideInInspector]
    public int bossBlood;
    [HideInInspector]
    public int curShanghai;

    public GameObject m_template_mainItem;
    //副本列表项
    private List<GameObject> mainItem;
    [HideInInspector]
    public List<string> mainItemInfo;

    [HideInInspector]
    public List<PairData> m_dcInfo;

    /// <summary>
    /// contY collects frame time toward the next 0.1 s head-animation step, starY holds the head's
    /// y from before the fight, and tempY is the y the head is moved to.
    /// </summary>
    float contY = 0f;
    float starY = 0f;
    float tempY = 0f;
    bool isPlay = false;

    /// <summary>
    /// isShow keeps the result popup up, showTime counts the whole seconds left, and contS collects
    /// frame time toward the next second.
    /// </summary>
    bool isShow = false;
    int showTime = 3;
    float contS = 0f;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Every 0.1 s tempY rises by 50. With starY 0 the head sits at 50 after 0.1 s. At 0.2 s
        // tempY reaches 100, so the head snaps back to starY and the result phase begins.
        if (isPlay)
        {
            contY += Time.deltaTime;
            if (contY >= 0.1f)
            {
                contY = 0f;
                tempY += 50f;
                if (tempY >= 100f)
                {
                    dcHead.gameObject.transform.localPosition = new Vector3(dcHead.gameObject.transform.localPosition.x, starY, dcHead.gameObject.transform.localPosition.z);
                    isPlay = false;
                    contY = 0f;
                    isShow = true;
                    ShowResultPanel();
                    UpdateBloodsInfo();
                }
                else
                {
                    dcHead.gameObject.transform.localPosition = new Vector3(dcHead.gameObject.transform.localPosition.x, tempY, dcHead.gameObject.transform.localPosition.z);
                }

            }
        }
        if (isShow)
        {
            contS += Time.deltaTime;
            if (contS >= 1f)
            {
                // Subtracting one second keeps the leftover time, so slow frames do not stretch
                // the three-second countdown.
                contS--;
                showTime--;
            }
            // At zero the counters are reset for the next fight, and the controls hidden in
            // AskCombat come back.
            if (showTime <= 0)
            {
                contS = 0f;
                showTime = 3;
                isShow = false;
                resultPanel.SetActive(false);
                btn_combat.SetActive(true);
                bg_combatAbility.SetActive(true);
                kuang.SetActive(true);
                bossName.gameObject.SetActive(true);
                // A boss with no blood left sends a new request for the floor list.
                if (bossBlood == 0)
                {
                    this.AskMainInfo();
                }
            }
        }

    }

    /// <summary>
    /// Creates every list the class uses. It must run before any list-filling method, or those
    /// methods meet null lists.
    /// </summary>
    public override void Init()
    {
        Instance = this;
        fbPanel = this.gameObject;
        mainItem = new List<GameObject>();
        dcItems = new List<GameObject>();
        mainItemInfo = new List<string>();
        infoItem = new List<GameObject>();
        infoItemInfo = new List<string>();
        m_dcInfo = new List<PairData>();
    }

    /// <summary>
    /// Shows only the main page and requests floor data. The rows themselves are built later by
    /// ActiveFBMainPanel from mainItemInfo.
    /// </summary>
    public override void OnActivePanel()
    {
        fbmainPanel.SetActive(true);
        fbghPanel.SetActive(false);
        zhansunPanel.SetActive(false);
        infoPanel.SetActive(false);
        fb_zhandouPanel.SetActive(false);
        OpenPanel.SetActive(false);
        m_template_mainItem.SetActive(false);
        AskMainInfo();
    }

    public void AskMainInfo()
    {
        ToServer.GetInstance().AskFindOpenLmfbInfo();
    }

    /// <summary>
    /// 主界面
    /// </summary>
    public void ActiveFBMainPanel()
    {
        fbmainPanel.SetActive(true);
        fbghPanel.SetActive(false);
        zhansunPanel.SetActive(false);
        infoPanel.SetActive(false);
        fb_zhandouPanel.SetActive(false);
        OpenPanel.SetActive(false);
        UpdateList();

    }

    /// <summary>
    /// Existing rows are refilled by index, and extra entries get new rows from the template. Rows
    /// are named by their 1-based position, so the third row is "3", and AskOpenFuBen reads that
    /// name back as a number.
    /// </summary>
    private void UpdateList()
    {
        m_template_mainItem.SetActive(false);
        if (mainItem.Count <= mainItemInfo.Count)
        {
            for (int i = 0; i < mainItem.Count; i++)
            {
                mainItem[i].gameObject.name = "" + (i + 1);
                mainItem[i].GetComponent<UiSlotLmfbItem>().SetInfo(mainItemInfo[i]);
            }
            for (int j = mainItem.Count; j < mainItemInfo.Count; j++)
            {
                GameObject go = UIManager.Instance.AddItem2Grid(m_template_mainItem, true);
                go.gameObject.name = "" + (j + 1);
                go.GetComponent<UiSlotLmfbItem>().SetInfo(mainItemInfo[j]);
                mainItem.Add(go);
            }
        }
    }

    /// <summary>
    /// 开启下一层界面
    /// </summary>
    public void ActiveOpenPanel()
    {
        OpenPanel.SetActive(true);
        m_gold.text = "" + GameMain.GetInstance().Me.m_Gold;
        // The gold cost is 10 when the league is level 1, otherwise (targetId − 1) × 20. For
        // example, targetId 4 costs 60.
        if (UILM_MainPanel.Instance.myLm.level == 1)
        {
            consume_gold.text = ""+10;
        }
        else
        {
            consume_gold.text = "" + ((this.targetId -1) * 20);
        }
        lm_money.text = "" + UILM_MainPanel.Instance.myLm.money;
        // The league money cost is 100 for target 1, otherwise (targetId − 1) × 200. For example,
        // targetId 3 costs 400.
        if (targetId == 1)
        {
            consume_lmMoney.text = "" + 100;
        }
        else
        {
            consume_lmMoney.text = "" + ((this.targetId - 1) * 200);
        }
    }

    public void AskOpenFuBen(GameObject btn)
    {
        // The boss id is read from the name of the button's parent, so that parent must be named
        // with a plain integer. int.Parse throws on anything else.
        int bossid = int.Parse(btn.transform.parent.name);
        ToServer.GetInstance().AskOpenLmfb(bossid, targetId);
        OpenPanel.SetActive(false);

    }

    /// <summary>
    /// 战斗页面
    /// </summary>
    public void ActiveZhanDouPanel()
    {
        fb_zhandouPanel.SetActive(true);
        dachenPanel.SetActive(false);
        // The icon sprite uses bossId × 11, so boss 3 gives "33_1".
        int bid = bossId * 10 + bossId;
        bossIcon.spriteName = "" + bid + "_1";
        bossName.spriteName = "" + bossId;
        UpdateBloodsInfo();
        // The fight button and the power label stay hidden until SetDcChenInfo picks a minister.
        btn_combat.SetActive(false);
        dcHead.SetActive(false);
        dcTip.SetActive(true);
        bg_combatAbility.gameObject.SetActive(false);
    }

    public void UpdateBloodsInfo()
    {
        Lmfb info = GameData.GetInstance().GetLmfbData(this.bossId);
        // Full blood is bloods × level + bloods × (level − 1) / 2, with the integer division done
        // after the multiply. With bloods 1000 and league level 3 this is 3000 + 1000 = 4000. A
        // bossBlood of 1000 then gives 0.25, a bar 47 of 190 wide, and the text "25%".
        int tempS = info.bloods*UILM_MainPanel.Instance.myLm.level+ info.bloods * (UILM_MainPanel.Instance.myLm.level-1)/2;
        float temp = (float)bossBlood/(float)tempS;
        int tempi = (int)(temp * 190);
        bloodsTiao.GetComponent<UISlider>().foregroundWidget.width = tempi;
        // Multiplying by 1000 and dividing by 10 truncates the percentage to one decimal, so
        // 0.12345 becomes 12.3.
        int tempi2 = (int)(temp * 1000);
        float tempf = (float)tempi2 / 10f;
        bloods.text = "" + tempf + "%";
    }

    public void SetDcChenInfo(int id)
    {
        dcId = id;
        DaChenInfo info = GameMain.GetInstance().Me.GetMyChenZi(id);
        DaChen dcInfo = GameData.GetInstance().GetDaChenInfo(false, id);
        dcHead.GetComponent<UISprite>().spriteName = "" + dcInfo.headId;
        dcHead.SetActive(true);
        dcTip.SetActive(false);
        // Power is minister level × 5000 × the minister's coefficient. For example, level 2 with
        // coefficient 3 shows 30000.
        int combat = info.level * 5000*dcInfo.zhaodouxishu;
        dc_combatAbility.text = "战斗力：" + combat;
        bg_combatAbility.gameObject.SetActive(true);
        btn_combat.SetActive(true);
    }

    public void AskCombat()
    {
        // dcId 0 means no minister has been picked yet.
        if (dcId != 0)
        {
            // A minister already listed in m_dcInfo gets the cooldown message and cannot fight.
            if (!isChuZhan(dcId))
            {
                // The head's current y is saved so Update can put it back after the animation.
                starY = dcHead.gameObject.transform.localPosition.y;
                tempY = starY;
                btn_combat.SetActive(false);
                kuang.SetActive(false);
                bg_combatAbility.SetActive(false);
                bossName.gameObject.SetActive(false);
                isPlay = true;
                // The animation starts before the request is sent. The result shows shanghai and
                // gainContribute at its end, and again when a later reply brings this fight's.
                ToServer.GetInstance().AskKaiZhanLmfb(dcId, this.bossId);
            }
            else
            {
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("冷却中，请更换名臣出战");
            }
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("请选择名臣出战");
        }

    }

    /// <summary>
    /// 大臣列表
    /// </summary>
    public void AskSelectDC()
    {
        dachenPanel.SetActive(true);
        m_sol.text = "" + GameMain.GetInstance().Me.m_tbCount;
        UpdateDCList();
    }

    /// <summary>
    /// Returns true when any entry of m_dcInfo has this id as m_First; an empty list returns false.
    /// </summary>
    public bool isChuZhan(int dcID)
    {
        bool have = false;
        for (int i = 0; i < m_dcInfo.Count; i++)
        {
            if (m_dcInfo[i].m_First == dcID)
            {
                have = true;
                break;
            }
        }
        return have;
    }

    /// <summary>
    /// Returns m_Second of the first entry with this id, or 0 when no entry matches.
    /// </summary>
    public int isRecover(int dcID)
    {
        int time = 0;
        for (int i = 0; i < m_dcInfo.Count; i++)
        {
            if (m_dcInfo[i].m_First == dcID)
            {
                time = m_dcInfo[i].m_Second;
                break;
            }
        }
        return time;

    }



    public void UpdateDCList()
    {
        m_template_dc.SetActive(false);
        List<DaChenInfo> list = GameMain.GetInstance().Me.GetDaChenForMingChen();

        // A row is kept for every minister so row indexes match list indexes. Rows are only
        // shown and filled for ministers with level above 0.
        if (dcItems.Count < list.Count)
        {
            for (int i = 0; i < dcItems.Count; i++)
            {
                dcItems[i].gameObject.name = "" + (i + 1);
                if (list[i].level > 0)
                {
                    dcItems[i].GetComponent<UiSlotDaChenOfLm>().SetInfo(list[i]);
                }
                dcItems[i].SetActive(list[i].level > 0);
            }
            for (int j = dcItems.Count; j < list.Count; j++)
            {
                GameObject go = UIManager.Instance.AddItem2Grid(m_template_dc, true);
                go.gameObject.name = "" + (j + 1);
                if (list[j].level > 0)
                {
                    go.GetComponent<UiSlotDaChenOfLm>().SetInfo(list[j]);
                }
                go.SetActive(list[j].level > 0);
                dcItems.Add(go);


            }
        }
        else
        {
            // When there are at least as many rows as ministers, rows past the end of the list are
            // hidden rather than destroyed, so they stay available for reuse.
            for (int i = 0; i < list.Count; i++)
            {
                dcItems[i].gameObject.name = "" + (i + 1);
                if (list[i].level > 0)
                {
                    dcItems[i].GetComponent<UiSlotDaChenOfLm>().SetInfo(list[i]);
                }
                dcItems[i].SetActive(list[i].level > 0);
            }
            for (int i = list.Count; i < dcItems.Count; i++)
            {
                dcItems[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// 结果界面
    /// </summary>
    public void ShowResultPanel()
    {
        print("dsdsff  ");
        resultPanel.SetActive(true);
        // The label presents bossId as the floor level of the boss.
        sh.text = "您对" + this.bossId + "级副本BOSS造成了\n\n" + this.shanghai + "伤害";
        gx.text = "贡献+" + this.gainContribute;

    }

    /// <summary>
    /// 展示函送展开窗口
    /// </summary>
    public void ActiveZhanSunPanel()
    {
        zhansunPanel.SetActive(true);
    }

    /// <summary>
    /// 光环窗口
    /// </summary>
    public void ActiveGuangHuangPanel()
    {
        fbghPanel.SetActive(true);
        SetGuangHuangInfo();
    }

    /// <summary>
    /// The aura total is the first item's percentage plus 5 for each later item whose floor state
    /// is not 0. For example, info.value 0.05 and qjLev 2 give 10, and two open floors bring the
    /// total to 20%.
    /// </summary>
    public void SetGuangHuangInfo()
    {
        int qjLev = GetQjLevel();
        JianZhu info = GameData.GetInstance().GetJianZhuInfo(14);
        float value = 0;
        // At level 0 the first item previews the level-1 bonus but adds nothing to the total.
        if (qjLev == 0)
        {
            //兵马俑没开
            //灰色
            ghItem[0].transform.Find("lbl_kaiqi").gameObject.SetActive(false);
            ghItem[0].transform.Find("lbl_guanbi").gameObject.SetActive(true);
            ghItem[0].transform.Find("txt_name").GetComponent<UILabel>().text = "1级兵马俑光环";
            ghItem[0].transform.Find("txt_guanghuanxiaoguo").GetComponent<UILabel>().text = "名臣战斗力加成 +" + info.value * 100 + "%";
        }
        else
        {
            //开启 
            ghItem[0].transform.Find("lbl_kaiqi").gameObject.SetActive(true);
            ghItem[0].transform.Find("lbl_guanbi").gameObject.SetActive(false);
            float tempValue = info.value * 100 * qjLev;
            ghItem[0].transform.Find("txt_name").GetComponent<UILabel>().text = qjLev + "级兵马俑光环";
            ghItem[0].transform.Find("txt_guanghuanxiaoguo").GetComponent<UILabel>().text = "名臣战斗力加成 +" + tempValue + "%";
            value = tempValue;
        }

        // Item i is matched to floor id i, so ghItem must be ordered by floor id starting from 1.
        for (int i = 1; i < ghItem.Length; i++)
        {
            int state = GetFuBenState(i);
            if (state == 0)
            {
                ghItem[i].transform.Find("lbl_kaiqi").gameObject.SetActive(false);
                ghItem[i].transform.Find("lbl_guanbi").gameObject.SetActive(true);
            }
            else
            {
                value = value + 5;
                ghItem[i].transform.Find("lbl_kaiqi").gameObject.SetActive(true);
                ghItem[i].transform.Find("lbl_guanbi").gameObject.SetActive(false);
            }
        }
        jc_sum.text = value + "%";

    }

    /// <summary>
    /// Takes the first comma field of the first '|' segment of qjLevel, so "2,5|..." gives 2.
    /// int.Parse throws if that field is not a number.
    /// </summary>
    private int GetQjLevel()
    {
        string tempStr = UILM_MainPanel.Instance.myLm.qjLevel;
        string[] temp = tempStr.Split('|');
        string[] tempS = temp[0].Split(',');
        return int.Parse(tempS[0]);
    }

    /// <summary>
    /// Each mainItemInfo entry is comma-separated, with the floor id in field 0 and its state in
    /// field 4. An id with no entry gives 0, which is shown as closed.
    /// </summary>
    private int GetFuBenState(int fbID)
    {
        for (int i = 0; i < mainItemInfo.Count; i++)
        {
            string[] temp = mainItemInfo[i].Split(',');
            if (int.Parse(temp[0]) == fbID)
            {
                return int.Parse(temp[4]);
            }
        }
        return 0;
    }

    public void AskInfo()
    {

         // 通关信息
        print("aaaaa    " + infoTargetId);
        ToServer.GetInstance().AskFindLmfbKzInfo(this.infoTargetId);
    }

    /// <summary>
    /// 显示通关信息
    /// </summary>
    public void ActiveInfoPanel()
    {
        // Rows are filled before the labels. The experience shown is infoTargetId × 100, so level
        // 5 shows 500.
        infoPanel.SetActive(true);
        UpdateInfoList();
        killBoss.text = ""+this.infoTargetId+"级BOSS";
        gainExp.text = "+"+this.infoTargetId * 100;
        
        finaler.text = FindFinaler();
    }

    /// <summary>
    /// Returns field 0 of the first entry whose field 3 is 1, or an empty string when no entry
    /// matches.
    /// </summary>
    private string FindFinaler()
    {
        for (int i = 0; i < infoItemInfo.Count; i++)
        {
            string[] temp = infoItemInfo[i].Split(',');
            if (int.Parse(temp[3]) ==1)
            {
                return temp[0];
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// Uses the same reuse scheme as UpdateDCList: rows are kept, refilled with their 1-based
    /// index, and hidden past the end of the data.
    /// </summary>
    private void UpdateInfoList()
    {
        m_template_infoItem.SetActive(false);
        if (infoItem.Count < infoItemInfo.Count)
        {
            for (int i = 0; i < infoItem.Count; i++)
            {
                infoItem[i].gameObject.name = "" + (i + 1);
                infoItem[i].GetComponent<UiSlotPdThour>().SetInfo(i + 1, infoItemInfo[i], 38);
                infoItem[i].SetActive(true);
            }
            for (int j = infoItem.Count; j < infoItemInfo.Count; j++)
            {
                GameObject go = UIManager.Instance.AddItem2Grid(m_template_infoItem, true);
                go.gameObject.name = "" + (j + 1);
                go.GetComponent<UiSlotPdThour>().SetInfo(j + 1, infoItemInfo[j], 38);
                infoItem.Add(go);
            }
        }
        else
        {
            for (int i = 0; i < infoItemInfo.Count; i++)
            {
                infoItem[i].gameObject.name = "" + (i + 1);
                infoItem[i].GetComponent<UiSlotPdThour>().SetInfo(i + 1, infoItemInfo[i], 38);
                infoItem[i].SetActive(true);
            }
            for (int i = infoItemInfo.Count; i < infoItem.Count; i++)
            {
                infoItem[i].SetActive(false);
            }
        }
    }
}
