/*
 * Hosts the national power, achievement and ranking tabs as child panels in m_panels, with their
 * buttons at m_btns indexes 0, 1 and 2. Init initialises every child, which sets the static panel
 * references the tab methods pass to ActivePanel. Each tab method hides all children, runs the
 * chosen panel's OnActivePanel, shows it and highlights its button.
 */
using UnityEngine;

public class UINationalPower : UIGamePanelBase {
	
	public static UINationalPower instance;
	public static GameObject NPPanel;
	
	public UIGamePanelBase[] m_panels;
	
	public GameObject[] m_btns;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public override void Init()
	{
		instance  = this;
		NPPanel = gameObject;
		
		// Must run before any tab method, because NP_nationPanel, AchievementPanel and
		// PaihangbangPanel are assigned only in the children's Init.
		for (int i = 0; i < m_panels.Length; i++) {
			m_panels[i].Init();
		}
	}
	
	public override void OnActivePanel()
	{
		
		ToServer.GetInstance().AskNationalPower(1);
	}
	
	private void SelectBtn(GameObject btn)
	{
		// Background1 is the normal look and Background2 the selected one; every button is reset
		// before the chosen one is swapped.
		for (int i = 0; i < m_btns.Length; i++) {
			m_btns[i].transform.Find("Background1").gameObject.SetActive(true);
			m_btns[i].transform.Find("Background2").gameObject.SetActive(false);
		}
		
		btn.transform.Find("Background2").gameObject.SetActive(true );
		btn.transform.Find("Background1").gameObject.SetActive(false);
	}
	
	public void ActivePanel(GameObject mPanel)
	{
		for (int i = 0; i < m_panels.Length; i++) {
			m_panels[i].gameObject.SetActive(false);
		}
		
		// OnActivePanel runs before the panel is shown, so its content is filled first.
		mPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
		mPanel.gameObject.SetActive(true );
	}
	
	public void ActiveNationalPowerPanel()
	{
		ActivePanel(UINP_NationalPower.NP_nationPanel);
		SelectBtn (m_btns[0]);
	}
	
	public void ActiveAchievementPanel()
	{
		
		ActivePanel(UINP_Achievement.AchievementPanel);
		SelectBtn (m_btns[1]);
	}
	
	public void ActivePaiHangBangPanel()
	{
		ActivePanel(UINP_Paihangbang.PaihangbangPanel);
		SelectBtn (m_btns[2]);
	}
	
	public void AskNpInfo()
	{
		ToServer.GetInstance().AskNationalPower(1);
	}
	
	public void AskAchieveInfo()
	{
		ToServer.GetInstance().AskAchievementInfo();
	}
	
	public void ClosePanel()
	{
		// Destroy takes effect at the end of the frame, so the check below still runs; the count
		// update is requested only when a UIMainMenu_JinLuanDian exists.
		Destroy(gameObject);
		if(FindObjectOfType<UIMainMenu_JinLuanDian>()!=null)
		{
			ToServer.GetInstance().AskUpdateZouZhangCount();
		}
	}
}
