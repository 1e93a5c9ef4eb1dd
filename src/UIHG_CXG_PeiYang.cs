/*
 * Fills a grid of UiSlotMaid rows from m_maidInfo and the parallel time list, and sets the xiwei
 * label to "count/max". The cap max is field 4 of the '|'-separated m_kuojianInfo plus two. Rows
 * are cloned from m_template only when the grid has too few, and surplus rows are hidden rather
 * than destroyed, so they can be reused. Init must run before OnActivePanel because it creates the
 * lists that UpdateMaidList indexes.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class UIHG_CXG_PeiYang : UIGamePanelBase
{
	/// <summary>
	/// Set in Init; UIHG_CXG_XuanXiu reads Instance.m_maidInfo to check whether the seats are full.
	/// </summary>
	public static UIHG_CXG_PeiYang Instance;
	public static GameObject  pyPanel;
	public UILabel xiwei;
	public GameObject m_template;
	[HideInInspector]
	public GameObject targetObj;
	[HideInInspector]
	public List<PairData> m_maidInfo;
	[HideInInspector]
	public System.Collections.ArrayList time;
	[HideInInspector]
	public List<GameObject> m_maidItem;
	/// <summary>
	/// Recomputed from m_kuojianInfo on each UpdateMaidList, so the initial 4 holds only until the
	/// first refresh.
	/// </summary>
	private int max = 4;
	
	void Start ()
	{

	}
	
	void Update ()
	{
	}
	
	public override void Init()
	{
		Instance = this;
		pyPanel = gameObject;
		m_maidInfo = new List<PairData>();
		time = new System.Collections.ArrayList();
		m_maidItem = new List<GameObject>();
	}
	
	public override void OnActivePanel ()
	{
		UpdateMaidList();
	}
	
	public void UpdateMaidList()
	{
		// The template is itself a child of the grid parent, so childSum - 1 is the number of row
		// objects, assuming m_maidItem holds exactly those rows.
		int childSum = m_template.transform.parent.childCount;
		
		string[] infoArr = GameMain.GetInstance().Me.m_kuojianInfo.Split('|');
		int fzSum = int.Parse(infoArr[4]);
		// Example: field 4 equal to "1" gives max = 3, so a list of 5 entries shows only the first
		// 3 and a label of 3/3.
		max = fzSum + 2;
		
		// This branch shows every entry. The else branch shows only the first max entries.
		if(m_maidInfo.Count <= max)
		{
			// There are fewer or equal existing rows than entries, so all existing rows are
			// refilled and the shortfall is cloned.
			if(childSum-1 <= m_maidInfo.Count)
			{
				for (int i = 0; i < childSum-1; i++)
				{
					m_maidItem[i].gameObject.name = "" + m_maidInfo[i].m_First;
					m_maidItem[i].GetComponent<UiSlotMaid>().id = m_maidInfo[i].m_First;
					m_maidItem[i].GetComponent<UiSlotMaid>().SetInfo(m_maidInfo[i].m_Second,(int)time[i]);
					m_maidItem[i].SetActive(true);
				}
				
				for (int i = childSum-1; i < m_maidInfo.Count; i++)
				{
					// New clones go to the end of m_maidItem, so index i keeps matching entry i on
					// later refreshes.
					GameObject obj = UIManager.Instance.AddItem2Grid(m_template, true);
					obj.gameObject.name = "" + m_maidInfo[i].m_First;
					obj.GetComponent<UiSlotMaid>().id = m_maidInfo[i].m_First;
					obj.GetComponent<UiSlotMaid>().SetInfo(m_maidInfo[i].m_Second,(int)time[i]);
					m_maidItem.Add(obj);
				}
			}
			else
			{
				// There are more rows than entries, so the first Count rows are refilled and the
				// rest are hidden.
				for (int i = 0; i < m_maidInfo.Count; i++)
				{
					m_maidItem[i].gameObject.name = "" + m_maidInfo[i].m_First;
					m_maidItem[i].GetComponent<UiSlotMaid>().id = m_maidInfo[i].m_First;
					m_maidItem[i].GetComponent<UiSlotMaid>().SetInfo(m_maidInfo[i].m_Second,(int)time[i]);
					m_maidItem[i].SetActive(true);
				}
				for (int i = m_maidInfo.Count; i < (childSum - 1); i++)
				{
					m_maidItem[i].SetActive(false);
				}
			}
			xiwei.text = "" + m_maidInfo.Count + "/" + max;
		}
		else
		{
			// Same reuse-or-clone choice as above, but against max instead of the entry count,
			// because the display is capped.
			if(childSum-1 <= max)
			{
				for (int i = 0; i < childSum-1; i++)
				{
					m_maidItem[i].gameObject.name = "" + m_maidInfo[i].m_First;
					m_maidItem[i].GetComponent<UiSlotMaid>().id = m_maidInfo[i].m_First;
					m_maidItem[i].GetComponent<UiSlotMaid>().SetInfo(m_maidInfo[i].m_Second,(int)time[i]);
					m_maidItem[i].SetActive(true);
				}

				for (int i = childSum - 1; i < max; i++)
				{
					GameObject obj = UIManager.Instance.AddItem2Grid(m_template, true);
					obj.gameObject.name = "" + m_maidInfo[i].m_First;
					obj.GetComponent<UiSlotMaid>().id = m_maidInfo[i].m_First;
					obj.GetComponent<UiSlotMaid>().SetInfo(m_maidInfo[i].m_Second,(int)time[i]);
					m_maidItem.Add(obj);
				}
			}
			else
			{
				for (int i = 0; i < max; i++)
				{
					m_maidItem[i].gameObject.name = "" + m_maidInfo[i].m_First;
					m_maidItem[i].GetComponent<UiSlotMaid>().id = m_maidInfo[i].m_First;
					m_maidItem[i].GetComponent<UiSlotMaid>().SetInfo(m_maidInfo[i].m_Second,(int)time[i]);
					m_maidItem[i].SetActive(true);
				}
				for (int i = max; i < (childSum - 1); i++)
				{
					m_maidItem[i].SetActive(false);
				}
			}
			xiwei.text = "" + max + "/" + max;
		}
		
		// Hidden after every refresh so the template never shows as an empty row.
		m_template.SetActive(false);
	}
}
