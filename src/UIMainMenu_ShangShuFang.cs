/*
 * Hosts a screen with tab buttons and child panels, two of which are reached through static
 * references on their own classes. Opening asks the server for consort and prince data, sets the
 * sex sprite, highlights the first tab and hides every child until a tab method shows one. The
 * prince data requests go through UIManager's isClick and isTimeOut flags, and a message box
 * appears while a request can't go out.
 */
using UnityEngine;

public class UIMainMenu_ShangShuFang : UIGamePanelBase {
	public static UIMainMenu_ShangShuFang Instance;
	public static GameObject ssfPanel;
	//主窗口方法
	public override void Init() {
		Instance = this;
		ssfPanel = this.gameObject;

		// Every child panel in m_Panels is set up here once.
		for (int i = 0; i < m_Panels.Length; i++) 
		{
			m_Panels[i].Init();
		}
	}
	public UIGamePanelBase[] m_Panels;
	
	public UISprite m_sex;
	public GameObject[] m_btns;
	
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	
	
	
	public void ShowHelpPanel () { //帮助面板
		UIManager.Instance.ShowHelpPanel(6);
	}
	
	/// <summary>
	/// All tabs go back to Background1, then only the clicked one gets Background2.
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
	
	public override void OnActivePanel () {
		ToServer.GetInstance().AskFeiziData(0);
		
		AskHuangziData();
		mainManage.Instance.SetSexInfo(m_sex);
		SelectBtn (m_btns[0]);
		
		for (int i = 0; i < m_Panels.Length; i++) 
		{
			m_Panels[i].gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Hides all children, then runs the target's OnActivePanel before making it visible.
	/// </summary>
	private void ActiveChildPanel (GameObject mPanel) {
		for (int i = 0; i < m_Panels.Length; i++) 
		{
			m_Panels[i].gameObject.SetActive(false);
		}
		mPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
		mPanel.gameObject.SetActive(true);
	}

	public void ActivePeiYangPanel () {
		ActiveChildPanel (UISSF_PeiYangPanel.peiyangPanel);
	}
	
	public void ActiveJueWeiPanel () {
		ActiveChildPanel (UISSF_JueWeiPanel.jueweiPanel);
	}
	
	/// <summary>
	/// Requests go out only while UIManager.isClick is set. Otherwise a timeout resets both flags
	/// and shows a timeout message, and a loading message box is opened in either case.
	/// </summary>
	public void AskHuangziData()
	{	
		if (UIManager.Instance.isClick) 
		{ 
			ToServer.GetInstance().AskFeiziData(0);
			ToServer.GetInstance().AskHuangziData(1,true);
			
		}
		else  //点击释放
		{
			if (UIManager.Instance.isTimeOut)
			{
				UIManager.Instance.isTimeOut=false;
				UIManager.Instance.isClick=true;

				UIManager.Instance.ActiveMsgBox();
				GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("请求操时");
			}
			UIManager.Instance.ActiveMsgBox();
			GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");  
		}
	}
	
	/// <summary>
	/// Same gating as AskHuangziData, but asks for prince data with kind 3 instead of 1.
	/// </summary>
	public void AskAllHuangziData()
	{
		
		if (UIManager.Instance.isClick) 
		{ 
			ToServer.GetInstance().AskFeiziData(0);
			ToServer.GetInstance().AskHuangziData(3,true);////操做皇子全部
			
		}
		else  //点击释放
		{
			if (UIManager.Instance.isTimeOut)
			{
				UIManager.Instance.isTimeOut=false;
				UIManager.Instance.isClick=true;

				UIManager.Instance.ActiveMsgBox();
				GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("请求操时");
			}
			UIManager.Instance.ActiveMsgBox();
			GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");  
		}
	}
	
	public void ClosePanel(GameObject btn) //关闭
	{
		UIManager.Instance.ClosePanel(btn);
	}
	
	public void ActiveNp()//国力
	{	
		UIManager.Instance.ActiveNationalPowerPanal();
	}
	
	/// <summary>
	/// Shows the main panel first, then destroys this screen's GameObject.
	/// </summary>
	public void Leave()//离开
	{
		UIManager.Instance.ActiveMain2Panel();
		GameObject.Destroy(ssfPanel);
	}
}
