/*
 * Builds the achievement list from rows cloned from a hidden template. Each main achievement gets
 * one row, spaced 90 units apart, and a main row the player opens gets one row per child
 * achievement, spaced 70 units apart. UpdateMainInfo creates the main rows once and afterwards
 * only refreshes their contents. UpdateChildInfo opens or closes one main row, destroys the
 * children of any other open row and restacks the rows below it. m_list and m_list_state run
 * parallel to the main achievements and are indexed by id minus one, so they must be filled before
 * either method runs; a slot mState of 1 marks an open row.
 */
using UnityEngine;
using System.Collections.Generic;

public class UINP_Achievement : UIGamePanelBase {
	public static UINP_Achievement instance;
	public static GameObject AchievementPanel;
	
	/// <summary>
	/// Hidden prototype for every row; its local position anchors the first main row and the base
	/// spacing of all others.
	/// </summary>
	public GameObject m_template;
	/// <summary>
	/// Main rows in creation order; each row's name is its achievement id, later parsed as an int
	/// to order rows and to index m_list.
	/// </summary>
	[HideInInspector]
	public List<GameObject> mainObjs;
	
	/// <summary>
	/// Per main achievement, m_First is appended to the row label after the id and m_Second is
	/// passed to the slot; entry i matches achieveList[i].
	/// </summary>
	[HideInInspector]
	public List<PairData> m_list;
	[HideInInspector]
	public List<int> m_list_state;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	/// <summary>
	/// Replaces all three lists with empty ones, so m_list and m_list_state must be filled again
	/// after this and before the panel is shown.
	/// </summary>
	public override void Init()
	{
		instance = this;
		AchievementPanel = gameObject;
		
		mainObjs = new List<GameObject>();
		m_list = new List<PairData>();
		m_list_state = new List<int>();
	}
	
	public override void OnActivePanel()
	{
		UpdateMainInfo();
		
	}
	
	public void UpdateMainInfo()
	{
		List<Achievement> achieveList = GameData.GetInstance().GetMainAchieve();
	
		m_template.SetActive(false);
		
		float mainIconPos_y = m_template.transform.localPosition.y;
		// Rows are built only on the first call; later calls keep the row count and only refresh
		// contents.
		if(mainObjs.Count == 0)
		{
			for (int i = 0; i < achieveList.Count; i++) {
				GameObject item = Instantiate(m_template)  as GameObject;
				item.transform.parent =  m_template.transform.parent; 
				
				item.transform.localScale = m_template.transform.localScale;
				
				// Each new row sits 90 units below the previous one: with the template at y = 0,
				// the third row (mainObjs.Count = 2) lands at y = -180.
				item.transform.localPosition = new Vector3 (m_template.transform.localPosition.x ,mainIconPos_y -mainObjs.Count*90,m_template.transform.localPosition.z);
				
				item.name = achieveList[i].id;
				
				string str = achieveList[i].id+"—"+ m_list[i].m_First;
				item.GetComponent<UiSlotAchievement>().SetInfo(1,achieveList[i],str,m_list[i].m_Second,m_list_state[i]);
				
				item.SetActive(true);
				mainObjs.Add(item);
			}
		}
		else
		{
			for (int i = 0; i < mainObjs.Count; i++) {
				string str = achieveList[i].id+"—"+ m_list[i].m_First;
				mainObjs[i].GetComponent<UiSlotAchievement>().SetInfo(1,achieveList[i],str,m_list[i].m_Second,m_list_state[i]);
				
				// Open rows also refresh their children, each looked up again by its name, with
				// its main id minus one picking the m_list entry.
				if(mainObjs[i].GetComponent<UiSlotAchievement>().mState == 1)
				{
					List<GameObject> childObjs = mainObjs[i].GetComponent<UiSlotAchievement>().m_childObjs;
					for (int j = 0; j < childObjs.Count; j++) {
						
						Achievement achIndo = GameData.GetInstance().GetAchieveInfo(childObjs[j].name);
						childObjs[j].GetComponent<UiSlotAchievement>().SetChildInfo(achIndo,m_list[achIndo.GetMainId()-1].m_First,m_list_state[achIndo.GetMainId()-1]);
					}
				}
			}
		}
		
		
	}
	
