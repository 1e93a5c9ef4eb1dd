/*
 * Lists the player's officials as slots cloned from a template and runs two timed flows in Update.
 * The first flow steps through the strings in `result`. Each entry is shown for 1.5 s, followed by
 * a 0.5 s gap, while `index` advances until it equals the count; then the list is cleared and the
 * slots are refreshed. The second flow is a rebirth sequence: ActiveZsForCiHuanLing picks the
 * rebirth item, ActiveZsForHualingPanel starts a countdown, and when it ends the aptitude
 * allocation screen opens. Callers must set dcID before the rebirth or allocation methods.
 * UpdateItemInfo, UpDateDaChenList and UpdatePeiDian are the public refresh points.
 */
using UnityEngine;
using System.Collections.Generic;
public class UIHLY_DaChenListPanel : UIGamePanelBase
{
    /// <summary>
    /// Assigned in Init so other code can reach the active panel without a lookup.
    /// </summary>
    public static UIHLY_DaChenListPanel Instance;
    public static GameObject dachenlistPanel;
    //展示道具效果
    public GameObject resultPanel;
    public UILabel lab_sy;	//声望
    public UILabel lab_ny; // 能力
    public UILabel lab_zz;	//资质
    public UILabel lab_js;   //经时间
    /// <summary>
    /// Shared timer for both the display phase and the gap phase; it is reset to 0 at every phase
    /// change so the phases never add up.
    /// </summary>
    private float cnt;
    /// <summary>
    /// True while a result is on screen; Update hides it after 1.5 s.
    /// </summary>
    private bool isShow;
    /// <summary>
    /// True during the 0.5 s gap between two results. ShowResult also sets it directly to skip
    /// empty entries.
    /// </summary>
    private bool isDelt;
    [HideInInspector]
    public bool isWaiting;
    [HideInInspector]
    public bool isStart;   //使用道具
    [HideInInspector]
    public int sjID;
    [HideInInspector]
    public int dcID;
    private int index = 0;    //使用道具后  结果的索引
    [HideInInspector]
    public List<string> result;
    private string curRe;
    //-------------------------
    public GameObject m_template;
    /// <summary>
    /// Slots in creation order, each named by its official's dachenid; UpdateItemInfo parses these
    /// names back to ints to match data.
    /// </summary>
    private List<GameObject> m_objList;
    //转生面板
    public GameObject zsPanel;
    public GameObject uPropPanel;
    public UISprite dc_head;
    public UILabel dc_name;
    public UILabel curLevel;
    public UILabel totalSx;
    public UISprite icon;
    public UILabel extraLimit;
    public UILabel extraZizhi;
    public UILabel propName;

    //转生炼化
    public GameObject huaLingPanel;
    public UISprite hl_icon;

    //资质配点
    public GameObject peiDianPanel;
    public UISprite cur_dc_head;
    public UILabel cdc_name;
    public UILabel level;
    public UILabel totalValue;
    public UILabel peidianCount;
    public UILabel zz_bus;
    public UILabel zz_agr;
    public UILabel zz_pol;
    public UILabel zz_mol;
    public GameObject btn_dian;

    //提示面板
    public GameObject msgTipPanel;

    /// <summary>
    /// Working aptitude values while points are being allocated; they reach the server only in
    /// AskConfirmPeidain, and Reset discards them.
    /// </summary>
    int cur_zz_bus = 0;
    int cur_zz_agr = 0;
    int cur_zz_pol = 0;
    int cur_zz_mol = 0;
    int cur_peidian = 0;

    /// <summary>
    /// Set from the rebirth count in ActiveZsForCiHuanLing and read again by
    /// ActiveZsForHualingPanel for its icon, so the two must run in that order.
    /// </summary>
    int itemID;     //当前转生使用道具ID
    [HideInInspector]
    public bool isMsg;

    /// <summary>
    /// Enables the refinement countdown in Update; it is set only by ActiveZsForHualingPanel.
    /// </summary>
    bool isCihl;
    float cont;

    /// <summary>
    /// Starts at 1, so the first refinement ends after about one second (1 to 2). It is reset to 0
    /// afterwards, so later ones need two ticks, about two seconds.
    /// </summary>
    int ShowTime = 1;
    void Start()
    {

    }

