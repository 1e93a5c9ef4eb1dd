/*
 * Shows one list row per entry of Me.m_feiziList, spaced 110 units apart. ShowDetailInfo opens a
 * detail panel under a clicked row and pushes the later rows below it. The detail panel holds two
 * columns of seven slots: one for sex 1 (juewei 10 to 16) and one for sex 2 (juewei 17 to 23).
 * doHeadInfo stacks the slots by height, and the panel is sized to the taller column. feiziID must
 * be set before ShowDetailInfo, which reads it rather than the clicked button.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIHG_FeiZiInfoPanel : UIGamePanelBase
{	
	public static UIHG_FeiZiInfoPanel Instance;
	public static GameObject fzInfoPanel;
	public GameObject m_template;
	public GameObject m_xqPanel;
	public UILabel maidTotalNum;
	public UILabel maid1Num;
	public UILabel maid2Num;
	public UILabel maid3Num;
	public UILabel childAbility;
	public GameObject  m_template_nan;
	public GameObject  m_template_nv;
	[HideInInspector]
	public int feiziID;
	private List<GameObject> m_objs;
	private List<GameObject> m_objs_nan;
	private List<GameObject> m_objs_nv;
	/// <summary>
	/// Shared buffer that doHeadInfo clears and refills for each slot before passing it to
	/// UiSlotJueWei.SetInfo. UpdateNanInfo creates it, so it must run before UpdateNvInfo.
	/// </summary>
	private ArrayList m_hz_head_data;
	/// <summary>
	/// Per-slot heights and y positions for the sex-1 column; only indexes 0 to 6 are used. The _nv
	/// arrays below do the same for the sex-2 column.
	/// </summary>
	private int[] m_PanelHeight;
	private int[] m_PanelPosition;
	
	private int[] m_PanelHeight_nv;
	private int[] m_PanelPosition_nv;

	void Start ()
	{

	}
	
	void Update ()
	{
	}

	public override void Init()
	{
		Instance = this;
		fzInfoPanel = gameObject;
		m_objs = new List<GameObject>();
		m_PanelHeight = new int[8];
		m_PanelPosition = new int[7];
		
		m_PanelHeight_nv = new int[8];
		m_PanelPosition_nv = new int[7];
		
		m_objs_nan = new List<GameObject>();
		m_objs_nv = new List<GameObject>();
	}

	public override void OnActivePanel ()
	{
		UpdateList();
	}

	public void UpdateList()
	{
		m_template.SetActive(false);
		m_xqPanel.SetActive(false);
		
		// Only grows the list. If m_objs holds more rows than m_feiziList has entries, nothing is
		// updated at all.
		if(m_objs.Count <= GameMain.GetInstance().Me.m_feiziList.Count)
		{
			for (int i = 0; i < m_objs.Count; i++)
			{
				// Rows are named by their 1-based position. ShowDetailInfo parses these names to
				// find which rows lie below the clicked one.
				m_objs[i].name = "" + (i + 1);
				m_objs[i].GetComponent<UislotFzinfoItem>().SetInfo(GameMain.GetInstance().Me.m_feiziList[i]);
				m_objs[i].transform.localPosition = new Vector3(m_template.transform.localPosition.x,m_template.transform.localPosition.y - i * 110,m_template.transform.localPosition.z);
			}

			float posY = 0;
			if(m_objs.Count == 0)
			{
				posY = m_template.transform.localPosition.y;
			}
			else
			{
				// The last row sits at template y minus (Count-1)*110, so adding that back yields
				// the template's y again.
				posY = m_objs[m_objs.Count-1].transform.localPosition.y + (m_objs.Count-1) * 110;
			}
			
			for (int i = m_objs.Count; i < GameMain.GetInstance().Me.m_feiziList.Count; i++)
			{
				GameObject obj = Instantiate(m_template) as GameObject;
				obj.transform.parent = m_template.transform.parent;
				obj.transform.localScale = m_template.transform.localScale;
				// posY is the template's y and m_objs.Count grows inside the loop, so each new row
				// sits 110 units below the one before, as the existing rows do.
				obj.transform.localPosition = new Vector3(m_template.transform.localPosition.x,posY - m_objs.Count * 110,m_template.transform.localPosition.z);
				obj.name = "" + (i + 1);
				obj.GetComponent<UislotFzinfoItem>().SetInfo(GameMain.GetInstance().Me.m_feiziList[i]);
				obj.SetActive(true);
				m_objs.Add(obj);
			}
		}
	}
	
	public void CloseDetailInfo()
	{
		m_xqPanel.SetActive(false);
		
		for (int i = 0; i < m_objs.Count; i++)
		{
			m_objs[i].transform.localPosition = new Vector3(m_template.transform.localPosition.x,m_template.transform.localPosition.y - i * 110,m_template.transform.localPosition.z);
		}
	}
	
	public void ShowDetailInfo(GameObject btn)
	{		
		m_xqPanel.SetActive(true);
		
		FeiZi  fz = GameMain.GetInstance().Me.GetMyFeiZi(feiziID);
		
		MaidInfo m_data_1 = GameData.GetInstance().GetMaidData(1);
		MaidInfo m_data_2 = GameData.GetInstance().GetMaidData(2);
		MaidInfo m_data_3 = GameData.GetInstance().GetMaidData(3);
		
		// Each count is weighted by the ability of the MaidInfo with id 1, 2 or 3 from GameData.
		// Example: counts 2, 1, 0 with abilities 10, 20, 30 give 40.
		int maidTotle = fz.maid_1_Num * m_data_1.ability
						+ fz.maid_2_Num * m_data_2.ability
						+ fz.maid_3_Num * m_data_3.ability;
		
		maidTotalNum.text = "宫女能力总和：" + maidTotle;
		maid1Num.text = "x" + fz.maid_1_Num;
		maid2Num.text = "x" + fz.maid_2_Num;
		maid3Num.text = "x" + fz.maid_3_Num;
		
		
		// This total covers every child of feiziID, while the columns below show only children
		// that pass GetChildSexInfo's level filter.
		List<HuangZi> list = GetChildInfo(feiziID);
	
		childAbility.text = "皇子能力总和：" + GetChildAbilityInfo(list);
		
		UpdateNanInfo();
		UpdateNvInfo();
		float hightNan = 0;
		for (int i = 0; i < m_objs_nan.Count; i++)
		{
			hightNan += m_objs_nan[i].GetComponent<BoxCollider>().size.y;
		}
		float hightNv = 0;
		for (int i = 0; i < m_objs_nv.Count; i++)
		{
			hightNv += m_objs_nv[i].GetComponent<BoxCollider>().size.y;
		}
		float hight = 0;
		// The panel height is the taller column's summed collider heights plus 250.
		if(hightNan >= hightNv)
		{
			hight = hightNan + 250;
		}
		else
		{
			hight = hightNv + 250;
		}
		m_xqPanel.GetComponent<BoxCollider>().size = new Vector3(m_xqPanel.GetComponent<BoxCollider>().size.x,hight,m_xqPanel.GetComponent<BoxCollider>().size.z);
		// All rows return to their plain spacing first, so an earlier opening does not leave them
		// pushed down.
		for (int i = 0; i < m_objs.Count; i++)
		{
			m_objs[i].transform.localPosition = new Vector3(m_template.transform.localPosition.x,m_template.transform.localPosition.y - i * 110,m_template.transform.localPosition.z);
		}
		float posY = btn.transform.localPosition.y;
		m_xqPanel.transform.localPosition = new Vector3(m_xqPanel.transform.localPosition.x,posY,m_xqPanel.transform.localPosition.z);
		
		// Example: a button at y -110 and a height of 600 give -710. Rows named above the button's
		// number then land at -820, -930 and so on.
		float posYY = posY - hight;
		
		int chu = 0;
		for (int i = 0; i < m_objs.Count; i++)
		{
			// Compares row numbers, not positions, so only the rows after the clicked one move and
			// earlier rows keep their places.
			if(int.Parse(m_objs[i].name) > int.Parse(btn.name))
			{
				chu ++;
				m_objs[i].transform.localPosition = new Vector3(m_template.transform.localPosition.x,posYY - chu * 110,m_template.transform.localPosition.z);
			}
		}
	}
	
	public void UpdateNanInfo()
	{
		// Slot 0 anchors at the template's y; each later slot is placed relative to the one before
		// it.
		m_PanelPosition[0] = (int) m_template_nan.gameObject.transform.localPosition.y;
		m_hz_head_data = new ArrayList();
		
		List<HuangZi> list = GetChildInfo(feiziID);
		
		// The first call clones all seven slots; later calls refill the same slots in place.
		if(m_objs_nan.Count < 7)
		{
			for (int i = m_objs_nan.Count; i < 7; i++)
			{
				GameObject obj = UIManager.Instance.AddItem2Grid(m_template_nan,false);
				obj.gameObject.name = "jueweilan_" + (i + 1).ToString();
				obj.transform.parent = m_template_nan.transform.parent;
				obj.transform.localScale = m_template_nan.transform.localScale;
				obj.GetComponent<UiSlotJueWei>().m_childs = new List<GameObject>();
				doHeadInfo(obj,i,1,list);
				m_objs_nan.Add(obj);
			}
		}
		else
		{
			for (int i = 0; i < m_objs_nan.Count; i++)
			{
				doHeadInfo(m_objs_nan[i],i,1,list);	
			}
		}
		
		m_template_nan.SetActive(false);
	}
	
	public void UpdateNvInfo()
	{
		m_PanelPosition_nv[0] = (int) m_template_nv.gameObject.transform.localPosition.y;
		
		List<HuangZi> list = GetChildInfo(feiziID);
		
		if(m_objs_nv.Count < 7)
		{
			for (int i = m_objs_nv.Count; i < 7; i++)
			{
				GameObject obj = UIManager.Instance.AddItem2Grid(m_template_nv,false);
				obj.gameObject.name = "jueweilan_nv_" + (i + 1).ToString();
				obj.transform.parent = m_template_nv.transform.parent;
				obj.transform.localScale = m_template_nv.transform.localScale;
				obj.GetComponent<UiSlotJueWei>().m_childs = new List<GameObject>();
				doHeadInfo(obj,i,2,list);
				m_objs_nv.Add(obj);
			}
		}
		else
		{
			for (int i = 0; i < m_objs_nv.Count; i++)
			{
				doHeadInfo(m_objs_nv[i],i,2,list);	
			}
		}
		
		m_template_nv.SetActive(false);
	}
	
	/// <summary>
	/// Picks the juewei for slot i (10+i for sex 1, 17+i for sex 2) and collects the ids of the
	/// filtered children holding it. It stores the slot height as UiSlotJueWei.totalHeight + 24 and
	/// places the slot that height plus 10 below the previous one. Example: slot 0 at y 0 with
	/// height 100 puts slot 1 at -110. Slots must be processed in ascending i, because each
	/// position reads index i-1.
	/// </summary>
	private void doHeadInfo(GameObject m_object,int i,int sex,List<HuangZi> list_all)
	{
		List<HuangZi> list = GetChildSexInfo(list_all,sex);
		
		m_hz_head_data.Clear();
		
		int num = 0;
		if(sex == 1)
		{
			num = 10 + i;
		}
		else
		{
			num = 17 + i;
		}
			
		for (int j = 0; j < list.Count; j++)
		{
			if(num == list[j].juewei)
			{
				m_hz_head_data.Add(list[j].id);
			}
		}
		m_object.GetComponent<UiSlotJueWei>().SetInfo(m_object,num,m_hz_head_data);
		int setHight = m_object.GetComponent<UiSlotJueWei>().totalHeight + 24;
		
		if(sex == 1)
		{
			m_PanelHeight[i] = setHight;
		}
		else
		{
			m_PanelHeight_nv[i] = setHight;
		}
		
		if(i != 0)
		{
			if(sex == 1)
			{
				m_PanelPosition[i] = m_PanelPosition[i-1] - (m_PanelHeight[i-1] + 10);
			}
			else
			{
				m_PanelPosition_nv[i] = m_PanelPosition_nv[i-1] - (m_PanelHeight_nv[i-1] + 10);
			}
		}
		
		Vector3 obj_pos = new Vector3();
		
		if(sex == 1)
		{
			obj_pos.x = m_template_nan.gameObject.transform.localPosition.x;
			obj_pos.y = m_PanelPosition[i];
			obj_pos.z = m_template_nan.gameObject.transform.localPosition.z;
		}
		else
		{
			obj_pos.x = m_template_nv.gameObject.transform.localPosition.x;
			obj_pos.y = m_PanelPosition_nv[i];
			obj_pos.z = m_template_nv.gameObject.transform.localPosition.z;
		}
		
		m_object.transform.localPosition = obj_pos;
		
		Vector3 obj_size = new Vector3();
		obj_size.x = m_object.GetComponent<BoxCollider>().size.x;
		obj_size.y = setHight;
		obj_size.z = m_object.GetComponent<BoxCollider>().size.z;
		// The collider height is set to the slot height, and ShowDetailInfo sums these heights to
		// size the detail panel.
		m_object.GetComponent<BoxCollider>().size = obj_size;
	}
	
	private List<HuangZi> GetChildInfo(int id)
	{
		List<HuangZi> result = new List<HuangZi>();
		for (int i = 0; i < GameMain.GetInstance().Me.m_huangziList.Count; i++)
		{
			if(GameMain.GetInstance().Me.m_huangziList[i].motherId == id)
			{
				result.Add(GameMain.GetInstance().Me.m_huangziList[i]);
			}
		}
		return result;
	}
	
	private List<HuangZi> GetChildSexInfo(List<HuangZi> list,int sex)
	{
		List<HuangZi> result = new List<HuangZi>();
		for (int i = 0; i < list.Count; i++)
		{
			// A child is kept only if its sex matches and its level has reached the limit that
			// GameData gives for its zhiziId.
			if(list[i].sex == sex && list[i].level >= GameData.GetInstance().GetZiZhiLimitLevel(list[i].zhiziId) )
			{
				result.Add(list[i]);
			}
		}
		return result;
	}

	private int GetChildAbilityInfo(List<HuangZi> list)
	{
		int result = 0;
		for (int i = 0; i < list.Count; i++)
		{
			result +=  list[i].GetHuangZiAbility();
		}
		
		return result;
	}
}
