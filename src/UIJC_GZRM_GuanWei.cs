/*
 * Builds one panel per rank type from 35 down to 28. Each panel holds the heads of officials whose
 * guanzhi equals that type, and the panels are stacked vertically using the height of each one's
 * "bg" sprite. The first call creates, positions and sizes all eight panels. Later calls only
 * refresh their head lists, in the same order.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
//官位体系面板
public class UIJC_GZRM_GuanWei : UIGamePanelBase {
    public static UIJC_GZRM_GuanWei Instanece;
    public static GameObject guanweiPanel;

    public GameObject m_template;
    //记录获取到的头像容器
    ArrayList m_head_data;
    //每个官位面板的高度
    int[] m_PanelHeight;
    //每个官位面板的位置
    int[] m_PanelPosition;
    List<GameObject> m_objs;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public override void Init()
    {
        Instanece = this;
        guanweiPanel = this.gameObject;
        m_PanelHeight = new int[9]; // 为每个官位面板所占的高度开辟资源
        m_PanelPosition = new int[8]; // 为每个官位面板开辟资源
        m_objs = new List<GameObject>();
    }

    public override void OnActivePanel()
    {
		UpdateList();
    }


    //刷新列表
    public void UpdateList()
    {
        m_template.SetActive(false);
        // The top panel sits 80 units above the template's position.
        m_PanelPosition[0] = (int)m_template.gameObject.transform.localPosition.y + 80;
        m_head_data = new ArrayList();
        // After the first build m_objs holds eight panels, so every later call takes the refresh
        // branch.
        if (m_objs.Count < 8)
        {
            int index = 0;
            // Counting i down makes index 0 the highest type (7 + 28 = 35), placed at the top.
            for (int i = 7; i >= 0; i--)
            {
                GameObject obj = UIManager.Instance.AddItem2Grid(m_template, false);
                obj.gameObject.name = "guanweilan_" + (i + 1).ToString();
                //设置父对象（列表GRID）
                obj.transform.parent = m_template.transform.parent;
                //设置大小  
                obj.transform.localScale = m_template.transform.localScale;
                //根据Type来取值
                int type = i + 28;
                // The same ArrayList is cleared and refilled for each panel and passed to every
                // SetInfo call.
                m_head_data.Clear();
                //添加头像
                for (int j = 0; j < GameMain.GetInstance().Me.m_dachenList.Count; j++)
                {
                    if (type == GameMain.GetInstance().Me.m_dachenList[j].guanzhi)
                    {
                        m_head_data.Add(GameMain.GetInstance().Me.m_dachenList[j].dachenid);
                    }
                }

                obj.GetComponent<UiSlotGuanWei>().m_objs = new List<GameObject>();
                obj.GetComponent<UiSlotGuanWei>().SetInfo(type, m_head_data);


                //获取当前遍历的官位面板的高度
                int curHeight = obj.transform.Find("bg").GetComponent<UISprite>().height;
                m_PanelHeight[index] = curHeight;
                //根据上一个面板的位置和高度计算当前面板的位置
                if (index != 0)
                {
                    // Each panel's centre sits below the previous one by half of both heights plus
                    // a 20-unit gap. For example, a previous panel at 100 with height 200 and a
                    // current height of 100 gives 100 - 150 - 20 = -70.
                    m_PanelPosition[index] = m_PanelPosition[index - 1] - (m_PanelHeight[index - 1] + m_PanelHeight[index]) / 2 - 20;
                }

                //设置位置
                Vector3 newPos = new Vector3();
                newPos.x = m_template.gameObject.transform.localPosition.x;
                newPos.y = m_PanelPosition[index];
                newPos.z = m_template.gameObject.transform.localPosition.z;
                obj.transform.localPosition = newPos;
                //给碰撞盒赋值为当前的高度
                Vector3 newBoxsize = new Vector3();
                // The collider height is matched to the sprite height so the whole panel responds
                // to input.
                newBoxsize.x = obj.GetComponent<BoxCollider>().size.x;
                newBoxsize.y = curHeight;
                newBoxsize.z = obj.GetComponent<BoxCollider>().size.z;
                obj.GetComponent<BoxCollider>().size = newBoxsize;
                m_objs.Add(obj);
                index++;
            }
        }
        else
        {
            int index = 0;
            for (int i = 7; i >= 0; i--)
            {
                int type = i + 28;
                // Positions and heights are not recomputed here; m_objs[index] is assumed to
                // follow the same type order as at creation.
                m_head_data.Clear();
                //添加头像
                for (int j = 0; j < GameMain.GetInstance().Me.m_dachenList.Count; j++)
                {
                    if (type == GameMain.GetInstance().Me.m_dachenList[j].guanzhi)
                    {
                        m_head_data.Add(GameMain.GetInstance().Me.m_dachenList[j].dachenid);
                    }
                }
                m_objs[index].GetComponent<UiSlotGuanWei>().SetInfo(type, m_head_data);
                index++;
            }
        }
    }
}
