/*
 * Hosts a main view and several subpanels, initialises all of them in Init and switches between
 * them through the static panel objects the subpanel classes expose. ActivePanel hides every
 * subpanel, then shows and activates the requested one. mainPanel is not in that list, so it stays
 * visible except when ActiveLunzhanPanel hides it.
 */
using UnityEngine;

public class UIMainMenu_YangXinDian : UIGamePanelBase
{
	public static UIMainMenu_YangXinDian Instance;
	public static GameObject yxdPanel;
	public UIGamePanelBase mainPanel;
	public UIGamePanelBase[] m_Panels;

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
		yxdPanel = gameObject;
		mainPanel.Init();
		for (int i = 0; i < m_Panels.Length; i++)
		{
			m_Panels[i].Init();
		}
	}

	public override void OnActivePanel()
	{

	}

	public void ShowHelpPanel()
	{
		UIManager.Instance.ShowHelpPanel(12);
	}


	private void ActivePanel(GameObject mPanel)
	{
		for (int i = 0; i < m_Panels.Length; i++)
		{
			m_Panels[i].gameObject.SetActive(false);
		}
		mPanel.SetActive(true);
		mPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
	}

	public void ActiveRenMianPanel()
	{
		ActivePanel(UIYXD_RenMianPanel.renmianPanel);
    }

	public void ActiveBangDanPanel()
	{
		ActivePanel(UIYXD_BangDanPanel.bangdanPanel);
    }

	/// <summary>
	/// Hides every subpanel and reactivates mainPanel, which returns to the main view.
	/// </summary>
	public void ActiveMainPanel()
	{
		for (int i = 0; i < m_Panels.Length; i++)
		{
			m_Panels[i].gameObject.SetActive(false);
		}
		mainPanel.gameObject.SetActive(true);
		mainPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
    }

	public void ActiveInfoPanel()
	{
		ActivePanel(UIYXD_InfoPanel.infoPanel);
	}

	public void ActiveLunzhanPanel()
	{
		mainPanel.gameObject.SetActive(false);
		ActivePanel(UIYXD_LunZhanPanel.yxd_lunzhanPanel);
    }

	public void AskShiJie()
	{
		ToServer.GetInstance().AskExtractShiJie();
	}

	public void AskChuShi()
	{
		ToServer.GetInstance().AskChuShi();
	}

	public void ClosePanel(GameObject btn)
	{
		UIManager.Instance.ClosePanel(btn);
	}

	public void AskUnlock()
	{
		// Sends the unlock request with 0, the text "12" and the current UIManager.isNextOpen
		// flag.
		ToServer.GetInstance().AskUnLockInfo(0,12 + "", UIManager.isNextOpen);
    }

	/// <summary>
	/// Returns to the Main1 panel and destroys this panel's object.
	/// </summary>
	public void Leave()
	{
		UIManager.Instance.ActiveMain1Panel();
		Destroy(yxdPanel);
	}



}
