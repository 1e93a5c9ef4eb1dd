/*
 * Shows the event gift list and the purchase limit. UpdateList matches one slot per event gift
 * row: it reuses existing slots, clones any that are missing, and hides any surplus. SetCount then
 * writes curNum into the limit label.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class UISC_HuoDongLiBao : UIGamePanelBase 
{
    public static UISC_HuoDongLiBao Instance;
    public static GameObject hdlbPanel;

    List<GameObject> m_objs;

    public GameObject m_template;
    public UILabel lab_num;

    [HideInInspector]
    public int curNum;
    [HideInInspector]
    public int targetID;

	void Start()
	{
	
	}

	
	void Update()
	{
	
	}

    public override void Init()
    {
        Instance = this;

        hdlbPanel = gameObject;

        m_objs = new List<GameObject>();
    }

    public override void OnActivePanel()
    {
        UpdateList();

        SetCount();
    }

    public void SetCount()
    {
        lab_num.text = "限购数：" + curNum;
    }

    public void UpdateList()
    {
        m_template.SetActive(false);
        
        List<HdLiBao> datas = GameData.GetInstance().GetHuoDongInfo();

        // Example: 4 slots and 6 rows refills 4 and clones 2. 6 slots and 4 rows refills 4 and
        // hides 2.
        if (m_objs.Count <= datas.Count)
        {
            for (int i = 0; i < m_objs.Count; i++)
            {
                // Reused slots are renamed as well, because the row at a given index can have a
                // different id than on the last refresh.
                m_objs[i].gameObject.name = "" + datas[i].id;
                m_objs[i].GetComponent<UiSlotHdItem>().SetInfo(datas[i]);
                m_objs[i].SetActive(true);
            }

            for (int i = m_objs.Count; i < datas.Count; i++)
            {
                GameObject item = UIManager.Instance.AddItem2Grid(m_template, true);
                item.gameObject.name = ""+datas[i].id;
                item.GetComponent<UiSlotHdItem>().SetInfo(datas[i]);
                m_objs.Add(item);
            }
        }
        else
        {
            for (int i = 0; i < datas.Count; i++)
            {
                m_objs[i].gameObject.name = "" + datas[i].id;
                m_objs[i].GetComponent<UiSlotHdItem>().SetInfo(datas[i]);
                m_objs[i].SetActive(true);
            }
            // Hidden slots stay in m_objs and become visible again when a later refresh has more
            // rows.
            for (int i = datas.Count; i < m_objs.Count; i++)
            {
                m_objs[i].SetActive(false);
            }
        }
    }
}
