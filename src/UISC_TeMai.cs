/*
 * Shows the special-offer goods list. Init loads the type-2 goods once. UpdateList clones slots
 * the first time and, on later activations, renames and refills the slots it already has.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class UISC_TeMai : UIGamePanelBase
{
    public static UISC_TeMai Instance;
    public static GameObject temaiPanel;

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

        temaiPanel = gameObject;

        // Read only here, so a refresh shows the goods as they were at Init.
        m_goods = GameData.GetInstance().GetGoosListForType(2);

        m_objs = new List<GameObject>();
    }

    public override void OnActivePanel()
    {
        UpdateList();
    }

    public void UpdateList()
    {
        int lastChildIndex = m_template.transform.parent.childCount;

        // The child count includes the template, so new slots start at index lastChildIndex - 1.
        if (lastChildIndex - 1 < m_goods.Count)
        {
            for (int i = lastChildIndex-1; i < m_goods.Count; i++)
            {
                GameObject obj = UIManager.Instance.AddItem2Grid(m_template, true);
                obj.gameObject.name = "" + m_goods[i].id.ToString();
                obj.GetComponent<UiSlotTeMai>().SetInfo(m_goods[i]);
                m_objs.Add(obj);
            }
        }
        else
        {
            // Iterates over m_objs rather than m_goods, so the goods list must be at least as long
            // as the slot list.
            for (int i = 0; i < m_objs.Count; i++)
            {
                m_objs[i].gameObject.name = "" + m_goods[i].id.ToString();
                m_objs[i].GetComponent<UiSlotTeMai>().SetInfo(m_goods[i]);
            }
        }
        // Hidden last so that it stays out of view after cloning.
        m_template.SetActive(false);

    }
}
