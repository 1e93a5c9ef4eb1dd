/*
 * Drives the XuanXiu tab, which toggles between a main panel and a result panel. The server is
 * asked for a draw, and ShowXuanXiuResult shows the two or three options held in m_reList.
 * MyChoose sends the picked option, and a three-second countdown in Update then returns to the
 * main panel. ShowSuo reads field 3 of m_kuojianInfo to show a lock with a price of 200; AskUnlock
 * and AskKuoJian use that price to request the unlock.
 */
using System;
using UnityEngine;

public class UIHG_CXG_XuanXiu : UIGamePanelBase
{	
	public static UIHG_CXG_XuanXiu Instance;
	public static GameObject xxPanel;
	public GameObject xxmainPanel;
	public GameObject resultPanel;
	public GameObject gn1;
	public GameObject gn2;
	public GameObject gn3;
	public GameObject tip;
	public GameObject re_gn;
	public GameObject re_tip;
	public GameObject bgSuo;
	public UILabel textSuo;
	public GameObject bgGold;
	/// <summary>
	/// Set only by ShowSuo when the lock shows, and read by AskUnlock and AskKuoJian, so ShowSuo
	/// must run first.
	/// </summary>
	private int consume;
	/// <summary>
	/// Counts down in whole seconds after a choice. It is reset to 3 when the countdown ends.
	/// </summary>
	private int startTime = 3;
	private bool isShow;
	private float showTime;
	public UILabel xuanxiuCount;
	public UILabel feiyong;
	public GameObject fyGold;
	[HideInInspector]
	public System.Collections.ArrayList m_reList;
	void Start () 
	{

	}
	
	/// <summary>
	/// ShowFinalChoose sets isShow. Each time showTime passes one second, one second is subtracted
	/// from it and startTime drops by one. After three such ticks the panel returns to the main
	/// view.
	/// </summary>
	void Update () 
	{
		if(isShow)
		{
			showTime += Time.deltaTime;
			
			if(showTime > 1)
			{
				// Subtracting rather than zeroing keeps the leftover fraction, so frame jitter
				// does not stretch the countdown.
				showTime--;
				startTime--;
			}
			
			if(startTime <= 0)
			{
				startTime = 3;
				showTime = 0;
				isShow = false;
				ActiveMainPanel();
			}
		}
	}
	
	public override void Init ()
	{
		Instance = this;
		xxPanel = gameObject;
		m_reList = new System.Collections.ArrayList();
	}
	
	public override void OnActivePanel ()
	{
		ActiveMainPanel();
	}
	
	public void ActiveMainPanel()
	{
		resultPanel.SetActive(false);
		xxmainPanel.SetActive(true);
		SetXuanXiuCount();
		SetXuanXiuConsume();
		ShowSuo();
	}
	
	public void SetXuanXiuConsume()
	{		
		// When the count is above 15, the free text shows and the gold icon is hidden. Counts of
		// 15 or less show a cost of 2 with the icon.
		if(GameMain.GetInstance().Me.m_xuanxiuCount > 15)
		{
			feiyong.text = "免费";
			fyGold.SetActive(false);
		}
		else
		{
			feiyong.text = "2";
			fyGold.SetActive(true);
		}
	}
	
	public void ShowSuo()
	{
		string[] infoArr = GameMain.GetInstance().Me.m_kuojianInfo.Split('|');
		int qjSum = int.Parse(infoArr[3]);
		// A zero in field 3 means the lock shows with its gold price; any other value hides all
		// three lock objects.
		if(qjSum == 0)
		{
			bgSuo.SetActive(true);
			textSuo.gameObject.SetActive(true);
			bgGold.SetActive(true);
			consume = 200;
			textSuo.text = "" + consume;
		}
		else
		{
			bgSuo.SetActive(false);
			textSuo.gameObject.SetActive(false);
			bgGold.SetActive(false);
		}
	}
	
	public void ActivexxResult()
	{
		xxmainPanel.SetActive(false);
		resultPanel.SetActive(true);
		ShowXuanXiuResult();
	}
	
