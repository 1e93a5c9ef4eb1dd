/*
 * Keeps a pooled list of FeiZi rows in step with the player's m_feiziList. Existing rows under the
 * template's parent are reused and renamed by id, extra rows are added through
 * UIManager.AddItem2Grid when the list has grown, and surplus rows are hidden when it has shrunk.
 */
using UnityEngine;
using System.Collections.Generic;
public class UIHG_CXG_FeiziLiebiao : UIGamePanelBase {
    public static UIHG_CXG_FeiziLiebiao Instances;
    public static GameObject panel;

    public GameObject m_template;
    // 当前ui pool 中的对象。
    public List<GameObject> m_list;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public override void Init()
    {
        Instances = this;
        panel = this.gameObject;

        m_list = new List<GameObject>();
    }

    public override void OnActivePanel()
    {
        UpdateList();
    }

    public void UpdateList()
    {
        // count includes the template itself, so count - 1 is the number of pooled rows; m_list
        // must hold those rows in the same order.
        int count = m_template.transform.parent.childCount ;
        // Example: with 3 rows and 5 FeiZi, the 3 rows are refreshed and 2 are added; with 5 rows
        // and 3 FeiZi, 3 are refreshed and 2 are hidden.
        if (count - 1 <= GameMain.GetInstance().Me.m_feiziList.Count)
        {
            for (int i = 0; i < count - 1; i++)
            {
                m_list[i].gameObject.name = "" + GameMain.GetInstance().Me.m_feiziList[i].id;
                m_list[i].GetComponent<UiSlotCXGFeiZiItem>().SetInfo(GameMain.GetInstance().Me.m_feiziList[i]);
                m_list[i].SetActive(true);
            }
            for (int i = count - 1; i < GameMain.GetInstance().Me.m_feiziList.Count; i++)
            {
                GameObject obj = UIManager.Instance.AddItem2Grid(m_template , true);
                obj.gameObject.name = "" + GameMain.GetInstance().Me.m_feiziList[i].id;

                obj.GetComponent<UiSlotCXGFeiZiItem>().SetInfo(GameMain.GetInstance().Me.m_feiziList[i]);
                m_list.Add(obj);
            }
        }
        else
        {
            for (int i = 0; i < GameMain.GetInstance().Me.m_feiziList.Count; i++)
            {
                m_list[i].gameObject.name = "" + GameMain.GetInstance().Me.m_feiziList[i].id;
                m_list[i].GetComponent<UiSlotCXGFeiZiItem>().SetInfo(GameMain.GetInstance().Me.m_feiziList[i]);
                m_list[i].SetActive(true);
            }
            for (int i = GameMain.GetInstance().Me.m_feiziList.Count; i < count - 1; i++)
            {
                m_list[i].SetActive(false);
            }
        }
        // The template is hidden after each pass so it never shows as a row.
        m_template.SetActive(false);
    }

    public void ClosePanel(GameObject btn)
    {
        UIManager.Instance.ClosePanel(btn);
    }
}
