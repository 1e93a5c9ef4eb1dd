/*
 * Lists, as grid items cloned from m_template, the player's dachen entries flagged isMingJiang,
 * and shows the sex sprite. Init registers the static Instance and linyangePanel, which
 * ShowChenJiu and Leave destroy.
 */
using UnityEngine;

public class UIMainMenu_LingYanGe : UIGamePanelBase {
	public static UIMainMenu_LingYanGe Instance;
	public static GameObject linyangePanel;
	public GameObject m_template;
	public UISprite m_sex;
	int mingjiangCount = 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public override void Init ()
	{
		Instance = this;
		linyangePanel = gameObject;
	}
	public override void OnActivePanel ()
	{
		UpDateDaChenList ();
		mainManage.Instance.SetSexInfo(m_sex);
	}
	/// <summary>
	/// 展示帮助面板
	/// </summary>
	public void ShowHelpPanel ()
	{
		UIManager.Instance.ShowHelpPanel(11);
	}
	/// <summary>
	/// 更新大臣列表信息
	/// </summary>
	public void UpDateDaChenList ()
	{
		// A childCount of 1 means only the template is present, so it counts as 0. mingjiangCount
		// starts at 1 and grows with each spawned item. On the first call, max 0 is below 1, so
		// items are spawned; with two flagged entries, the count and childCount both become 3, and
		// later calls add nothing.
		int max = m_template.transform.parent.childCount;
		if (max == 1) {
			max = 0;
		}
		if (max < mingjiangCount) {
			for (int i = max; i < GameMain.GetInstance().Me.m_dachenList.Count; i++) {
				if (GameMain.GetInstance().Me.m_dachenList[i].isMingJiang) {
					mingjiangCount++;
					GameObject gj = UIManager.Instance.AddItem2Grid(m_template, true);
					gj.gameObject.name = GameMain.GetInstance().Me.m_dachenList[i].dachenid.ToString(); 
					gj.GetComponent<UiSlotMingJiang>().SetInfo(GameMain.GetInstance().Me.m_dachenList[i]);
				}
			}
		}
		m_template.SetActive(false);
	}
	/// <summary>
	/// Shows the chen jiu.
	/// </summary>
	public void ShowChenJiu ()
	{
		ToServer.GetInstance().AskCityUnlockInfo();
		Destroy(linyangePanel);
	}
	/// <summary>
	/// Actives the np.
	/// </summary>
	public void ActiveNp ()
	{
		UIManager.Instance.ActiveNationalPowerPanal();
	}
	/// <summary>
	/// Leave this instance.
	/// </summary>
	public void Leave ()
	{
		UIManager.Instance.ActiveMain2Panel();
		Destroy(linyangePanel);
	}
}
