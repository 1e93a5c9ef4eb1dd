/*
 * Drives a panel that lists type-2 JianZhu rows with their level and progress, plus a member
 * detail list and a donation chooser. On activation the main view builds or refreshes its rows
 * from GameData.GetJianZhuInfoOfType(2), paired index by index with entries parsed from
 * myLm.qjLevel. It then copies selfInfo.jxCount into curJXCount for the labels. Opening the
 * chooser stores the clicked row's ID in targetQjId, and AskJuanXian later sends that ID with the
 * chosen type. Init must run first, because it creates every list the other methods use.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UILM_CreateMiracle : UIGamePanelBase
{
    /// <summary>
    /// Set in Init, so the instance that ran Init most recently is the one reachable here.
    /// </summary>
    public static UILM_CreateMiracle Instance;
    /// <summary>
    /// UILM_DetailPanel.ActiveLMCreateMiracle hands this object to its ActivePanel, so it stays
    /// null until Init has run.
    /// </summary>
    public static GameObject cmPanel;
    public GameObject infoPanel;
    public GameObject cm_mainPanel;
    public GameObject m_template;
    public GameObject m_template1;
    [HideInInspector] public List<GameObject> m_objs;
    [HideInInspector] public List<GameObject> m_objToInfo;
    /// <summary>
    /// One entry per qjLevel segment: m_First is shown as the level, m_Second as progress against
    /// the cost, and m_third holds the JianZhu ID copied in by UpdateList or UpdateListInfo.
    /// </summary>
    [HideInInspector] public List<ThreeData> m_qjInfo;
    [HideInInspector] public List<lmMemberInfo> m_memInfo;

    public UILabel jxCount;
    public UILabel mc_bus;
    public UILabel mc_agr;
    public UILabel mc_mol;
    public UILabel mc_pol;

    public GameObject m_choosePanel;
    public UILabel m_jxCount;
    public UILabel m_jzLevel;
    public UILabel m_jzJinDu;
    public UILabel m_money;

    /// <summary>
    /// Refreshed from selfInfo.jxCount each time the main view opens; AskJuanXian only sends a
    /// request while it is above zero.
    /// </summary>
    [HideInInspector] public int curJXCount;
    [HideInInspector] public int targetQjId;                        //选择的启迹捐献建筑的id

    void Start()
    {

    }

    void Update()
    {

    }

    public override void Init()
    {
        Instance = this;
        cmPanel = gameObject;

        m_objs = new List<GameObject>();
        m_qjInfo = new List<ThreeData>();
        m_memInfo = new List<lmMemberInfo>();
        m_objToInfo = new List<GameObject>();
    } 

    public override void OnActivePanel()
    {
        ActiveCMMainPanel();
    }

    //启迹详情
    public void ActiveInfoPanel()
    {
        infoPanel.SetActive(true);
        m_template1.SetActive(false);
    }

    //启迹主页
    public void ActiveCMMainPanel()
    {
        m_choosePanel.SetActive(false);

        infoPanel.SetActive(false);
        cm_mainPanel.SetActive(true);
        m_template.SetActive(false);

        UpdateList();
        curJXCount = UILM_MainPanel.Instance.selfInfo.jxCount;
        SetPanelInfo();
    }

    //显示捐献窗口
    private void ShowChoosePanel(GameObject btn)
    {
        m_choosePanel.SetActive(true);

        // The clicked button's parent is named after the JianZhu ID in UpdateList, so int.Parse
        // recovers it; a non-numeric name throws FormatException.
        targetQjId = int.Parse(btn.transform.parent.name);

        SetChoosePanel();
    }
    public void SetChoosePanel()
    {
        ThreeData data = GetJianZhuLevelInfo(targetQjId);
        // Example: at level 2 with 500 progress the cost is 1100 * 3 = 3300, and the label reads
        // 500/3300.
        int costValue = 1100 * (data.m_First + 1);

        m_jzJinDu.text = data.m_Second + "/" + costValue;

        m_jzLevel.text = "lv." + data.m_First;

        m_jxCount.text = "" + curJXCount;

        m_money.text = "" + GameMain.GetInstance().Me.m_nationalPower.m_money;
    }

    //更新显示列表
    public void UpdateList()
    {
        //刷新列表
        int count = m_template.transform.parent.childCount;
        // On the first call only the inactive template sits under the grid parent, so count - 1 ==
        // 0 means no rows exist yet and they are built; otherwise the rows already in m_objs are
        // refreshed in place.
        if (count - 1 == 0)
        {
            GetQJInfo();

            List<JianZhu> jzInfo = GameData.GetInstance().GetJianZhuInfoOfType(2);

            for (int i = 0; i < jzInfo.Count; ++i)
            {
                GameObject item = UIManager.Instance.AddItem2Grid(m_template, true);
                item.gameObject.name = "" + jzInfo[i].ID;

                // Matching is by index: the i-th qjLevel segment belongs to the i-th JianZhu, so
                // there must be at least as many segments as JianZhu entries or m_qjInfo[i]
                // throws.
                m_qjInfo[i].m_third = jzInfo[i].ID;
                item.GetComponent<UiSlotQiJi>().SetInfo(m_qjInfo[i].m_First, m_qjInfo[i].m_Second, jzInfo[i]);

                m_objs.Add(item);
            }
        }
        else
        {
            UpdateListInfo();
        }

        // Deactivating the template last keeps it out of view, whatever state AddItem2Grid left it
        // in.
        m_template.SetActive(false);
    }

    /// <summary>
    /// Linear search on m_third; returns null when no entry carries that ID.
    /// </summary>
    private ThreeData GetJianZhuLevelInfo(int id)
    {
        for (int i = 0; i < m_qjInfo.Count; ++i)
        {
            if (id == m_qjInfo[i].m_third) return m_qjInfo[i];
        }

        return null;
    }
    //更新捐献详情列表
    public void UpdateXQList()
    {
        //刷新列表
        int count = m_template1.transform.parent.childCount;
        // Same first-build test as UpdateList: a lone template child means the rows have never
        // been created.
        if (count - 1 == 0)
        {      
            for (int i = 0; i < m_memInfo.Count; ++i)
            {
                GameObject item = UIManager.Instance.AddItem2Grid(m_template1, true);
                // Rows are named by 1-based position, so the third member's row is named 3.
                item.gameObject.name = "" + (i + 1);

                item.GetComponent<UiSlotQjXiangQing>().SetInfo(m_memInfo[i]);

                m_objToInfo.Add(item);
            }  
        }
        else
        {
            // The refresh path adds rows when the member count has grown since the rows were built,
            // and hides surplus rows when it has shrunk.
            for (int i = 0; i < m_memInfo.Count; ++i)
            {
                if (i >= m_objToInfo.Count)
                {
                    GameObject item = UIManager.Instance.AddItem2Grid(m_template1, true);
                    item.gameObject.name = "" + (i + 1);
                    m_objToInfo.Add(item);
                }
                m_objToInfo[i].SetActive(true);
                m_objToInfo[i].GetComponent<UiSlotQjXiangQing>().SetInfo(m_memInfo[i]);
            }
            for (int i = m_memInfo.Count; i < m_objToInfo.Count; ++i)
            {
                m_objToInfo[i].SetActive(false);
            }
        }

        m_template1.SetActive(false);
    }

    public void SetPanelInfo()
    {
        jxCount.text = "" + curJXCount;
        mc_agr.text = "" + UILM_MainPanel.Instance.myLm.mc_agr;
        mc_bus.text = "" + UILM_MainPanel.Instance.myLm.mc_bus;
        mc_mol.text = "" + UILM_MainPanel.Instance.myLm.mc_mol;
        mc_pol.text = "" + UILM_MainPanel.Instance.myLm.mc_pol;
    }


    //刷新列表内容
    public void UpdateListInfo()
    {
        GetQJInfo();

        List<JianZhu> jzInfo = GameData.GetInstance().GetJianZhuInfoOfType(2);

        // Loops over m_objs, so it assumes the JianZhu list and qjLevel segments have not shrunk
        // below the row count built earlier.
        for (int i = 0; i < m_objs.Count; ++i)
        {
            m_qjInfo[i].m_third = jzInfo[i].ID;
            m_objs[i].GetComponent<UiSlotQiJi>().SetInfo(m_qjInfo[i].m_First, m_qjInfo[i].m_Second, jzInfo[i]);
        }
    }

    public void GetQJInfo()
    {
        // Rebuilt from scratch on each call, so the m_third IDs are blank until the caller assigns
        // them again.
        m_qjInfo.Clear();
        // Segments are split on '|' and each one on ','; for example "2,500|0,0" yields (2,500)
        // and (0,0). A segment without a comma, or with non-numeric parts, throws.
        string[] strs = UILM_MainPanel.Instance.myLm.qjLevel.Split('|');
        for (int i = 0; i < strs.Length; ++i)
        {
            string[] str1 = strs[i].Split(',');
            ThreeData temp = new ThreeData();
            temp.m_First = int.Parse(str1[0]);
            temp.m_Second = int.Parse(str1[1]);

            m_qjInfo.Add(temp);
        }
    }


    //请求捐献
    public void AskJuanXian(GameObject btn)
    {
        // The type comes from this button's parent name, and the JianZhu ID comes from targetQjId,
        // which was set when the chooser opened.
        int type = int.Parse(btn.transform.parent.name);
        if (curJXCount > 0)
        {
            ToServer.GetInstance().AskLMJuanXian(targetQjId, type);
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            // The tip text goes to the first UIMsgTipBox found, which is expected to be the box
            // just opened by ActiveMsgBox.
            FindObjectOfType<UIMsgTipBox>().SetInfo("捐献次数已用完");
        }
    }

    //请求启迹详情
    public void AskJianZhaoXiangQing()
    {
        // Only sends the request; UpdateXQList reads m_memInfo, which nothing in this class fills.
        ToServer.GetInstance().AskFindLMMemberInfo();
    }


    //关闭界面
    public void ClosePanel()
    {
        gameObject.SetActive(false);
    }
}
