/*
 * Lists the items of type WUJIN_SHANGCI from GameData as pooled rows named by item id, rebuilt
 * each time the panel opens.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIShangCiPanel : UIGamePanelBase {
	public static UIShangCiPanel instance;
	public static GameObject shangciPanel;
	public GameObject m_template;
	private List<ItemInfo> m_prop;
	private List<GameObject> m_objs;
	void Start () 
	{

	}
	
	void Update () 
	{
	
	}

    public override void Init()
    {
        instance = this;
        shangciPanel = this.gameObject;
        m_prop = new List<ItemInfo>();
        m_objs = new List<GameObject>();
    }
    //激活面板时
    public override void OnActivePanel()
    {
        UpdateList();
    }

	public void UpdateList()
	{
		m_prop = GameData.GetInstance().GetItemOfObj((int)ItemInfo.Type.WUJIN_SHANGCI);
		int mChildrenCnt = m_template.transform.parent.childCount;
		// The template is one of its parent's children, so childCount minus one is the number of
		// rows already built, and new rows start at that index.
		if((mChildrenCnt - 1) < m_prop.Count)
		{
			for(int i = mChildrenCnt - 1; i < m_prop.Count; i++)
			{
				GameObject item= UIManager.Instance.AddItem2Grid(m_template, true);
				item.gameObject.name = string.Empty + m_prop[i].id.ToString();
				item.GetComponent<UiSlotShangCi>().SetInfo(m_prop[i]);
				m_objs.Add(item);
				
			}
		}
		else
		{
			// Enough rows exist: only the first m_prop.Count are rewritten, and the others are
			// left as they were.
			for(int i = 0; i < m_prop.Count; i++)
			{
                m_objs[i].gameObject.name = string.Empty + m_prop[i].id.ToString();
				m_objs[i].GetComponent<UiSlotShangCi>().SetInfo(m_prop[i]);
			}
		}

        m_template.SetActive(false);
	}

    public void ClosePanel()
    {
        this.gameObject.SetActive(false);
    }
}
