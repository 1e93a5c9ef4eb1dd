/*
 * Drives the monthly sign-in page. On activation it requests sign-in info from the server with
 * type 2, then builds one clickable reward box per type-2 reward row. UpdateCalendar takes the
 * signed dates in m_list, redraws the calendar and stores the count in qdTianshu. SetItemState
 * then colours each box from that count and from the claim state held by UIMainMenu_QianDao. A
 * box's GameObject name holds its day number, which ShowAwardInfo, SetItemState and AskldAward all
 * parse back with int.Parse.
 */
using System;
using UnityEngine;
using LitJson;
using System.Collections.Generic;

public class UIQD_QianDao : UIGamePanelBase
{
    public static UIQD_QianDao Instance;

    public static GameObject qdpanel;
    public GameObject calendar;
    public GameObject itemPanel;
    public GameObject arrow_r;
    public GameObject arrow_l;
    public GameObject m_template;
    public List<GameObject> m_itemInfo;
    public UILabel qdCount;

    /// <summary>
    /// Read by UIQD_AwardPanel.AskGetAward to decide whether a claim is allowed.
    /// </summary>
    [HideInInspector]
    public int qdTianshu;       // 本月累积签到天数

    [HideInInspector]
    public List<string> m_list;

    void Start()
    {

    }


    void Update()
    {
    }

    public override void Init()
    {
        Instance = this;

        qdpanel = gameObject;


        m_list = new List<string>();

        m_itemInfo = new List<GameObject>();
    }

    public override void OnActivePanel()
    {
        ToServer.GetInstance().AskQianDaoInfo(2);

        arrow_l.SetActive(false);

        UpdateItem();
    }

    public void UpdateCalendar()
    {
        calendar.GetComponent<Calendar>().UpdateCalendar(m_list);
        qdCount.text = "" + m_list.Count + "天";
        // Each entry in m_list counts as one signed day, so the list length is the month's total.
        qdTianshu = m_list.Count;
        SetItemState(qdTianshu);
    }

    public void SwitchToLeft()
    {
        
    }

    public void SwitchToRight()
    {
        Vector3 pos = itemPanel.transform.localPosition;
        // Each call moves the strip 110 units further left. Nothing here limits how far it can go.
        pos.x -= 110;
        itemPanel.transform.localPosition = pos;
    }

    public void UpdateItem() 
    {
        m_template.SetActive(false);

        // Counts the template too, so the test below builds boxes only while the clones are fewer
        // than the rows. This happens on the first activation, and later activations reuse the
        // existing boxes.
        int lastChildIndex = m_template.transform.parent.childCount;


        List<QdAward> datas = GameData.GetInstance().GetQdAwardDataForType(2);
        {
            if (lastChildIndex - 1 < datas.Count)
            {
                for (int i = 0; i < datas.Count; i++)
                {
                    GameObject item = UIManager.Instance.AddItem2Grid(m_template, true);
                    // Row 28 stands for full attendance. Its box is named after the real last day
                    // of the month, so ShowAwardInfo passes that day to the award panel, which
                    // maps it back to 28.
                    if (datas[i].id == 28)
                    {
                        item.gameObject.name = "" + System.DateTime.DaysInMonth(System.DateTime.Now.Year, System.DateTime.Now.Month);
                        item.transform.Find("txt_qiandao").GetComponent<UILabel>().text = "满勤";
                    }
                    else
                    {
                        item.gameObject.name = "" + GameData.GetInstance().m_Template_QdAwardData[i].id;
                        item.transform.Find("txt_qiandao").GetComponent<UILabel>().text = "签到" + datas[i].id + "天";
                    }
                    UIEventListener.Get(item).onClick = ShowAwardInfo;
                    m_itemInfo.Add(item);
                }
            }
        }

        SetItemState(qdTianshu);
    }

    public void ShowAwardInfo(GameObject btn)
    {
        UIQD_AwardPanel.Instance.ID = int.Parse(btn.name);
        UIMainMenu_QianDao.Instance.ActiveAwardInfoPanel();
    }

    public void SetItemState(int Count)
    {
        for (int i = 0; i < m_itemInfo.Count; i++)
        {
            // Names are day numbers, so Count >= index means enough days have been signed for that
            // box.
            int index = int.Parse(m_itemInfo[i].name);
            int state = UIMainMenu_QianDao.Instance.IsCanGetAward(int.Parse(m_itemInfo[i].gameObject.name));
            if (state == 0)
            {
                m_itemInfo[i].transform.Find("bg_yiqian").gameObject.SetActive(false);
                // Icon suffix 1 marks a claimable box and 2 marks one whose day count is not yet
                // met. AskldAward reads this suffix back.
                if (Count >= index &&  UIMainMenu_QianDao.Instance.IsCanGetAward(index) == 0)
                {
                    m_itemInfo[i].transform.Find("icon").GetComponent<UISprite>().spriteName = "box1_" + 1;
                }
                else
                {
                    m_itemInfo[i].transform.Find("icon").GetComponent<UISprite>().spriteName = "box1_" + 2;
                }
                m_itemInfo[i].GetComponent<BoxCollider>().enabled = true;
            }
            else
            {
                // Any state other than 0 is treated as already claimed, so the box is marked and
                // stops taking clicks.
                m_itemInfo[i].transform.Find("bg_yiqian").gameObject.SetActive(true);
                m_itemInfo[i].GetComponent<BoxCollider>().enabled = false;
            }
        }
    }

    public void AskldAward(GameObject btn)
    {
         int id = int.Parse(btn.name);
        // Example: sprite name "box1_1" splits into "box1" and "1", so state is 1 and the claim is
        // sent. "box1_2" sends nothing.
        string[] sta = btn.transform.Find("icon").GetComponent<UISprite>().spriteName.Split('_');
        int state = int.Parse(sta[1]);
        if (state == 1)
        {   // 1：可领取 ；2：未满足领取条件
            ToServer.GetInstance().AskQianDaoAward(1, id);
        }
    }
}
