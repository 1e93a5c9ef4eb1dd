/*
 * Shows a list of entries from the strings in list, one row each, built from a hidden template
 * row. OnActivePanel asks the server for the data. UpdateShenjiInfo reuses the rows already under
 * the template's parent, hides any extra ones, and clones new rows when the list outgrows them.
 * m_objs must hold those clones in child order.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIMainMenu_Shenji : UIGamePanelBase {
	public static UIMainMenu_Shenji Instance;
	public static GameObject shenjiPanel;
	//主窗口方法
	public override void Init() {
		Instance = this;
		shenjiPanel = this.gameObject;
		list = new List<string>();
		m_objs = new List<GameObject>();
	}
	[HideInInspector]
	public List<GameObject> m_objs;


	public GameObject m_template;
	[HideInInspector]
	public List<string> list;
	
	
	void Start () {
	
	}
	
	void Update () {
	
	}

	public override void OnActivePanel () {
		m_template.SetActive(false);
		ToServer.GetInstance().AskShenJiInfo();//神迹
		ToServer.GetInstance().AskShenJiInfo();//神迹
	}

	/// <summary>
	/// The template is one of its parent's children, so tempCount - 1 rows exist. With 4 children
	/// and 5 entries, the 3 rows are filled and 2 clones named "4" and "5" are added. With 4
	/// children and 1 entry, one row is filled and two are hidden.
	/// </summary>
	public void UpdateShenjiInfo()
	{
		int tempCount = m_template.transform.parent.childCount;
		if (tempCount -1 > list.Count)
		{
			for(int i=0;i<list.Count;i++)
			{
				m_objs[i].SetActive(true);
				m_objs[i].GetComponent<UiSlotShenJi>().SetInfo(list[i]);
			}
			for (int i = list.Count; i < tempCount-1; i++)
			{
				m_objs[i].SetActive(false);
			}
		}
		else
		{
			for (int i = 0; i < tempCount-1; i++)
			{
				m_objs[i].SetActive(true);
				m_objs[i].GetComponent<UiSlotShenJi>().SetInfo(list[i]);
			}
			for (int i = tempCount-1; i < list.Count; i++)
			{
				GameObject tempBtn = UIManager.Instance.AddItem2Grid(m_template,true);
				tempBtn.gameObject.name = (i+1).ToString();
				tempBtn.GetComponent<UiSlotShenJi>().SetInfo(list[i]);
				m_objs.Add(tempBtn);   
			}
		}
	}

	public void ClosePanel () {
		this.gameObject.SetActive(false);
	}
}
