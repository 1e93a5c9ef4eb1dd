/*
 * Shows the player's ministers as rows in a grid. It reuses the row objects kept in m_objs and
 * clones m_template only when the list has more ministers than rows. Init must run first to create
 * m_objs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIYXD_RM_MingChen : UIGamePanelBase {
    public static UIYXD_RM_MingChen Instance;
    public static GameObject mingChenPanel;

    public GameObject m_template;

    List<GameObject> m_objs;

	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public override void Init()
    {
        Instance = this;
        mingChenPanel = this.gameObject;
        m_objs = new List<GameObject>();
    }

    public override void OnActivePanel()
    {
        base.OnActivePanel();
    }

    /// <summary>
    /// Each row is named after its minister's dachenid and receives type through SetInfo. Extra
    /// rows are hidden rather than destroyed: with 5 rows and 3 ministers, rows 3 and 4 are hidden
    /// and kept for later. The template is hidden at the end.
    /// </summary>
    public void UpdateList(int type)
    {
        List<DaChenInfo> list = GameMain.GetInstance().Me.GetDaChenForType();

        if (m_objs.Count <= list.Count)
        {
            for(int i = 0;i< m_objs.Count; i++)
            {
                m_objs[i].gameObject.name = ""+list[i].dachenid;
                m_objs[i].GetComponent<UiSlotMingChen>().SetInfo(type,list[i]);
                m_objs[i].SetActive(true);
            }
            for(int i = m_objs.Count;i<list.Count;i++)
            {
                GameObject obj = UIManager.Instance.AddItem2Grid(m_template, true);
                obj.gameObject.name = ""+list[i].dachenid;
                obj.GetComponent<UiSlotMingChen>().SetInfo(type, list[i]);
                m_objs.Add(obj);
            }
        }
        else
        {
            for (int i = 0; i < list.Count; i++)
            {
                m_objs[i].gameObject.name = "" + list[i].dachenid;
                m_objs[i].GetComponent<UiSlotMingChen>().SetInfo(type, list[i]);
                m_objs[i].SetActive(true);
            }

            for(int i = list.Count;i< m_objs.Count;i++)
            {
                m_objs[i].SetActive(false);
            }
        }
        m_template.SetActive(false);
    }
}
