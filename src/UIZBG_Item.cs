/*
 * Shows a grid of the items the player currently owns. Init caches two item lists from GameData
 * and creates the slot list, so it must run before OnActivePanel. On each activation, GetData
 * keeps the items whose id has a positive count in Me.m_propNumList, putting the null-list items
 * first and the not-null items after them. UpdateItemList then matches the grid to that list. It
 * reuses the slots it already made, clones the template through UIManager.AddItem2Grid for extra
 * items, hides surplus slots, and finally hides the template itself.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIZBG_Item : UIGamePanelBase
{
    public static UIZBG_Item Instance;

    public static GameObject itemPanel;

    public GameObject m_template;

    List<ItemInfo> m_NullOfItem;
    List<ItemInfo> m_NotNullOfItem;
    /// <summary>
    /// Slots created so far, in grid order; index i shows item i of the latest GetData result.
    /// </summary>
    List<GameObject> m_objs;

    /// <summary>
    /// Child count of the template's parent, template included, so childs - 1 is the number of
    /// slots already made.
    /// </summary>
    private int childs;

	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    public override void Init()
    {
        Instance = this;
        itemPanel = gameObject;

        m_NullOfItem = GameData.GetInstance().GetItemOfNull();
        m_NotNullOfItem = GameData.GetInstance().GetItemOfNotNull();
        m_objs = new List<GameObject>();
    }

    public override void OnActivePanel()
    {
        UpdateItemList();
    }

    void UpdateItemList()
    {
        childs = m_template.transform.parent.childCount;
        List<ItemInfo> allOfItem = GetData();
        Debug.Log(allOfItem.Count + "    " + GameMain.GetInstance().Me.m_propNumList.Count);
        // Example: 4 children (3 slots) and 5 items refreshes slots 0-2 and clones two more; 6
        // children (5 slots) and 2 items refreshes slots 0-1 and hides slots 2-4.
        if (childs - 1 <= allOfItem.Count)
        {
            for (int i = 0; i < childs - 1; i++)
            {
                m_objs[i].gameObject.name = allOfItem[i].id.ToString();
                m_objs[i].GetComponent<UiSlotItem>().SetInfo(allOfItem[i].id);
                m_objs[i].SetActive(true);
            }
            for (int i = childs - 1; i < allOfItem.Count; i++)
            {
                GameObject obj = UIManager.Instance.AddItem2Grid(m_template, true);
                obj.gameObject.name = allOfItem[i].id.ToString();
                obj.GetComponent<UiSlotItem>().SetInfo(allOfItem[i].id);
                // Appending keeps m_objs index-aligned with the items for the next refresh.
                m_objs.Add(obj);
                
            }
        }
        else
        {
            for (int i = 0; i < allOfItem.Count; i++)
            {
                m_objs[i].gameObject.name = allOfItem[i].id.ToString();
                m_objs[i].GetComponent<UiSlotItem>().SetInfo(allOfItem[i].id);
                m_objs[i].SetActive(true);
            }
            for (int i = allOfItem.Count; i < childs - 1; i++)
            {
                m_objs[i].SetActive(false);
            }
        }
        // The template is only a clone source and stays hidden.
        m_template.SetActive(false);
    }

    List<ItemInfo> GetData()
    {
        List<ItemInfo> allOfItem = new List<ItemInfo>();
        for (int i = 0; i < m_NullOfItem.Count; i++)
        {
            PairData data = null;
            for (int j = 0; j < GameMain.GetInstance().Me.m_propNumList.Count; j++)
            {
                if (m_NullOfItem[i].id == GameMain.GetInstance().Me.m_propNumList[j].m_First && GameMain.GetInstance().Me.m_propNumList[j].m_Second > 0)
                {
                    data = GameMain.GetInstance().Me.m_propNumList[j];
                    break;
                }
            }
            // data only records whether a match was found; the item is added at most once even if
            // several entries match.
            if (data != null)
            {
                allOfItem.Add(m_NullOfItem[i]);
            }
        }
        for (int i = 0; i < m_NotNullOfItem.Count; i++)
        {
            PairData data = null;
            for (int j = 0; j < GameMain.GetInstance().Me.m_propNumList.Count; j++)
            {
                if (m_NotNullOfItem[i].id == GameMain.GetInstance().Me.m_propNumList[j].m_First && GameMain.GetInstance().Me.m_propNumList[j].m_Second > 0)
                {
                    data = GameMain.GetInstance().Me.m_propNumList[j];
                    break;
                }
            }
            if (data != null)
            {
                allOfItem.Add(m_NotNullOfItem[i]);
            }
        }
        return allOfItem;
    }
}
