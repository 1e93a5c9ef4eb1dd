/*
 * Runs an alliance menu panel that holds child panels, a ranking panel, a detail popup and a
 * notice list. Init must run first, because it registers Instance and lmPanel, initialises the
 * children and pdPanel, and creates the item lists. Server requests (AskLmInfo, AskBDInfo,
 * AskUnlock) are separate from the display methods, which show data passed in or placed in m_list
 * from outside. The detail and notice lists both reuse grid items spawned earlier and add new ones
 * only when more are needed.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIMainMenu_LianMeng : UIGamePanelBase {
	public static UIMainMenu_LianMeng Instance;
	/// <summary>
	/// The lm panel.
	/// </summary>
	public static GameObject lmPanel;
	public UIGamePanelBase[] m_Panels;
	public UIGamePanelBase pdPanel;

	#region 详情面板
	public GameObject detailPanel;
	public UILabel lm_name;
	public UILabel lm_exp;
	public UILabel lm_money;
	public UILabel lm_power;
	public UILabel lm_xuanyan;
	public UILabel lm_count;
	public GameObject m_template;
	List<GameObject> m_objs;
	#endregion
	#region 更多面板
	public GameObject morePanel;
	public GameObject m_ggTemplate;
	List<GameObject> m_ggObjs;
	[HideInInspector]
	public List<string> m_list;
	#endregion

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public override void Init ()
	{
		Instance = this;
		lmPanel = gameObject;
		for (int i = 0; i < m_Panels.Length; i++) {
			m_Panels[i].Init();
		}
		pdPanel.Init();
		m_objs = new List<GameObject>();
		m_ggObjs = new List<GameObject>();
		m_list = new List<string>();
	}
	public override void OnActivePanel ()
	{
		for (int i = 0; i < m_Panels.Length; i++) {
			m_Panels[i].gameObject.SetActive(false);
		}
		pdPanel.gameObject.SetActive(false);
		detailPanel.SetActive(false);
	}
	/// <summary>
	/// 请求联盟相关的信息
	/// </summary>
	public void AskLmInfo ()
	{
		ToServer.GetInstance().AskFindLMInfo(0);
	}
	/// <summary>
	/// 整体的激活方法
	/// </summary>
	/// <param name="mPanel">M panel.</param>
	private void ActivePanel (GameObject mPanel)
	{
		// Closes morePanel and every child, then activates the target before calling its
		// OnActivePanel. The target must carry a UIGamePanelBase component.
		for (int i = 0; i < m_Panels.Length; i++) {
			m_Panels[i].gameObject.SetActive(false);
		}
		morePanel.SetActive(false);
		mPanel.SetActive(true);
		mPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
	}
	/// <summary>
	/// 展示联盟介绍面板
	/// </summary>
	public void ActiveMorePanel ()
	{
		morePanel.SetActive(true);
		m_ggTemplate.SetActive(false);
		// Existing notice items are refilled first and any missing ones are then added. When there
		// are more items than m_list entries, only the first m_list.Count items are refilled.
		if (m_ggObjs.Count < m_list.Count) {
			for (int i = 0; i < m_ggObjs.Count; i++) {
				m_ggObjs[i].GetComponent<UiSlotJcGongGao>().SetInfo(i + 1, m_list[i], 10);
			}
			for (int i = m_ggObjs.Count; i < m_list.Count; i++) {
				GameObject gj = UIManager.Instance.AddItem2Grid(m_ggTemplate, true);
				gj.gameObject.name = "" + (i + 1);
				gj.GetComponent<UiSlotJcGongGao>().SetInfo(i + 1, m_list[i], 10);
				m_ggObjs.Add(gj);
			}
		} else {
			for (int i = 0; i < m_list.Count; i++) {
				m_ggObjs[i].GetComponent<UiSlotJcGongGao>().SetInfo(i + 1, m_list[i], 10);
			}
		}
	}
	/// <summary>
	/// 所有子面板的主面板
	/// </summary>
	public void ActiveLMMainPanel ()
	{
		morePanel.SetActive(false);
		// The ranking panel sits outside m_Panels, so it is hidden here explicitly.
		pdPanel.gameObject.SetActive(false);
		ActivePanel(UILM_MainPanel.lmmainPanel);
	}
	/// <summary>
	/// 联盟详情面板
	/// </summary>
	public void ActiveLMDetail ()
	{
		ActivePanel(UILM_DetailPanel.detailPanel);
	}
	/// <summary>
	/// 加入联盟的界面
	/// </summary>
	public void ActiveLMEnter ()
	{
		ActivePanel(UILM_JiaRuPanel.jiaruPanel);
	}
	/// <summary>
	/// 激活榜单排行
	/// </summary>
	public void AskBDInfo ()
	{
		ToServer.GetInstance().AskPaihangbangData(10);
	}
	public void ActiveLMPangDanPanel ()
	{
		// Shown on top without hiding the other child panels.
		pdPanel.gameObject.SetActive(true);
		pdPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
	}
	/// <summary>
	/// 激活联盟详情
	/// </summary>
	/// <param name="temp">Temp.</param>
	public void ActiveDetailPanel (LianMeng temp, List<string> list, long totalPower)
	{
		detailPanel.SetActive(true);
		lm_name.text = temp.name + "(Lv：" + temp.level + ")";
		// The experience needed grows with level: level 1 needs 4500, and level 3 needs 3*4500 +
		// 2*10000, or 33500.
		int needExp = temp.level * 4500 + (temp.level - 1) * 10000;
		lm_exp.text = temp.exp + "/" + (needExp);
		lm_money.text = "" + temp.money;
		lm_xuanyan.text = "    " + temp.xuanyan;
		// Member capacity is 10 at level 1 and grows by 3 per level, so level 3 allows 16.
		int maxCount = ((temp.level - 1) * 3) + 10;
		lm_count.text = list.Count + "/" + maxCount;
		lm_power.text = "" + totalPower;
		m_template.SetActive(false);
		// Reuses existing items before spawning new ones, and hides any extras. With 5 items and 3
		// names, the first 3 are refilled and shown and the last 2 are hidden.
		if (m_objs.Count <= list.Count) {
			for (int i = 0; i < m_objs.Count; i++) {
				m_objs[i].GetComponent<UiSlotLabTwo>().SetInfo(list[i], 1);
				m_objs[i].SetActive(true);
			}
			for (int i = m_objs.Count; i < list.Count; i++) {
				GameObject gj = UIManager.Instance.AddItem2Grid(m_template, true);
				gj.gameObject.name = "" + (i + 1);
				gj.GetComponent<UiSlotLabTwo>().SetInfo(list[i], 1);
				m_objs.Add(gj);
			}
		} else {
			for (int i = 0; i < list.Count; i++) {
				m_objs[i].GetComponent<UiSlotLabTwo>().SetInfo(list[i], 1);
				m_objs[i].SetActive(true);
			}
			for (int i = list.Count; i < m_objs.Count; i++) {
				m_objs[i].SetActive(false);
			}
		}
	}
	/// <summary>
	/// Gets the string.
	/// </summary>
	/// <returns>The string.</returns>
	/// <param name="type">动态信息类型</param>
	public string GetStr (int type)
	{
		// Types 1 to 5, 7 and 8 map to fixed texts; any other type, including 6, returns an empty
		// string.
		string result = string.Empty;
		if (type == 1) {
			result = "进行了低级建设，联盟经验+15，联盟财富+15，个人贡献+15";
		} else if (type == 2) {
			result = "进行了中级建设，联盟经验+35，联盟财富+35，个人贡献+35";
		} else if (type == 3) {
			result = "进行了高级建设，联盟经验+120，联盟财富+120，个人贡献+120";
		} else if (type == 4) {
			result = "进行了道具建设，联盟经验+200，联盟财富+200，个人贡献+200";
		} else if (type == 5) {
			result = "进行了道具建设，联盟经验+600，联盟财富+600，个人贡献+600";
		} else if (type == 8) {
			result = "退出联盟";
		} else if (type == 7) {
			result = "进入联盟";
		}
		return result;
	}

	//离开此UI，回到Main2
	public void Leave ()
	{
		// Returns to the Main2 panel and destroys the static lmPanel registered in Init.
		UIManager.Instance.ActiveMain2Panel();
		Destroy(lmPanel);
	}
	public void ClosePanel (GameObject btn)
	{
		UIManager.Instance.ClosePanel(btn);
	}
	/// <summary>
	/// 请求联盟模块的解锁
	/// </summary>
	public void AskUnlock ()
	{
		// Uses mode 1 with a single id.
		ToServer.GetInstance().AskUnLockInfo(1, "" + 10, UIManager.isNextOpen);
	}
}
