/*
 * Hosts the check-in screen with two tabbed child panels, daily check-in and cumulative check-in,
 * plus an award list overlay. Init sets up the children and the award list. Opening shows the
 * daily tab, and the tab methods toggle child visibility before calling each child's
 * OnActivePanel. ShowFinish turns the award row for a finished check-in into "name,count" strings
 * in UIManager's shared list and opens the item tip.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIMainMenu_QianDao : UIGamePanelBase {
	public static UIMainMenu_QianDao Instance;
	public static GameObject qiandaoPanel;
	//主窗口方法
	public override void Init() {
		Instance = this;
		qiandaoPanel = this.gameObject;

		// The child panels are set up here, once, before any of them is activated.
		qdPanel.Init();
		leijiPanel.Init ();
		awardListPanel.Init ();
		m_awardlist = new List<string>();
	}

	
	public UIGamePanelBase qdPanel;
	public UIGamePanelBase leijiPanel;
	public UIGamePanelBase awardListPanel;

	[HideInInspector]
	public List<string> m_awardlist;
	public GameObject[] m_btns;
	
	
	
	
	void Start () {
	
	}
	
	void Update () {
	
	}

	public override void OnActivePanel () {
		awardListPanel.gameObject.SetActive(false);
		ActiveQianDaoPanel ();
	}


	/// <summary>
	/// Resets every tab to its Background1 look, then gives only the clicked one Background2, so
	/// exactly one tab looks selected.
	/// </summary>
	public void SelectBtn(GameObject btn) {
		for (int i = 0; i < m_btns.Length; i++)
		{
			m_btns[i].transform.Find ("Background2").gameObject.SetActive(false);
			m_btns[i].transform.Find ("Background1").gameObject.SetActive(true);
		}
		
		btn.transform.Find ("Background1").gameObject.SetActive(false);
		btn.transform.Find ("Background2").gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Highlights the second tab and asks the server for check-in info of kind 1.
	/// </summary>
	public void AskLeiDengInfo() 
	{
		SelectBtn (m_btns[1]);
		ToServer.GetInstance().AskQianDaoInfo(1);
	}

	/// <summary>
	/// Returns the value of the first entry whose number matches, or 0 when none does. For example,
	/// with "7|1" in the list, IsCanGetAward(7) returns 1.
	/// </summary>
	public int IsCanGetAward(int num)
	{
		for (int i = 0; i < m_awardlist.Count; i++)
		{
			string[] a = m_awardlist[i].Split('|');
			if (int.Parse (a[0]) == num)
				return int.Parse (a[1]);
		}
		return 0;
	}
	

	
	public void ActiveQianDaoPanel () {
		SelectBtn (m_btns[0]);
		leijiPanel.gameObject.SetActive(false);
		qdPanel.gameObject.SetActive(true);
		qdPanel.OnActivePanel();
	}

	public void ActiveLeijiPanel () {
		qdPanel.gameObject.SetActive(false);
		leijiPanel.gameObject.SetActive(true);
		leijiPanel.OnActivePanel();
	}
	
	public void ActiveAwardInfoPanel () {
		awardListPanel.gameObject.SetActive(true);
		awardListPanel.OnActivePanel();
	}

	public void DateOnclick ()
	{
		ToServer.GetInstance().AskQianDao();
	}

	/// <summary>
	/// Type 1 uses the consecutive-login day; type 2 uses the award panel's ID capped at 28, so 30
	/// looks up day 28. Any other type looks up day 0.
	/// </summary>
	public void ShowFinish(int type)
	{
		int day = 0;
		if (type == 1) //签到
		{
			day = GameMain.GetInstance().mInfo.lxlogin;
		}
		else if (type == 2)  //累计签到
		{
			day = UIQD_AwardPanel.Instance.ID;
			if (day >28) day = 28;
		}
		QdAward m_qd = GameData.GetInstance().GetQdAwardData(day,type);

		// itemID and itemNum are comma lists paired by index, so numStr needs at least as many
		// entries as itemStr.
		string[] itemStr = m_qd.itemID.Split(',');
		string[] numStr = m_qd.itemNum.Split(',');
		if (UIManager.Instance.str == null) 
		{
			UIManager.Instance.str = new List<string>();
		}
		UIManager.Instance.str.Clear();
		for (int i = 0; i < itemStr.Length; i++)
		{
			string str = string.Empty;
			int id = int.Parse (itemStr[i]);
			// IDs 201 to 216 name treasure entries offset by 200, so 205 reads treasure 5; all
			// other IDs read the item table.
			if (id <= 216 && id > 200)//216为最大值发 + 200  物品
			{
				ZhenBaoInfo m_zhenbao = GameData.GetInstance().GetZhenbaoInfo(id-200);//物品id 去除200 
				str = m_zhenbao.name;
			}
			else
			{
				ItemInfo m_item = GameData.GetInstance().GetItemInfo(id);
				str = m_item.name;
			}
			str += "," + numStr[i];
			UIManager.Instance.str.Add(str);
		}
		UIManager.Instance.ActiveItemTip();	

	}


}
