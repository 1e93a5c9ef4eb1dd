/*
 * Hub for the banquet screens: Init initialises both child panels, and each Active method hides
 * one child, shows the other and calls its OnActivePanel. SetInfo shows the player's banquet
 * stats, printing any paiwei above 100 as 100+.
 */
using UnityEngine;

public class UIHG_THD_YanHui : UIGamePanelBase 
{
	#region 界面对象声明
	public static UIHG_THD_YanHui Instance ;
	public static GameObject yhPanel;
	public UIGamePanelBase qwfyPanel;
	public UIGamePanelBase mdyhPanel;
	
	public UILabel m_paiwei;
	public UILabel m_yhjifen;
	public UILabel m_huoyuezhi;
	public UILabel m_fyCount;
	
	#endregion

	void Start ()
	{
		
	}
		
	void Update ()
	{
		
	}

	#region 覆盖父类
	public override void Init ()
	{
		Instance = this;
		yhPanel = this.gameObject;

		// The children are initialised here, so their static Instance fields are set before either
		// child is opened.
		qwfyPanel.Init();
		mdyhPanel.Init();
	}
	
	public override void OnActivePanel ()
	{
		mdyhPanel.gameObject.SetActive(false);
		qwfyPanel.gameObject.SetActive(false);

		SetInfo();
	}

	#endregion

	public void ActiveQianWang()
	{
		mdyhPanel.gameObject.SetActive(false);
		qwfyPanel.gameObject.SetActive(true);
		qwfyPanel.OnActivePanel();
	}

	public void ActiveMyYanHui()
	{
		qwfyPanel.gameObject.SetActive(false);
		mdyhPanel.gameObject.SetActive(true);
		mdyhPanel.OnActivePanel();
	}

	public void AskMyYanHui()
	{
		ToServer.GetInstance().AskYanHuiInfo(GameMain.GetInstance().Me.m_playerId);
	}

	public void SetInfo()
	{
		m_fyCount.text = "" + GameMain.GetInstance().Me.m_fyCount;
		m_huoyuezhi.text = "" + GameMain.GetInstance().Me.m_yhhyz;
		m_yhjifen.text = "" + GameMain.GetInstance().Me.m_yhjifen;
		if(GameMain.GetInstance().Me.m_yhPaiWei > 100)
		{
			m_paiwei.text =  "100+";
		}
		else
		{
			m_paiwei.text = "" + GameMain.GetInstance().Me.m_yhPaiWei;
		}
	}
}
