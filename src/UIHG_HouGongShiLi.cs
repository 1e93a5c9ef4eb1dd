/*
 * Shows the player's curValue and rank, and a ranking list with one UiSlotPd row per entry of
 * GameMain.m_PangDanInfo. Each row gets its 1-based position. Rows are cloned from m_template only
 * when the list outgrows them.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class UIHG_HouGongShiLi : UIGamePanelBase 
{
	public static UIHG_HouGongShiLi Instance;
	public static GameObject shiliPanel;
	public UILabel my_shili;
	public UILabel my_paiming;
	public GameObject m_template;
	/// <summary>
	/// Nothing in this class sets curValue; SetInfo just displays whatever value it holds.
	/// </summary>
	[HideInInspector]
	public int curValue;
	private List<GameObject> m_objToInfo;
	void Start () 
	{

	}
	
	void Update () 
	{
	}
	
	public override void Init()
	{
		Instance = this;
		shiliPanel = gameObject;
		m_objToInfo = new List<GameObject>();
	}
	
	public override void OnActivePanel ()
	{
		SetInfo();
		UpdateList();
	}
	
	public void SetInfo()
	{
		my_shili.text = "" + curValue;
		int myPm = GameMain.GetInstance().GetMyPaiMing();
		// A rank of 0 is shown as "100+".
		if(myPm == 0)
		{
			my_paiming.text = "100+";
		}
		else
		{
			my_paiming.text = "" + myPm;
		}
	}
	
	public void UpdateList()
	{
		m_template.SetActive(false);
		
		// Rows are never removed; a shorter list fills its rows and hides the rest, kept for reuse.
		if(m_objToInfo.Count < GameMain.GetInstance().m_PangDanInfo.Count)
		{
			for (int i = 0; i < m_objToInfo.Count; i++)
			{
				m_objToInfo[i].GetComponent<UiSlotPd>().SetInfo(i + 1,GameMain.GetInstance().m_PangDanInfo[i]);
				m_objToInfo[i].SetActive(true);
			}
			
			for (int i = m_objToInfo.Count; i < GameMain.GetInstance().m_PangDanInfo.Count; i++)
			{
				GameObject obj = UIManager.Instance.AddItem2Grid(m_template, true);
				// Names are set only on creation, so a reused row keeps the name of the position
				// it was created for, which matches its index.
				obj.gameObject.name = "" + (i + 1);
				obj.GetComponent<UiSlotPd>().SetInfo(i + 1,GameMain.GetInstance().m_PangDanInfo[i]);
				m_objToInfo.Add(obj);
			}
		}
		else
		{
			for (int i = 0; i < GameMain.GetInstance().m_PangDanInfo.Count; i++)
			{
				m_objToInfo[i].GetComponent<UiSlotPd>().SetInfo(i + 1,GameMain.GetInstance().m_PangDanInfo[i]);
				m_objToInfo[i].SetActive(true);
			}
			// Surplus rows are hidden, and the first branch turns them back on when the list grows
			// again.
			for (int i = GameMain.GetInstance().m_PangDanInfo.Count; i < m_objToInfo.Count; i++)
			{
				m_objToInfo[i].SetActive(false);
			}
		}
	}
}
