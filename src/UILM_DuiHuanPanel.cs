/*
 * Shows the player's contribution and two exchange lists: a lower list of UiSlotDuiHuanOfItem rows
 * and a higher list of UiSlotFBDuiHuan rows, both fed from the same m_data and list. Opening the
 * panel highlights the first tab and requests the normal exchange data from the server, while
 * AskGaoJiDuiHuanInfo selects the second tab and requests the higher data. SetItemInfo and
 * SetHighterInfo render whatever m_data and list hold at that moment. They reuse existing rows,
 * then create or hide rows to match m_data.Count.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UILM_DuiHuanPanel : UIGamePanelBase
{
    public static UILM_DuiHuanPanel Instance;
    public static GameObject dhPanel;

    public GameObject lowerPanel;
    public GameObject highterPanel;
    public UILabel myContribution;

    List<GameObject> m_objs;
    List<GameObject> m_objs_h;

    /// <summary>
    /// Both list builders read this by index, and list in step with it, so list needs at least as
    /// many entries as m_data, each a boxed int, or the (int) cast throws.
    /// </summary>
    [HideInInspector] public List<ThreeData> m_data;             //数据源
    [HideInInspector] public ArrayList list;
    public GameObject[] m_btns;
    public GameObject m_template;
    public GameObject m_template_h;

    void Start()
    {

    }

    void Update()
    {

    }

    public override void Init()
    {
        Instance = this;
        dhPanel = gameObject;

        m_objs = new List<GameObject>();
        m_data = new List<ThreeData>();
        list = new ArrayList();

        m_objs_h = new List<GameObject>();
    }

    public override void OnActivePanel()
    {
        AskDuiHuanInfo();

        SetInfo();
    }

    //选择按钮
    public void SelectBtn(GameObject btn)
    {
        for (int i = 0; i < m_btns.Length; i++)
        {
            // Every tab is reset to Background1 before the chosen one switches to Background2, so
            // only the chosen tab looks selected; each button needs both children, or Find returns
            // null.
            m_btns[i].transform.Find("Background2").gameObject.SetActive(false);
            m_btns[i].transform.Find("Background1").gameObject.SetActive(true);
        }
        btn.transform.Find("Background1").gameObject.SetActive(false);
        btn.transform.Find("Background2").gameObject.SetActive(true);
    }

    public void SetInfo()
    {
        myContribution.text = "" + UILM_MainPanel.Instance.selfInfo.contribution;
    }

    public void SetItemInfo()
    {
        lowerPanel.SetActive(true);
        highterPanel.SetActive(false);

        m_template.SetActive(false);
        // Example: with 3 rows and 5 entries, rows 0 to 2 are refreshed and 2 rows are created;
        // with 5 rows and 3 entries, rows 3 and 4 are hidden instead.
        if (m_objs.Count <= m_data.Count)
        {
            for (int i = 0; i < m_objs.Count; ++i)
            {
                // The row name is the string form of its ThreeData entry.
                m_objs[i].name = "" + m_data[i];
                m_objs[i].GetComponent<UiSlotDuiHuanOfItem>().SetInfo(m_data[i].m_First, m_data[i].m_Second, m_data[i].m_third, (int)list[i]);
                m_objs[i].SetActive(true);
            }

            for (int i = m_objs.Count; i < m_data.Count; ++i)
            {
                GameObject item = UIManager.Instance.AddItem2Grid(m_template, true);
                item.gameObject.name = "" + m_data[i];
                item.GetComponent<UiSlotDuiHuanOfItem>().SetInfo(m_data[i].m_First, m_data[i].m_Second, m_data[i].m_third, (int)list[i]);
                m_objs.Add(item);
            }
        }
        else
        {
            for (int i = 0; i < m_data.Count; ++i)
            {
                m_objs[i].name = "" + m_data[i];
                m_objs[i].GetComponent<UiSlotDuiHuanOfItem>().SetInfo(m_data[i].m_First, m_data[i].m_Second, m_data[i].m_third, (int)list[i]);
                m_objs[i].SetActive(true);
            }

            for (int i = m_data.Count; i < m_objs.Count; ++i)
            {
                m_objs[i].SetActive(false);
            }
        }
    }

    public void SetHighterInfo()    //设置高级兑换的列表数据
    {
        lowerPanel.SetActive(false);
        highterPanel.SetActive(true);

        m_template_h.SetActive(false);
        if (m_objs_h.Count <= m_data.Count)
        {
            for (int i = 0; i < m_objs_h.Count; ++i)
            {
                m_objs_h[i].gameObject.name = "" + m_data[i];
                // The argument order differs from the lower list: list[i] is passed second and
                // m_Second third, with a fixed final argument of 34.
                m_objs_h[i].GetComponent<UiSlotFBDuiHuan>().SetInfo(m_data[i].m_First, (int)list[i], m_data[i].m_Second, 34);
                m_objs_h[i].SetActive(true);
            }

            for (int i = m_objs_h.Count; i < m_data.Count; ++i)
            {
                GameObject item = UIManager.Instance.AddItem2Grid(m_template_h, true);
                item.gameObject.name = "" + m_data[i];
                item.GetComponent<UiSlotFBDuiHuan>().SetInfo(m_data[i].m_First, (int)list[i], m_data[i].m_Second, 34);
                m_objs_h.Add(item);
            }
        }
        else
        {
            for (int i = 0; i < m_data.Count; ++i)
            {
                m_objs_h[i].gameObject.name = "" + m_data[i];
                m_objs_h[i].GetComponent<UiSlotFBDuiHuan>().SetInfo(m_data[i].m_First, (int)list[i], m_data[i].m_Second, 34);
                m_objs_h[i].SetActive(true);
            }

            for (int i = m_data.Count; i < m_objs_h.Count; ++i)
            {
                m_objs_h[i].SetActive(false);
            }
        }

        // After the rows are built, every row but the first is hidden, so one higher entry at most
        // is visible whatever m_data.Count is.
        for (int i = 1; i < m_objs_h.Count; ++i)
        {
            m_objs_h[i].SetActive(false);
        }
    }

    public void AskDuiHuanInfo()
    {
        // The first tab is marked selected before the request, so the highlight matches the list
        // being fetched.
        SelectBtn(m_btns[0]);

        ToServer.GetInstance().AskExtractItem((int)E_InstanceButton.EB_NORMALDUIHUAN);
    }

    //询问高级兑换信息
    public void AskGaoJiDuiHuanInfo()
    {
        // The second tab is highlighted before the higher exchange data is requested.
        SelectBtn(m_btns[1]);

        ToServer.GetInstance().AskExtractItem((int)E_InstanceButton.EB_HIGHTERDUIHUAN);
    }
}