	public void ShowXuanXiuResult()
	{
		gn1.SetActive(true);
		gn2.SetActive(true);
		tip.SetActive(true);
		re_gn.SetActive(false);
		re_tip.SetActive(false);
		// m_reList must hold exactly 2 or 3 entries. Any other count leaves the sprites from the
		// previous draw in place. Each entry is appended to "xuanxiu" to form a sprite name.
		if(m_reList.Count == 2)
		{
			gn1.transform.GetComponent<UISprite>().spriteName = "xuanxiu" + m_reList[0];
			gn2.transform.GetComponent<UISprite>().spriteName = "xuanxiu" + m_reList[1];
			// Hidden in the two-option case, because ShowXuanXiuResult turns on only gn1 and gn2.
			gn3.SetActive(false);
		}
		else if(m_reList.Count == 3)
		{
			gn1.transform.GetComponent<UISprite>().spriteName = "xuanxiu" + m_reList[0];
			gn2.transform.GetComponent<UISprite>().spriteName = "xuanxiu" + m_reList[1];
			gn3.transform.GetComponent<UISprite>().spriteName = "xuanxiu" + m_reList[2];
			gn3.SetActive(true);
		}
	}
	
	public void AskRefuseChoose()
	{
		ActiveMainPanel();
	}
	
	public void ShowFinalChoose(GameObject mCh)
	{
		isShow = true;
		gn1.SetActive(false);
		gn2.SetActive(false);
		gn3.SetActive(false);
		tip.SetActive(false);
		re_gn.SetActive(true);
		re_tip.SetActive(true);
		// The result image copies the clicked button's sprite, so it shows the same option that
		// MyChoose sent.
		re_gn.GetComponent<UISprite>().spriteName = mCh.transform.GetComponent<UISprite>().spriteName;
	}
	
	public void SetXuanXiuCount()
	{
		xuanxiuCount.text = "" + GameMain.GetInstance().Me.m_xuanxiuCount;
	}
	
	public void AskXuanxiu()
	{						
		string[] infoArr = GameMain.GetInstance().Me.m_kuojianInfo.Split('|');
		// Uses the same cap as UIHG_CXG_PeiYang's max, field 4 plus two, and checks it against
		// that panel's list, which must already be initialised.
		int fzSum = int.Parse(infoArr[4]) + 2;
		
		if(UIHG_CXG_PeiYang.Instance.m_maidInfo.Count >= fzSum)
		{
			UIManager.Instance.ActiveMsgBox();
			// The message box's confirm callback is ShowPyPanel, which closes the box and switches
			// to the PeiYang tab.
			GameObject.FindObjectOfType<UIMsgTipBox>().SetDriectInfo("席位已满，请扩建", UIHG_ChuXiuGong.instance.ShowPyPanel);
			return;
		}
		
		if(GameMain.GetInstance().Me.m_xuanxiuCount > 0)
		{
			ToServer.GetInstance().AskXuanXiu();
		}
		else
		{
			UIManager.Instance.ActiveMsgBox();
			GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("选秀次数已用完");
		}
	}
	
	public void AskUnlock()
	{
		// Acts only while the lock is visible, which ShowSuo allows only when field 3 is zero.
		if(bgSuo.activeSelf)
		{
			UIManager.Instance.ActiveMsgBox();
			GameObject.FindObjectOfType<UIMsgTipBox>().SetGoldInfo(consume);
			UIEventListener.Get(GameObject.FindObjectOfType<UIMsgTipBox>().btn_sure).onClick = AskKuoJian;
		}
	}
	
	public void AskKuoJian(GameObject btn)
	{
		// The confirm handler destroys the message box itself before it sends the request.
		Destroy(GameObject.FindObjectOfType<UIMsgTipBox>().gameObject);
		ToServer.GetInstance().AskKuoJian(7, consume);
	}
	
	public void MyChoose(GameObject mBtn)
	{
		int num = 0;
		// Maps sprite names xuanxiu1 to xuanxiu3 onto the numbers 1 to 3. Any other sprite name
		// sends 0.
		if(mBtn.transform.GetComponent<UISprite>().spriteName == "xuanxiu1")
		{
			num = 1;
		}
		else if(mBtn.transform.GetComponent<UISprite>().spriteName == "xuanxiu2")
		{
			num = 2;
		}
		else if(mBtn.transform.GetComponent<UISprite>().spriteName == "xuanxiu3")
		{
			num = 3;
		}
		ToServer.GetInstance().ReturnMyChoose(num);
		ShowFinalChoose(mBtn);
	}
}
