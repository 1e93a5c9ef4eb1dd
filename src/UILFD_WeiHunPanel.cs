/*
 * Lists the player's heirs as proposal rows and runs two proposal flows for a chosen heir: a
 * targeted one that needs a player number, and an all-area one. Rows are named by heir id, so
 * ShowChoosePanel can get targetID from a clicked button's parent. The Show panels fill cost,
 * title and item labels from that heir's sex and juewei, and AskTiQin passes the item id and cost
 * on. Activation requests heir data when UIManager.isClick allows it.
 */
using UnityEngine;
using System.Collections.Generic;


public class UILFD_WeiHunPanel : UIGamePanelBase
{
    public static UILFD_WeiHunPanel Instance;
    public static GameObject weiHunPanel;

    public GameObject m_template;
    public GameObject tip;

    public GameObject tqChoosePanel;    //提亲选择面板

    public GameObject tqPanel;          //搜寻配偶面板
    public GameObject zhidTqPanel;      //置顶提亲面板
    public UILabel zd_cur_gold;         //当前黄金数量
    public UILabel zd_hz_name;
    public UILabel zd_hz_ability;
    public UISprite zd_hz_head;
    public UISprite zd_hz_juewei;
    public UIInput m_input;             //玩家ID数量
    public UILabel zhid_jw;             //职位名称
    public UILabel zhid_consume;      //提亲置顶消耗
    public UILabel zhid_prop;           //置顶提亲道具

    public GameObject allTqPanel;       //全领域提亲面板
    public UILabel all_cur_gold;         //当前黄金数量
    public UILabel all_hz_name;
    public UILabel all_hz_ability;
    public UISprite all_hz_head;
    public UISprite all_hz_juewei;
    public UILabel all_tq_jw;           //职位名称
    public UILabel all_tq_consume;      //提亲全征消耗
    public UILabel all_tq_prop;         //全征提亲道具

    public GameObject btn_input;    //输入ID按钮
    private List<GameObject> m_objs;

    [HideInInspector]
    public int targetID;

    [HideInInspector]
    public int playerID;
    [HideInInspector]
    public List<string> m_tqInfo;         //提亲信息

    private int whCount;
    /// <summary>
    /// 1 for the targeted flow and 2 for the all-area flow; AskTiQin requires a player number only
    /// for 1.
    /// </summary>
    private int tqType;


    void Start()
    {

    }

    void Update()
    {

    }

    public override void Init()
    {
        Instance = this;
        weiHunPanel = gameObject;
        m_tqInfo = new List<string>();
        m_objs = new List<GameObject>();
    }
    public override void OnActivePanel()
    {
        // isClick gates the request. When it is off, a timeout clears isTimeOut and sets isClick
        // so the next activation requests again; otherwise a loading tip shows and no request is
        // sent.
        if (UIManager.Instance.isClick)
        {
            ToServer.GetInstance().AskHuangziData(2, true);//2为提亲账户显示的默认职位
        }
        else
        {
            if (UIManager.Instance.isTimeOut)
            {
                UIManager.Instance.isTimeOut = false;
                UIManager.Instance.isClick = true;
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("请求操时");
            }
            else
            {
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");
            }
        }

        // All sub-panels close on each activation, so the flow restarts from the row list.
        tqPanel.SetActive(false);
        tqChoosePanel.SetActive(false);
        zhidTqPanel.SetActive(false);
        allTqPanel.SetActive(false);
    }

    public void UpdateWeiHunList()
    {
        m_template.SetActive(false);
        List<HuangZi> lst = GameMain.GetInstance().Me.m_huangziList;

        whCount = lst.Count;
        // Pooled rows are reused first. 3 rows and 5 heirs refill rows 0-2 and create 2 more; 5
        // rows and 3 heirs refill rows 0-2 and hide rows 3-4.
        if (m_objs.Count <= whCount)
        {
            for (int i = 0; i < m_objs.Count; i++)
            {
                // ShowChoosePanel parses this heir-id name.
                m_objs[i].gameObject.name = lst[i].id.ToString();
                m_objs[i].GetComponent<UiSlotCouple>().SetInfo(false, lst[i].id);
                m_objs[i].SetActive(true);
            }

            for (int i = m_objs.Count; i < lst.Count; i++)
            {
                GameObject tmp = UIManager.Instance.AddItem2Grid(m_template,true);
                tmp.gameObject.name = lst[i].id.ToString();
                tmp.GetComponent<UiSlotCouple>().SetInfo(false, lst[i].id);
                m_objs.Add(tmp);
            }
        }
        else
        {
            for (int i = 0; i < lst.Count; i++)
            {
                m_objs[i].gameObject.name = lst[i].id.ToString();
                m_objs[i].GetComponent<UiSlotCouple>().SetInfo(false, lst[i].id);
                m_objs[i].SetActive(true);
            }
            for (int i = lst.Count; i < m_objs.Count; i++)
            {
                m_objs[i].SetActive(false);
            }
        }
        // The tip shows only when there are no heirs.
        if (whCount == 0)
        {
            tip.SetActive(true);
        }
        else
        {
            tip.SetActive(false);
        }
        UIMainMenu_LongFengDian.Instance.SetBottomInfo();

      
    }

