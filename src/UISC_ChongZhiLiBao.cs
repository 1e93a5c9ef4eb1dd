/*
 * Shows the recharge gift list. Init loads the type-1 goods list once. Each activation either
 * clones the missing slots from the template or refreshes the slots that already exist.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class UISC_ChongZhiLiBao : UIGamePanelBase 
{

    public static UISC_ChongZhiLiBao Instance;
    public static GameObject czlbPanel;

    public GameObject m_template;

    List<Goods> m_goods;
    List<GameObject> m_objs;


    void Start()
    {

    }


    void Update()
    {

    }

    public override void Init()
    {
        Instance = this;

        czlbPanel = gameObject;

        // Loaded only in Init, so goods that change later are not picked up by UpdateList.
        m_goods = GameData.GetInstance().GetGoosListForType(1);

        if (m_objs == null)
            m_objs = new List<GameObject>();
    }

    public override void OnActivePanel()
    {
        UpdateList();
    }
    
    public void UpdateList() 
    {
        int lastChildIndex = m_template.transform.parent.childCount;

        // The template counts as a child. With only the template present, lastChildIndex - 1 is 0
        // and every good gets a new slot.
        if (lastChildIndex - 1 < m_goods.Count)
        {
            for (int i = lastChildIndex-1; i < m_goods.Count; i++)
            {
                GameObject obj = UIManager.Instance.AddItem2Grid(m_template, true);
                obj.gameObject.name = "" + m_goods[i].id.ToString();
                obj.GetComponent<UiSlotChongZhiLiBao>().SetInfo(m_goods[i]);
                m_objs.Add(obj);
            }
        }
        else
        {
            // Refresh path. It assumes m_objs already holds at least one slot per good, in the
            // same order.
            for (int i = 0; i < m_goods.Count; i++)
            {
                m_objs[i].GetComponent<UiSlotChongZhiLiBao>().SetInfo(m_goods[i]);
            }
        }
        // The template is hidden after cloning, so only the clones stay visible.
        m_template.SetActive(false);
       
    }
}
