/*
 * Lays out nine rank rows in a vertical stack, each showing the head icons of the consorts held at
 * that rank. On the first activation every row is cloned without grid layout, and its height is
 * read from its "bg" sprite. Each row is then placed below the previous one, and its collider is
 * resized to match. Later activations only refill the existing rows with heads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UISGLY_FeiWeiPanel : UIGamePanelBase 
{

    public static UISGLY_FeiWeiPanel instance;
    public static GameObject feiweiPanel;

    public GameObject m_template;
    private ArrayList m_feizi_head_data;

    /// <summary>
    /// Heights and y positions indexed by row. Nine of the ten height slots are used.
    /// </summary>
    private int[] m_PanelHeight;
    private int[] m_PanelPosition;

    private List<GameObject> m_objs;

    void Start()
    {

    }


    void Update()
    {

    }

    public override void Init()
    {
        instance = this;

        feiweiPanel = gameObject;

        m_PanelHeight = new int[10];
        m_PanelPosition = new int[9];

        m_objs = new List<GameObject>();
    }

    public override void OnActivePanel()
    {
        UpdatFeiWeiList();
    }

    public void UpdatFeiWeiList()
    {
        // Row 0 keeps the template's y, and every later row is placed relative to the row above
        // it.
        m_PanelPosition[0] = (int)m_template.gameObject.transform.localPosition.y;
        int lastChildIndex = m_template.transform.parent.childCount;

        // The head list is new per refresh and shared across rows; UiSlotFeiWei.SetInfo clears it
        // after each row, so each row receives only the heads of its own rank.
        m_feizi_head_data = new ArrayList();

        // Creates rows only while there are fewer than nine clones. Ranks run from 1 to 9, so
        // index is i + 1.
        if ((lastChildIndex - 1) < 9)
        {
            for (int i = lastChildIndex - 1; i < 9; i++)
            {
                // Grid layout is skipped, so parent, scale and position are all set by hand below.
                GameObject obj = UIManager.Instance.AddItem2Grid(m_template, false);
                obj.gameObject.name = "feiweilan_" + (i + 1).ToString();

                obj.transform.parent = m_template.transform.parent;
                obj.transform.localScale = m_template.transform.localScale;

                int index = i + 1;

                for (int j = 0; j < GameMain.GetInstance().Me.m_feiziList.Count; j++)
                {
                    // Collects every consort whose feiwei equals this row's rank, in m_feiziList
                    // order.
                    if (index == GameMain.GetInstance().Me.m_feiziList[j].feiwei)
                    {
                        m_feizi_head_data.Add(GameMain.GetInstance().Me.m_feiziList[j].headId);
                    }
                }
                obj.GetComponent<UiSlotFeiWei>().m_objs = new List<UISprite>();
                obj.GetComponent<UiSlotFeiWei>().SetInfo(index, m_feizi_head_data);

                int height = obj.transform.Find("bg").GetComponent<UISprite>().height;
                m_PanelHeight[i] = height;

                if (i != 0)
                {
                    // Example: row 0 at y 0 with height 100, row 1 with height 60 gives 0 - ((100
                    // + 60) / 2 + 20) = -100. This leaves a 20-unit gap between edges, and the
                    // integer division drops halves.
                    m_PanelPosition[i] = m_PanelPosition[i - 1] - ((m_PanelHeight[i - 1] + m_PanelHeight[i]) / 2 + 20);
                }

                Vector3 tempObj = new Vector3();
                tempObj.x = m_template.gameObject.transform.localPosition.x;
                tempObj.y = m_PanelPosition[i];
                tempObj.z = m_template.gameObject.transform.localPosition.z;
                obj.transform.localPosition = tempObj;

                Vector3 collierSize = new Vector3();
                collierSize.x = obj.GetComponent<BoxCollider>().size.x;
                // The collider's height matches the background, so the whole row is clickable.
                collierSize.y = height;
                collierSize.z = obj.GetComponent<BoxCollider>().size.z;
                obj.GetComponent<BoxCollider>().size = collierSize;

                m_objs.Add(obj);
            }
        }
        else
        {
            // Refresh path. Positions and collider sizes stay as set when the rows were created,
            // even if the head counts change.
            for (int i = 0; i < m_objs.Count; i++)
            {
                int index = i + 1;
                for (int j = 0; j < GameMain.GetInstance().Me.m_feiziList.Count; j++)
                {
                    if (index == GameMain.GetInstance().Me.m_feiziList[j].feiwei)
                    {
                        m_feizi_head_data.Add(GameMain.GetInstance().Me.m_feiziList[j].headId);
                    }
                }
                m_objs[i].GetComponent<UiSlotFeiWei>().SetInfo(index, m_feizi_head_data);
            }
        }
        m_template.SetActive(false);
    }
        
}
