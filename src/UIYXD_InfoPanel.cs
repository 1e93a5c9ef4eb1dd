/*
 * Lists the strings in m_infoList as numbered rows and can show a reward summary built from
 * m_tipList. Both lists are public and are only read here. OnActivePanel hides the summary label
 * and redraws the rows. Rows come from a pool in m_objs that grows by cloning m_template and hides
 * any surplus.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class UIYXD_InfoPanel : UIGamePanelBase {
    public static UIYXD_InfoPanel Instance;
    public static GameObject infoPanel;
    public GameObject m_template;
    List<GameObject> m_objs;
    public UILabel p_tip;
    [HideInInspector]
    public List<string> m_infoList;
    [HideInInspector]
    public List<string> m_tipList;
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
        infoPanel = gameObject;
        m_infoList = new List<string>();
        m_objs = new List<GameObject>();
        m_tipList = new List<string>();
    }
    public override void OnActivePanel() {
        p_tip.gameObject.SetActive(false); 
        UpdateList();
    }
    //刷新列表
    public void UpdateList()
    {
        m_template.SetActive(false);
        // The test is strict, so equal counts take the second branch, which refills every row and
        // hides none.
        if (m_objs.Count < m_infoList.Count)
        {
            for (int i = 0; i < m_objs.Count; i++)
            {
                m_objs[i].gameObject.name = "" + (i + 1);
                m_objs[i].GetComponent<UiSlotChuShiItem>().SetInfo(i + 1, m_infoList[i]);
                m_objs[i].SetActive(true);
            }
            for (int i = m_objs.Count; i < m_infoList.Count; i++)
            {
                GameObject clone = UIManager.Instance.AddItem2Grid(m_template, true);
                clone.gameObject.name = "" + (i + 1);
                clone.GetComponent<UiSlotChuShiItem>().SetInfo(i + 1, m_infoList[i]);
                m_objs.Add(clone);
            }
        }
        else
        {
            for (int i = 0; i < m_infoList.Count; i++)
            {
                m_objs[i].gameObject.name = "" + (i + 1);
                m_objs[i].GetComponent<UiSlotChuShiItem>().SetInfo(i + 1, m_infoList[i]);
                m_objs[i].SetActive(true);
            }
            for (int i = m_infoList.Count; i < m_objs.Count; i++)
            {
                m_objs[i].SetActive(false);
            }

        }
    }
    //领取初试奖励的回调函数
    public void AskGetAward() //领取初试成长奖励
    {
        // Only sends the request; no local list changes here.
        ToServer.GetInstance().AskChuShiAward();
    } 

    //显示领取成长奖励界面
    public void ShowTip()
    {
        string str = string.Empty;
        for (int i = 0; i < m_tipList.Count; i++)
        {
            // Each entry must be three comma-separated integers: a category from 1 to 4, an id for
            // GetDaChenInfo, and the amount shown. Any other category leaves its label empty, and
            // a non-integer field makes int.Parse throw.
            string[] split_list = m_tipList[i].Split(',');
            int type = int.Parse(split_list[0]);
            int levelup = int.Parse(split_list[1]);
            int showValue = int.Parse(split_list[2]);
            string showtype = string.Empty;
            if (type == 1)
            {
                showtype = "商业成长点 ";
            }
            else if (type == 2)
            {
                showtype = "农业成长点 ";
            }
            else if (type == 3)
            {
                showtype = "政治成长点 ";
            }
            else if (type == 4)
            {
                showtype = "军事成长点 ";
            }
            DaChen dacheninfo = GameData.GetInstance().GetDaChenInfo(false, levelup); 
            // Each entry adds a coloured name line and a coloured "+amount" line using NGUI colour
            // tags. An empty m_tipList shows the label blank.
            str = str + "\n\n\n[c8a700]"+dacheninfo.name+"[-]" + "\n\n" + showtype + "   [33ff00]+" + showValue + "[-]";
        }
        p_tip.gameObject.SetActive(true);
        p_tip.text = str;
    } 

}
