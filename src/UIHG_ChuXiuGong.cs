/*
 * Parent panel that owns three child panels: XuanXiu, PeiYang and a list panel. Init calls Init on
 * each child, which sets their static Instance fields. Tab methods show one child, call its
 * OnActivePanel and restyle the menu buttons. It also handles the box for buying one more seat:
 * the price comes from a four-step table indexed by field 4 of m_kuojianInfo. It keeps
 * targetMaidId between picking a row and sending AskSiFeng.
 */
using System;
using UnityEngine;

public class UIHG_ChuXiuGong : UIGamePanelBase
{
	public static UIHG_ChuXiuGong instance;
	public static GameObject chuciugongPanel;
	public UIGamePanelBase xuanxiuPanel;
	public UIGamePanelBase peiyangPanel;
	public UIGamePanelBase fzlbPanel;

	public GameObject 	box;
	public GameObject 	btn_sure;
	public UILabel 		m_gold;

	private GameObject curButton;
	public GameObject[] m_Buttons;
	[HideInInspector]
	public int targetMaidId;
	/// <summary>
	/// Seat prices indexed by the number of seats already bought, 0 to 3.
	/// </summary>
	int[] goldArr;

	void Start () 
	{

	}
	
	void Update () 
	{
	}
	
	public override void Init()
	{
		instance = this;
		chuciugongPanel = gameObject;
		// The child panels are initialised here, so their lists and static Instance fields exist
		// before any tab is opened.
		xuanxiuPanel.Init();
		peiyangPanel.Init();
		fzlbPanel.Init();
		goldArr = new int[]{50,100,200,400};
	}
	
	public override void OnActivePanel ()
	{
		ToServer.GetInstance().AskMaidInfo(0);

		box.SetActive(false);
		mainManage.Instance.SetMainInfo(m_gold);
		ActiveXuanXiuPanel();
	}
	
	public void ShowHelpPanel()
	{
		UIManager.Instance.ShowHelpPanel(7);
	}
	
	public void SelectButton(GameObject menuButton)
	{
		for(int i = 0; i < m_Buttons.Length; i++)
		{
			// The test compares the clicked button with curButton, not with m_Buttons[i]. Clicking
			// the current button again therefore skips every iteration. Any other click resets all
			// buttons to the Background1 look.
			if(menuButton == curButton)
			{
				continue;
			}
			m_Buttons[i].transform.Find("Background1").gameObject.SetActive(true);
			m_Buttons[i].transform.Find("Background").gameObject.SetActive(false);
		}

		// The clicked button is then given the Background look, even when the loop skipped.
		curButton = menuButton;
		curButton.transform.Find("Background1").gameObject.SetActive(false);
		curButton.transform.Find("Background").gameObject.SetActive(true);
	}
	
	public void ActiveXuanXiuPanel()
	{		
		fzlbPanel.gameObject.SetActive(false);
		peiyangPanel.gameObject.SetActive(false);
		xuanxiuPanel.gameObject.SetActive(true);
		xuanxiuPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
		SelectButton(m_Buttons[0]);
	}
	
	public void ActivePeiYangPanel()
	{
		fzlbPanel.gameObject.SetActive(false);
		xuanxiuPanel.gameObject.SetActive(false);
		peiyangPanel.gameObject.SetActive(true);
		peiyangPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
		SelectButton(m_Buttons[1]);
	}
	
	public void ShowPyPanel(GameObject btn)
	{
		// Used as a message-box callback, so a UIMsgTipBox is expected to exist when this runs.
		Destroy(GameObject.FindObjectOfType<UIMsgTipBox>().gameObject);

		ActivePeiYangPanel();
	}
	
	public void ActiveFeiZiLieBiao(GameObject mBtn)
	{
		// The button's parent is a PeiYang row, whose name is set to the entry's m_First. The
		// parse therefore yields that id, which AskSiFeng later pairs with the chosen fzId.
		targetMaidId = int.Parse(mBtn.transform.parent.name);

		ToServer.GetInstance().AskFeiziData(8);
	}

	public void ShowFeiziLieBiao()
	{
		fzlbPanel.gameObject.SetActive(true);
		fzlbPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
	}

	public void ShowBox()
	{
		box.SetActive(true);
		
		string[] infoArr = GameMain.GetInstance().Me.m_kuojianInfo.Split('|');
		int[] priceArr = new int[]{50,100,200,400};
		int kj = int.Parse(infoArr[4]);
		// Indexes the price table with the bought count; at four, past its end, AskKj tells of the limit.
		if(kj > 3) { box.SetActive(false); AskKj(btn_sure); return; }
		// Example: field 4 equal to "2" gives a price of 200 in the tip.
		int price = priceArr[kj];	
		box.transform.Find("txt_tip").GetComponent<UILabel>().text = "花费" + price + "元宝扩建";
		
		// Replaces any earlier onClick on btn_sure, so a click runs AskKj only once.
		UIEventListener.Get(btn_sure).onClick = AskKj;
	}

	public void AskMaidInfo()
	{
		ToServer.GetInstance().AskMaidInfo(1);
	}

	public void AskSiFeng(GameObject btn)
	{
		int fzId = int.Parse(btn.transform.parent.name);
		ToServer.GetInstance().AskSiFeng(fzId, targetMaidId);
	}

	public void ClosePanel(GameObject btn)
	{
		UIManager.Instance.ClosePanel(btn);
	}

	public void AskKj(GameObject tn)
	{
		string[] infoArr = GameMain.GetInstance().Me.m_kuojianInfo.Split('|');
		int kj = int.Parse(infoArr[4]);
		// Counts of four or more would index past goldArr, so they stop here with the limit
		// message.
		if(kj > 3)
		{
			UIManager.Instance.ActiveMsgBox();
			GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("已达到席位上限");
			return;
		}

		int price = goldArr[kj];



		// The gold check is done here against the local m_Gold; the request itself sends 8 and 0,
		// with no price.
		if(GameMain.GetInstance().Me.m_Gold >= price)
		{
			box.SetActive(false);
			ToServer.GetInstance().AskKuoJian(8, 0);
		}
		else
		{
			UIManager.Instance.ActiveMsgBox();
			GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("元宝不足");
		}
	}
}
