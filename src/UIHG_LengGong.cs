/*
 * Shows the cold-palace list: the FeiZi entries in the player's list whose state is 0, their count
 * against the number of seats, and the dialogs for adding someone and for buying extra seats.
 * OnActivePanel hides both dialogs, then SetCount fills the "used/total" label and
 * UpdateLengGongList rebuilds the slot grid from GetLengGongInfo. The seat total comes from the
 * second '|'-separated field of m_kuojianInfo, which both SetCount and ActiveKuojianPanel parse.
 * Init must run before activation because it creates m_objs and initialises the add panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIHG_LengGong : UIGamePanelBase
{
    public static UIHG_LengGong Instance;
    public static GameObject lenggongPanel;
    

    public GameObject m_template;
    public UILabel lgCount;
    public UIGamePanelBase addPanel;
    public GameObject kuojianPanel;
    /// <summary>
    /// Slots cloned from m_template, kept in the same order as the grid's non-template children, so
    /// index i addresses the i-th slot.
    /// </summary>
    public List<GameObject> m_objs;
    [HideInInspector]
    public int lgNum;//冷宫席位总个数
    [HideInInspector]
    public int lgSeatNum;//冷宫位置已用的个数

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public override void Init()
    {
        Instance = this;

        lenggongPanel = this.gameObject;

        addPanel.Init();

        m_objs = new List<GameObject>();
    }

    public override void OnActivePanel()
    {
        addPanel.gameObject.SetActive(false);
        kuojianPanel.SetActive(false);
        SetCount();
        UpdateLengGongList();
    }

    /// <summary>
    /// 显示帮助界面
    /// </summary>
    public void ShowHelpPanel()
    {
        UIManager.Instance.ShowHelpPanel(5);
    }

    /// <summary>
    /// 激活增加面板
    /// </summary>
    public void ActiveAddPanel()
    {
        addPanel.gameObject.SetActive(true);
        addPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
    }

    /// <summary>
    /// 激活扩建面板
    /// </summary>
    public void ActiveKuojianPanel()
    {
        kuojianPanel.SetActive(true);

        string[] temp = GameMain.GetInstance().Me.m_kuojianInfo.Split('|');
        // The second field of m_kuojianInfo is read as the expansion count; a string with no '|'
        // makes temp[1] throw IndexOutOfRangeException.
        int mi=int.Parse(temp[1]);
        // The price doubles with each expansion: 20 * 2^mi, so mi = 0 costs 20 and mi = 3 costs
        // 160.
        int temppp=(int)(20*Mathf.Pow(2,mi));
        kuojianPanel.transform.Find("txt_tip").GetComponent<UILabel>().text = "花费" + temppp + "元宝扩建";
    }

    /// <summary>
    /// 请求扩建
    /// </summary>
    public void AskKuojian()
    {
        kuojianPanel.SetActive(false);
        // Ten seats is the cap, and at the cap a message box replaces the server request; lgNum is
        // only current after SetCount has run.
        if (lgNum == 10)
        {
            UIManager.Instance.ActiveMsgBox();
            UIMsgTipBox.FindObjectOfType<UIMsgTipBox>().SetInfo("已达席位上限");
        }
        else
        {
            ToServer.GetInstance().AskKuoJian(5, 0);
        }        
    }
    public void ClosePanel(GameObject btnx)
    {
        btnx.transform.parent.gameObject.SetActive(false);
    }

    /// <summary>
    /// 计算席位人数和总数量
    /// </summary>
    public void SetCount()
    {
        int uNum = 0;
        for (int i = 0; i < GameMain.GetInstance().Me.m_feiziList.Count; i++)
        {
            FeiZi first=GameMain.GetInstance().Me.m_feiziList[i];
            // Only state 0 counts as occupying a cold-palace seat; the same test is used in
            // GetLengGongInfo.
            if (first.state==0)
            {
                uNum++;
            }
        }
        lgSeatNum = uNum;

        string[] temp = GameMain.GetInstance().Me.m_kuojianInfo.Split('|');
        int kuojianNum = int.Parse(temp[1]);
        // Total seats are the expansions plus one base seat, so a field of "3" gives 4 and the
        // label reads like "2/4".
        lgNum = kuojianNum + 1;
        lgCount.text = lgSeatNum.ToString() + "/" + lgNum.ToString();
    }

    /// <summary>
    /// 更新冷宫人员列表
    /// </summary>
    public void UpdateLengGongList()
    {
        // The hidden template is itself a child of the grid, so count - 1 is the number of slots
        // already created.
        int count = m_template.transform.parent.childCount;
        List<FeiZi> temp = GetLengGongInfo();
        lgSeatNum = temp.Count;
        // With more slots than occupants, the first temp.Count slots are refilled and the rest
        // hidden; equal counts fall to the else branch, which refills every slot and adds none.
        if (count - 1 > lgSeatNum)
        {
            for (int i = 0; i < temp.Count; i++)
            {
                m_objs[i].gameObject.name = temp[i].id.ToString();
                m_objs[i].GetComponent<UiSlotLGLeave>().SetInfo(temp[i]);
                m_objs[i].SetActive(true);
            }
            for (int i = temp.Count; i < count - 1; i++)
            {
                m_objs[i].SetActive(false);
            }
        }
        else//总人数大于格子数
        {
            // New slots are created only while the occupants fit within lgNum; when they exceed
            // it, the grid is left as it was.
            if (lgSeatNum <= lgNum)
            {
                for (int i = 0; i < count - 1; i++)//替换原有的
                {
                    m_objs[i].gameObject.name = temp[i].id.ToString();
                    m_objs[i].GetComponent<UiSlotLGLeave>().SetInfo(temp[i]);
                    m_objs[i].SetActive(true);
                }
                //添加新的格子
                for (int i = count - 1; i < lgSeatNum; i++)
                {
                    GameObject go = UIManager.Instance.AddItem2Grid(m_template, true);
                    go.gameObject.name = temp[i].id.ToString();//这个gameobject的名字
                    go.GetComponent<UiSlotLGLeave>().SetInfo(temp[i]);
                    m_objs.Add(go);
                }
            }
        }

        // Hiding the template after cloning keeps it from showing as an extra slot.
        m_template.SetActive(false);
    }

    /// <summary>
    /// 获取冷宫人数
    /// </summary>
    /// <returns></returns>
    public List<FeiZi> GetLengGongInfo()
    {
        // Filters in list order, so slot order follows the order of m_feiziList.
        List<FeiZi> tempList = new List<FeiZi>();
        for (int i = 0; i < GameMain.GetInstance().Me.m_feiziList.Count; i++)
        {
            if (GameMain.GetInstance().Me.m_feiziList[i].state == 0)
            {
                tempList.Add(GameMain.GetInstance().Me.m_feiziList[i]);
            }
        }
        return tempList;
    }
}