	//更新子成就信息
	public void UpdateChildInfo(GameObject btn)
	{
		int childIdIndex = int.Parse(btn.name);
		// The parent row is found by matching the hash of btn against each main row's hash, so btn
		// must be that main row object for a non-null result.
		GameObject parentObj = GetObj(btn.GetHashCode());
		int state = parentObj.GetComponent<UiSlotAchievement>().mState;
		
		// State 0 means closed, so the row is opened; any other value closes it.
		if(state ==0)
		{
			List<Achievement> achieveList = GameData.GetInstance().GetChildAchieve(childIdIndex);
	
			m_template.SetActive(false);
			
			//移动父成就信息
			for (int i = 0; i < mainObjs.Count; i++) {
				if(mainObjs[i].GetComponent<UiSlotAchievement>().mState == 1)
				{
					mainObjs[i].GetComponent<UiSlotAchievement>().mState = 0;
					for (int k = 0; k < mainObjs[i].GetComponent<UiSlotAchievement>().m_childObjs.Count; k++) {
						Destroy( mainObjs[i].GetComponent<UiSlotAchievement>().m_childObjs[k]);
					}
					mainObjs[i].GetComponent<UiSlotAchievement>().m_childObjs.Clear();
				}
				
				mainObjs[i].transform.localPosition = new Vector3 (m_template.transform.localPosition.x ,m_template.transform.localPosition.y -i*90,m_template.transform.localPosition.z);
			}
			
			float mainIconPos_y = parentObj.transform.localPosition.y;
			
			parentObj.GetComponent<UiSlotAchievement>().mState = 1;
			//增加子成就信息
			for (int i = 0; i < achieveList.Count; i++) {
				GameObject item = Instantiate(m_template)  as GameObject;
				item.transform.parent =  parentObj.transform.parent; 
				
				item.transform.localScale = parentObj.transform.localScale;
				
				// Each child goes 70 units further below the parent: with the parent at y = -90,
				// three children land at -160, -230 and -300.
				item.transform.localPosition = new Vector3 (parentObj.transform.localPosition.x ,mainIconPos_y-(parentObj.GetComponent<UiSlotAchievement>().m_childObjs.Count+1)*70,parentObj.transform.localPosition.z);
				
				item.name = achieveList[i].id;
				
				item.GetComponent<UiSlotAchievement>().SetChildInfo(achieveList[i],m_list[childIdIndex-1].m_First,m_list_state[childIdIndex-1]);
				
				item.SetActive(true);
				parentObj.GetComponent<UiSlotAchievement>().m_childObjs.Add(item);
			}
			
			// a is the y of the last child added; reading index Count-1 needs at least one child
			// achievement.
			float a = parentObj.GetComponent<UiSlotAchievement>().m_childObjs[parentObj.GetComponent<UiSlotAchievement>().m_childObjs.Count-1].transform.localPosition.y;
			
			int index = 0;
			//修改下面的主成就信息
			for (int i = 0; i < mainObjs.Count; i++) {
				// Only rows with a greater id move, restacking 90 units apart below the last
				// child: with a = -300 they go to -390, then -480.
				if(int.Parse(mainObjs[i].name)>childIdIndex)
				{
					index ++;
					mainObjs[i].transform.localPosition = new Vector3 (m_template.transform.localPosition.x, a-index*90,m_template.transform.localPosition.z);
					
					if(mainObjs[i].GetComponent<UiSlotAchievement>().mState ==1)
					{
						int j=0;
						while (i < mainObjs[i].GetComponent<UiSlotAchievement>().m_childObjs.Count) {
							
							mainObjs[i].GetComponent<UiSlotAchievement>().m_childObjs[j].transform.localPosition = new Vector3 (m_template.transform.localPosition.x ,  mainObjs[i].transform.localPosition.y-(j+1)*70 ,m_template.transform.localPosition.z);
							j++;
						}
					}
				}
			}
		}
		else//取消父成就面板
		{
			parentObj.GetComponent<UiSlotAchievement>().mState = 0;
			
			for (int i = 0; i < parentObj.GetComponent<UiSlotAchievement>().m_childObjs.Count; i++) {
				Destroy(parentObj.GetComponent<UiSlotAchievement>().m_childObjs[i]);
			}
			parentObj.GetComponent<UiSlotAchievement>().m_childObjs.Clear();
			
			for (int i = 0; i < mainObjs.Count; i++) {
				mainObjs[i].transform.localPosition = new Vector3 (m_template.transform.localPosition.x ,m_template.transform.localPosition.y-i*90,m_template.transform.localPosition.z);
			}
		}
	}
	
	//查找主成就面板
	public GameObject GetObj(int id)
	{
		// Linear search over the main rows; returns null when none matches.
		for (int i = 0; i < mainObjs.Count; i++) {
			if(id == mainObjs[i].GetHashCode())
			{
				return mainObjs[i];
			}
		}
		return null;
	}
}