    /// <summary>
    /// Returns the first entry whose first comma field equals hzID, or an empty string; "15,..." is
    /// found for 15. A non-numeric first field makes int.Parse throw.
    /// </summary>
    public string GetTqInfo(int hzID)
    {
        string info = string.Empty;
        for (int i = 0; i < m_tqInfo.Count; i++)
        {
            string[] tmpInfo = m_tqInfo[i].Split(',');
            if (int.Parse(tmpInfo[0]) == hzID)
            {
                info = m_tqInfo[i];
                break;
            }
        }

        return info;
    }

    public void ShowChoosePanel(GameObject btn)
    {
        // Expects the button to sit directly under a row named by heir id.
        targetID = int.Parse(btn.transform.parent.name);
        tqChoosePanel.SetActive(true);
    }

    public void ShowTiqinPanel()
    {
        tqType = 1;
        tqChoosePanel.SetActive(false);
        zhidTqPanel.SetActive(true);
        HuangZi tHz = GameMain.GetInstance().Me.GetMyHuangZi(targetID);

        zd_hz_ability.text = "综合能力：" + tHz.GetHuangZiAbility();
        zd_hz_head.spriteName = tHz.sex.ToString() + "_" + tHz.head_id.ToString();
        zd_hz_name.text = tHz.name;
        zd_hz_juewei.spriteName = string.Empty + tHz.juewei;


        // Cost and title come from the heir's sex and juewei; the item comes from juewei alone.
        Status temp = GameMain.GetInstance().GetZhiDingJueWeiInfo(tHz.sex, tHz.juewei);

        zd_cur_gold.text = string.Empty + GameMain.GetInstance().Me.m_Gold;
        zhid_consume.text = string.Empty + temp.limit;
        zhid_jw.text = temp.statusName;

        ItemInfo  temp1 = UIMainMenu_LongFengDian.Instance.GetZhiDingProp(tHz.juewei);
        zhid_prop.text = "/" + temp1.name;

        // Clears the player number so AskTiQin does not reuse an earlier entry.
        m_input.value = string.Empty;

        print(tHz.juewei);
    }

    public void ShowAllTiqinPanel()
    {
        tqType = 2;
        tqChoosePanel.SetActive(false);
        allTqPanel.SetActive(true);
        HuangZi tHz = GameMain.GetInstance().Me.GetMyHuangZi(targetID); 

        all_hz_ability.text = "综合能力：" + tHz.GetHuangZiAbility();
        all_hz_head.spriteName = tHz.sex.ToString() + "_" + tHz.head_id.ToString();
        all_hz_name.text = tHz.name;
        all_hz_juewei.spriteName = string.Empty + tHz.juewei;

        Status temp = GameMain.GetInstance().GetZhiDingJueWeiInfo(tHz.sex, tHz.juewei);
        all_cur_gold.text = string.Empty + GameMain.GetInstance().Me.m_Gold;
        all_tq_consume.text = string.Empty + temp.limit;
        all_tq_jw.text = temp.statusName;

        ItemInfo temp1 = UIMainMenu_LongFengDian.Instance.GetZhiDingProp(tHz.juewei);
        all_tq_prop.text = "/" + temp1.name;
        print(tHz.juewei);
        print(temp.limit + "   " + temp.statusName);
    }

    public void AskTiQin()
    {
        HuangZi tHz = GameMain.GetInstance().Me.GetMyHuangZi(targetID);
        ItemInfo temp = UIMainMenu_LongFengDian.Instance.GetZhiDingProp(tHz.juewei);
        Status temp1 = GameMain.GetInstance().GetZhiDingJueWeiInfo(tHz.sex, tHz.juewei);
        // Reset here, so the all-area flow leaves it at 0.
        playerID = 0;
        if (tqType == 1)
        {
            if (!m_input.value.Equals(string.Empty))
            {
                // int.Parse throws FormatException on non-numeric input.
                playerID = int.Parse(m_input.value);
            }
            else
            {
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("输入玩家编号");
                return;
            }
        }

        // Both flows end here with the item id and cost for the heir's juewei; playerID and tqType
        // stay in their fields.
        UIMainMenu_LongFengDian.Instance.ActiveChoosePanel(1, temp.id, temp1.limit);
    }

    
}
