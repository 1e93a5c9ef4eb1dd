/*
 * Shows a main view with a hidden detail subpanel; a button opens that subpanel for the ShenXian
 * whose id is the button's name parsed as an integer, so button names must be numeric or int.Parse
 * throws. ClosePanel only deactivates this object.
 */
using UnityEngine;

public class UIMainMenu_XianGong : UIGamePanelBase
{
	public static UIMainMenu_XianGong Instance;
	public static GameObject xiangongPanel;

	public UIGamePanelBase detailPanel;
	public GameObject mainPanel;

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

	public override void Init()
	{
		Instance = this;
		xiangongPanel = gameObject;
		detailPanel.Init();
	}

	public override void OnActivePanel()
	{
		mainPanel.SetActive(true);
		detailPanel.gameObject.SetActive(false);
	}

	//显示细节
	public void ActiveXianGongDetailPanel(GameObject button)
	{
		detailPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
		detailPanel.gameObject.SetActive(true);
		int index = int.Parse(button.name);
		ShenXian target = GameData.GetInstance().GetShenXianInfo(index);
		detailPanel.GetComponent<UIDetail_ShenXian>().SetInfo(target);
	}

	public void ClosePanel()
	{
		gameObject.SetActive(false);
	}
}