    void Update()
    {
        //效果
        if (isShow)
        {
            // Display phase: once 1.5 s have passed, hide the result, count it as shown, and move
            // to the gap phase.
            cnt += Time.deltaTime;
            if (cnt >= 1.5f)
            {
                index++;
                resultPanel.SetActive(false);
                cnt = 0;
                isShow = false;
                isDelt = true;
            }
        }
        if (isDelt)
        {
            cnt += Time.deltaTime;
            // Gap phase: after 0.5 s either finish or request the next result. For example, with 3
            // results, index is 3 after the third one, so the list is cleared and index is reset.
            if (cnt >= 0.5f)
            {
                isDelt = false;
                cnt = 0;
                isWaiting = true;
                if (index == result.Count)
                {
                    result.Clear();
                    index = 0;
                    isWaiting = false;
                    isStart = false;
                    UpdateItemInfo();
                }
            }
        }


        //洗资质
        if (isWaiting)
        {
            // Runs in the same frame the gap ends. It shows result[index], or, for an empty list,
            // ends the flow at once and refreshes the slots.
            if (!isDelt)
            {
                if (result.Count != 0)
                {
                    curRe = result[index];
                    ShowResult();
                }
                else
                {
                    isStart = false;
                    UpdateItemInfo();
                }

                isWaiting = false;
            }
        }
        // Refinement countdown: cont keeps its leftover fraction after each whole second, so
        // ShowTime ticks once per second.
        if (isCihl)
        {
            cont += Time.deltaTime;
            if (cont >= 1f)
            {
                cont -= 1f;
                ShowTime++;
            }
            if (ShowTime >= 2)
            {
                ShowTime = 0;
                cont = 0f;
                isCihl = false;
                zsPanel.SetActive(false);
                // When the countdown ends, the allocation screen opens automatically. The message
                // tip follows only if isMsg was set beforehand, and the flag is cleared once used.
                ActiveZsForPeiDianPanel();
                if (isMsg)
                {
                    ActiveZsForMsgTip();
                    isMsg = false;
                }
            }
        }
    }

    /// <summary>
    /// Must run before any list or result method, because it creates m_objList and result.
    /// </summary>
    public override void Init()
    {
        Instance = this;
        dachenlistPanel = this.gameObject;
        m_objList = new List<GameObject>();
        result = new List<string>();

    }
    public override void OnActivePanel()
    {
        // The template stays hidden; the slot list itself is rebuilt later through
        // UpDateDaChenList, not here.
        m_template.SetActive(false);
        ToServer.GetInstance().AskNationalPower(0);//刷新威望
        ToServer.GetInstance().AskDaChenData();//刷新大臣数据
        resultPanel.SetActive(false);
        zsPanel.SetActive(false);
    }

