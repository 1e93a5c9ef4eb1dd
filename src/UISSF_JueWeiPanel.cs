/*
 * Lays out title ranks as two stacks of slot rows, seven male and seven female, each listing the
 * ids of adult children who hold that rank. OnActivePanel fills the two summary labels, then runs
 * UpdateNanInfo before UpdateNvInfo, because only the male pass creates the m_hz_head_data list
 * that both passes use. Both passes hand rows to doHeadInfo in index order, which places each row
 * below the one before it. Rows are created once and refreshed on later activations.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UISSF_JueWeiPanel : UIGamePanelBase {
	public static UISSF_JueWeiPanel instance;
	public static GameObject jueweiPanel;
    //当前皇子数
    public UILabel hzNum;
    //当前皇子生产加成比例
    public UILabel npJiaCheng;
    //男性模板
    public GameObject m_template_nan;
    //女性模板
    public GameObject m_template_nv;
    /// <summary>
    /// Scratch list of child ids for one rank; doHeadInfo clears it before each row, so the same
    /// instance is passed to every slot's SetInfo.
    /// </summary>
    private ArrayList m_hz_head_data;
    /// <summary>
    /// Row heights and y positions per index; position 0 is the template's y and each later
    /// position is derived from the row above.
    /// </summary>
    private int[] m_PanelHeight;
    private int[] m_PanelPosition;
    private int[] m_PanelHeight_nv;
    private int[] m_PanelPosition_nv;
    /// <summary>
    /// Rows built for each stack, refreshed in place on later activations.
    /// </summary>
    private List<GameObject> m_objs_nan;
    private List<GameObject> m_objs_nv;

	void Start () 
	{

	}

	void Update () 
	{

	}

    public override void Init()
    {
        instance = this;
        jueweiPanel = this.gameObject;
        m_PanelHeight = new int[8];
        m_PanelPosition = new int[7];
        m_PanelHeight_nv = new int[8];
        m_PanelPosition_nv = new int[7];

        m_objs_nan = new List<GameObject>();
        m_objs_nv = new List<GameObject>();
    }

    public override void OnActivePanel()
    {
        SetPanelInfo();
        UpdateNanInfo();
        UpdateNvInfo();
    }

    /// <summary>
    /// 更新男性爵位
    /// </summary>
    public void UpdateNanInfo()
    {
        // Row 0 sits at the template's y; every later row is offset from it.
        m_PanelPosition[0] = (int)m_template_nan.gameObject.transform.localPosition.y;
        int mChildrenCnt = m_template_nan.transform.parent.childCount;
        m_hz_head_data = new ArrayList();
        // Two children are discounted; e.g. a child count of 2 starts the loop at 0 and builds
        // rows 0 to 6, while a count of 9 or more takes the refresh branch.
        if ((mChildrenCnt - 2) < 7)
        {
            for (int i = mChildrenCnt - 2; i < 7; i++)
            {
                GameObject item = UIManager.Instance.AddItem2Grid(m_template_nan, false);
                item.gameObject.name = "jueweilan_" + (i + 1);
                item.transform.parent = m_template_nan.transform.parent;
                item.transform.localScale = m_template_nan.transform.localScale;
                item.GetComponent<UiSlotJueWei>().m_childs = new List<GameObject>();
                doHeadInfo(item, i, 1);
                m_objs_nan.Add(item);
            }
        }
        else
        {    //men
            for (int i = 0; i < m_objs_nan.Count; i++)
            {
                doHeadInfo(m_objs_nan[i], i, 1);
            }
        }
        m_template_nan.SetActive(false);
    }

    /// <summary>
    /// 更新女性爵位
    /// </summary>
    public void UpdateNvInfo()
    {
        // The test counts children under the male template's parent and discounts nine; e.g. a
        // count of 9 builds female rows 0 to 6, and 16 or more refreshes the existing ones.
        m_PanelPosition_nv[0] = (int)m_template_nv.gameObject.transform.localPosition.y;
        int mChildrenCnt = m_template_nan.transform.parent.childCount;

        if ((mChildrenCnt - 9) < 7)
        {
            for (int i = mChildrenCnt - 9; i < 7; i++)
            {
                GameObject item = UIManager.Instance.AddItem2Grid(m_template_nv, false);
                item.gameObject.name = "jueweilan_nv_" + (i + 1);
                item.transform.parent = m_template_nv.transform.parent;
                item.transform.localScale = m_template_nv.transform.localScale;
                item.GetComponent<UiSlotJueWei>().m_childs = new List<GameObject>();
                doHeadInfo(item, i, 2);
                m_objs_nv.Add(item);
            }
        }
        else
        {   //women
            for (int i = 0; i < m_objs_nv.Count; i++)
            {
                doHeadInfo(m_objs_nv[i], i, 2);
            }
        }
        
        m_template_nv.SetActive(false);
    }

    /// <summary>
    /// Fills one row with the ids of adult children of the given sex whose juewei equals the row's
    /// rank, then sizes and places it; index i-1 must be handled before i, since row i's y comes
    /// from row i-1's stored position and height.
    /// </summary>
    private void doHeadInfo(GameObject m_object, int i, int sex)
    {
        List<HuangZi> m_hz_list = GetChenNianInfo(sex);
        m_hz_head_data.Clear();
        // Rank codes: male rows map i 0..6 to 10..16 and female rows to 17..23; e.g. female row 2
        // shows rank 19.
        int jw = 0;
        if (sex == 1)
        {
            jw = 10 + i;
        }
        else
        {
            jw = 17 + i;
        }

        for (int p = 0; p < m_hz_list.Count; p++)
        {
            if (jw == m_hz_list[p].juewei)
            {
                m_hz_head_data.Add(m_hz_list[p].id);
            }
        }
        m_object.GetComponent<UiSlotJueWei>().SetInfo(m_object, jw, m_hz_head_data);
        // 24 is added to the slot's content height; the result drives both row spacing and the
        // collider height.
        int m_height = m_object.GetComponent<UiSlotJueWei>().totalHeight + 24;
        if (sex == 1)
        {
            m_PanelHeight[i] = m_height;
        }
        else
        {
            m_PanelHeight_nv[i] = m_height;
        }
        if (i != 0)
        {
            if (sex == 1)
            {
                // Each row starts 10 units below the previous row's bottom; e.g. row 0 at y 0 and
                // 124 high puts row 1 at y -134.
                m_PanelPosition[i] = m_PanelPosition[i - 1] - (m_PanelHeight[i - 1] + 10);
            }
            else
            {
                m_PanelPosition_nv[i] = m_PanelPosition_nv[i - 1] - (m_PanelHeight_nv[i - 1] + 10);
            }
        }
        Vector3 pos = new Vector3();
        if (sex == 1)
        {
            pos.x = m_template_nan.gameObject.transform.localPosition.x;
            pos.y = m_PanelPosition[i];
            pos.z = m_template_nan.gameObject.transform.localPosition.z;
        }
        else
        {
            pos.x = m_template_nv.gameObject.transform.localPosition.x;
            pos.y = m_PanelPosition_nv[i];
            pos.z = m_template_nv.gameObject.transform.localPosition.z;
        }
        m_object.transform.localPosition = pos;

        // The collider keeps its width and depth but takes the row height so it spans the whole
        // row.
        Vector3 size = new Vector3();
        size.x = m_object.GetComponent<BoxCollider>().size.x;
        size.y = m_height;
        size.z = m_object.GetComponent<BoxCollider>().size.z;
        m_object.GetComponent<BoxCollider>().size = size;
    }

    /// <summary>
    /// 界面信息
    /// </summary>
    public void SetPanelInfo()
    {
        // Counts every child in the list, not only adults, and sums every child's ability.
        hzNum.text = string.Empty + GameMain.GetInstance().Me.m_huangziList.Count;
        int i = 0;
        for (int p = 0; p < GameMain.GetInstance().Me.m_huangziList.Count; p++)
        {
            i += GameMain.GetInstance().Me.m_huangziList[p].GetHuangZiAbility();
        }
        npJiaCheng.text = string.Empty + i;
    }

    /// <summary>
    /// 获得所有后备皇子
    /// </summary>
    /// <returns></returns>
    public List<HuangZi> GetChenNianInfo(int sex)
    {
        List<HuangZi> needHz = new List<HuangZi>();
        for (int i = 0; i < GameMain.GetInstance().Me.m_huangziList.Count; i++)	//筛选成年皇子
        {
            // A child counts as adult once its level reaches the limit level for its zhiziId; its
            // sex must also match.
            int m_limitLevel = GameData.GetInstance().GetZiZhiLimitLevel(GameMain.GetInstance().Me.m_huangziList[i].zhiziId);
            if (GameMain.GetInstance().Me.m_huangziList[i].level >= m_limitLevel && GameMain.GetInstance().Me.m_huangziList[i].sex == sex)
            {
                needHz.Add(GameMain.GetInstance().Me.m_huangziList[i]);
            }
        }
        return needHz;
    }
}
