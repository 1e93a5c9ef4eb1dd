/*
 * Runs the settings screen: player name, ID and server labels, a rename box, a block list child
 * panel and a row of on/off switches. Each switch is a button with "kai" and "guan" children, and
 * ChooseBtn toggles them. Only the first switch is tied to anything here: GameSound sets
 * AudioListener.pause from it. A rename request goes out only with a non-empty name and at least
 * 10 gold.
 */
using UnityEngine;

public class UIMainMenu_SheZhi : UIGamePanelBase {
	public static UIMainMenu_SheZhi Instance;
	public static GameObject shezhiPanel;
	//主窗口方法
	public override void Init() {
		Instance = this;
		shezhiPanel = this.gameObject;

		pingBiPanel.Init ();
	}

	public UIGamePanelBase pingBiPanel;
	public GameObject modifyPanel;
	
	public UIInput m_input;
	public UILabel nickName;
	public UILabel bianhao;
	public UILabel qufu;

	public GameObject[] m_kaiguan;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The first switch mirrors AudioListener.pause; every other switch is reset to off each time
	/// the screen opens.
	/// </summary>
	public override void OnActivePanel () {
		pingBiPanel.gameObject.SetActive (false);
		SetInfo ();
		modifyPanel.SetActive (false);



		if (AudioListener.pause == false)
		{
			m_kaiguan[0].transform.Find ("kai").gameObject.SetActive(true);
			m_kaiguan[0].transform.Find ("guan").gameObject.SetActive(false);
		}
		else
		{
			m_kaiguan[0].transform.Find ("kai").gameObject.SetActive(false);
			m_kaiguan[0].transform.Find ("guan").gameObject.SetActive(true);
		}

		for (int i = 1; i < m_kaiguan.Length; i ++)
		{
			m_kaiguan[i].transform.Find ("kai").gameObject.SetActive(false);
			m_kaiguan[i].transform.Find ("guan").gameObject.SetActive(true);
		}
	}

	public void SetInfo () {
		nickName.text = GameMain.GetInstance().Me.m_PlayerName;
		bianhao.text = "" + GameMain.GetInstance().Me.m_playerId;
		qufu.text = UIManager.Instance.current_server;
	}


	public void ShowModifyPanel () {
		modifyPanel.SetActive (true);
	}

	public void SelectServer () {
		UIManager.Instance.ActiveLogin (false);
	}

	public void ActivePingBiPanel () {
		pingBiPanel.gameObject.SetActive (true);
		pingBiPanel.OnActivePanel ();
	}

	/// <summary>
	/// Both checks are made here before asking the server; an empty name or under 10 gold shows a
	/// message box instead.
	/// </summary>
	public void AskModifyName() {
		if (!m_input.GetComponent<UIInput>().value.Equals(string.Empty))
		{
			if (GameMain.GetInstance().Me.m_Gold >= 10)
			{
				ToServer.GetInstance().AskModifyName(m_input.GetComponent<UIInput>().value);
			}
			else
			{
				UIManager.Instance.ActiveMsgBox();
				GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("元宝不足");
			}
		}
		else
		{
			UIManager.Instance.ActiveMsgBox();
			GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("输入名字");
		}
	}

	/// <summary>
	/// Flips the switch and returns true when it is now on ("kai" shown), false when it is now off.
	/// </summary>
	public bool ChooseBtn (GameObject btn) {
		GameObject guan = btn.transform.Find ("guan").gameObject;
		GameObject kai = btn.transform.Find ("kai").gameObject;
		if (guan.activeSelf)
		{
			guan.SetActive(false);
			kai.SetActive(true);
			return true;
		}
		else
		{
			guan.SetActive(true);
			kai.SetActive(false);
			return false;
		}
	}

	/// <summary>
	/// Turning the switch off pauses all audio through AudioListener.pause; turning it on resumes
	/// it.
	/// </summary>
	public void GameSound(GameObject btn)
	{
		bool isSelect = ChooseBtn (btn);
		if (isSelect == false)
		{
			AudioListener.pause = true;
		}
		else
		{
			AudioListener.pause = false;
		}
	}
}