    /// <summary>
    /// Shows the rebirth container with all four sub-panels hidden, so each caller then enables
    /// just the one it needs.
    /// </summary>
    void ActiveZsPanel()
    {
        zsPanel.SetActive(true);
        uPropPanel.SetActive(false);
        huaLingPanel.SetActive(false);
        msgTipPanel.SetActive(false);
        peiDianPanel.SetActive(false);
    }
    //请求转生
    public void ActiveZsForCiHuanLing()
    {
        // hualing is the official's rebirth count; at 4 only the limit message is shown and
        // nothing else changes.
        DaChenInfo dcinfo = GameMain.GetInstance().Me.GetMyChenZi(dcID);
        if (dcinfo.hualing == 4)
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("转生已达上限");
            return;
        }
        ActiveZsPanel();
        uPropPanel.SetActive(true);
        DaChen dachen = GameData.GetInstance().GetDaChenInfo(false, (int)dcinfo.dachenid);
        dc_head.spriteName = string.Empty + dachen.headId;
        dc_name.text = string.Empty + dachen.name;
        // Both sides of the slash show the same current level.
        curLevel.text = string.Empty + dcinfo.level + " / " + dcinfo.level;
        totalSx.text = string.Empty + dcinfo.GetTotalAbility();
        // The rebirth count selects the item: 0 gives 105, 1 gives 106, 2 gives 112 and 3 gives
        // 113.
        int[] pids = { 105, 106, 112, 113 };
        itemID = 0;
        itemID = pids[dcinfo.hualing];
        ItemInfo info = GameData.GetInstance().GetItemInfo(itemID);
        icon.spriteName = string.Empty + info.iconId;
        // The limit bonus comes from the item's value, while the aptitude bonus is always shown as
        // +1.
        extraLimit.text = "+" + info.value;
        extraZizhi.text = "+" + 1;
        propName.text = string.Empty + info.name;

    }

    //转生炼化
    public void ActiveZsForHualingPanel()
    {
        // Relies on itemID chosen earlier by ActiveZsForCiHuanLing; setting isCihl hands control
        // to the Update countdown.
        ActiveZsPanel();
        huaLingPanel.SetActive(true);
        ItemInfo info = GameData.GetInstance().GetItemInfo(itemID);
        hl_icon.spriteName = string.Empty + info.iconId;
        isCihl = true;
    }
    //资质配点
    public void ActiveZsForPeiDianPanel()
    {
        ActiveZsPanel();
        peiDianPanel.SetActive(true);
        btn_dian.SetActive(true);
        DaChenInfo dcinfo = GameMain.GetInstance().Me.GetMyChenZi(dcID);
        DaChen dachen = GameData.GetInstance().GetDaChenInfo(false, (int)dcinfo.dachenid);
        cur_dc_head.spriteName = string.Empty + dachen.headId;
        cur_peidian = dcinfo.peiDianNum;
        cdc_name.text = dachen.name;
        totalValue.text = string.Empty + dcinfo.GetTotalAbility();
        // Hides the allocation button when the stored point count exceeds the rebirth count, e.g.
        // 2 points after 1 rebirth.
        if (cur_peidian > (int)dcinfo.hualing)
        {
            btn_dian.SetActive(false);
        }
        // Reloads the working values, which also overwrites cur_peidian from peiDianNum again.
        Reset();
    }

    public void Reset()
    {
        // Discards unconfirmed clicks by reloading the remaining points and the four aptitude
        // totals from the official's data, then redraws.
        DaChenInfo info = GameMain.GetInstance().Me.GetMyChenZi(dcID);
        cur_peidian = info.peiDianNum;
        cur_zz_agr = info.GetTotalZiZhiValue((int)ZizhiType.AGR);
        cur_zz_bus = info.GetTotalZiZhiValue((int)ZizhiType.BUS);
        cur_zz_mol = info.GetTotalZiZhiValue((int)ZizhiType.MOL);
        cur_zz_pol = info.GetTotalZiZhiValue((int)ZizhiType.POL);
        SetCurValue();
    }
    void SetCurValue()
    {
        zz_agr.text = string.Empty + cur_zz_agr;
        zz_bus.text = string.Empty + cur_zz_bus;
        zz_mol.text = string.Empty + cur_zz_mol;
        zz_pol.text = string.Empty + cur_zz_pol;
        peidianCount.text = "剩余资质点：" + cur_peidian;
    }
    //资质配点
    public void PeiDian(GameObject btn)
    {
        // Each click spends one point on the stat picked by the button's parent name: box1 for
        // bus, box2 for agr, box3 for pol, box4 for mol.
        if (cur_peidian == 0)
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("无可分配的资质点");
            return;
        }
        cur_peidian--;
        if (btn.transform.parent.name == "box1")
        {
            cur_zz_bus++;
        }
        else if (btn.transform.parent.name == "box2")
        {
            cur_zz_agr++;
        }
        else if (btn.transform.parent.name == "box3")
        {
            cur_zz_pol++;
        }
        else if (btn.transform.parent.name == "box4")
        {
            cur_zz_mol++;
        }
        SetCurValue();
    }
    //确认配点
    public void AskConfirmPeidain()
    {
        // Every point must be spent before sending; the values go in bus, agr, pol, mol order,
        // e.g. "12,8,10,9".
        if (cur_peidian != 0)
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("你还有剩余的资质点");
            return;
        }
        string datas = cur_zz_bus + "," + cur_zz_agr + "," + cur_zz_pol + "," + cur_zz_mol;
        ToServer.GetInstance().AskConfirmPeiDian(dcID, datas);
    }
    //指导后台配点成功  通知前台更新资质点数
    public void UpdatePeiDian()
    {
        // Only adds one remaining point and redraws; the four aptitude values are not reloaded
        // here.
        cur_peidian++;
        SetCurValue();
    }
    public void AskBuyZizhi()
    {
        // Hides the tip before sending the request, so the panel does not wait for a reply.
        msgTipPanel.SetActive(false);
        ToServer.GetInstance().AskBuyZiZhi(dcID);
    }
    public void AskZhuanSheng()
    {
        // The rebirth container closes before the request is sent.
        zsPanel.SetActive(false);
        ToServer.GetInstance().AskZhuanSheng(dcID);
    }

    public void ActiveZsForMsgTip()
    {
        msgTipPanel.SetActive(true);
    }
    //展示效果
    public void ShowResult()
    {

        // An empty entry is counted as shown and goes straight into the gap phase, so it never
        // opens the result panel.
        if ("".Equals(curRe))
        {
            index++;
            isDelt = true;
            return;
        }
        resultPanel.SetActive(true);
        isShow = true;
        // At least four comma-separated fields are read: fields 0 to 3 go to the ability,
        // prestige, time and aptitude labels in that order.
        string[] datas = curRe.Split(',');
        lab_ny.text = "+" + datas[0];
        lab_sy.text = "+" + datas[1];
        lab_js.text = "+" + datas[2];
        lab_zz.text = "+" + datas[3];
    }
    public void UpDateDaChenList()
    {
        // childCount includes the hidden template, so count - 1 is the number of existing slots.
        List<DaChenInfo> clist = GameMain.GetInstance().Me.GetDaChenForMingChen();
        int count = m_template.transform.parent.childCount;
        // With only the template present, one slot is cloned per official. Otherwise the existing
        // slots are overwritten in order and clones are added only for extra officials; surplus
        // slots stay as they are.
        if (count - 1 == 0)
        {
            for (int i = count - 1; i < clist.Count; i++)
            {
                GameObject obj = UIManager.Instance.AddItem2Grid(m_template, true);
                obj.gameObject.name = clist[i].dachenid.ToString();
                obj.GetComponent<UiSlotDaChen>().SetInfo(clist[i]);
                m_objList.Add(obj);
            }
        }
        else
        {
            for (int i = 0; i < count - 1 && i < clist.Count; i++)
            {
                m_objList[i].gameObject.name = clist[i].dachenid.ToString();
                m_objList[i].GetComponent<UiSlotDaChen>().SetInfo(clist[i]);
            }
            for (int i = count - 1; i < clist.Count; i++)
            {
                GameObject obj = UIManager.Instance.AddItem2Grid(m_template, true);
                obj.gameObject.name = clist[i].dachenid.ToString();
                obj.GetComponent<UiSlotDaChen>().SetInfo(clist[i]);
                m_objList.Add(obj);
            }
        }

        // Re-hidden after cloning, since the clones are made from the template.
        m_template.SetActive(false);
    }
    //关闭
    public void ClosePanel(GameObject btn)
    {
        UIManager.Instance.ClosePanel(btn);
    }

    //刷新面板
    public void UpdateItemInfo()
    {
        //更新翰林院
        UIMainMenu_HanLinYuan.Instance.SetInfo();

        // Matches each slot to fresh data by parsing its name as a dachenid; a slot whose id is no
        // longer in the list keeps its old contents.
        List<DaChenInfo> clist = GameMain.GetInstance().Me.GetDaChenForMingChen();
        for (int i = 0; i < m_objList.Count; i++)
        {
            int dcid = int.Parse(m_objList[i].name);
            for (int j = 0; j < clist.Count; j++)
            {
                if (dcid == (int)clist[j].dachenid)
                {
                    m_objList[i].gameObject.name = clist[j].dachenid.ToString();
                    m_objList[i].GetComponent<UiSlotDaChen>().SetInfo(clist[j]);
                    break;
                }
            }
        }
    }


    public void ShowChenJiu()
    {
        // Opens the national power panel and requests achievement data in one step.
        UIManager.Instance.ActiveNationalPowerPanal();
        ToServer.GetInstance().AskAchievementInfo();
    }
}
