/*
 * Runs a main menu panel that hosts child panels and several overlays: an intro sequence, a
 * notice, a settlement result, a countdown label and a limited-time gift list. Init must run
 * before anything else, because it registers the static Instance and jldPanel and creates m_Info,
 * m_goods and m_objs, which later methods read. Each frame, Update ticks two countdowns. One is
 * startTime; when it expires, the server is asked for a fresh count. The other is djsTime, which
 * ActiveXianShiLiBao sets for the gift list. Fields such as m_Info, taskInfo, isHaveFinishAchive,
 * isJieSuan and wjdInfo are filled from outside, then read by GetNum, SetTaskSate and the
 * settlement display.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIMainMenu_JinLuanDian : UIGamePanelBase {

	//是否可以更新时间
	public bool isUpdateTime = true;
	public static UIMainMenu_JinLuanDian Instance;

	public static GameObject jldPanel;

	//存储下面的子面板
	public UIGamePanelBase[] m_panels;

	public GameObject mXslbPanel;
	public GameObject m_template;
	List<Goods> m_goods;
	public UILabel lab_time;
	List<GameObject> m_objs;
	#region 背景
	public GameObject beijinPanel;
	public UILabel time;
	public UILabel name_lab;
	#endregion
	#region 流程Title
	public UILabel m_gold;
	public UILabel m_zouzhangNum;
	public UISprite my_sex;
	/// <summary>
	/// 我的个人信息是否有需要点亮的成就
	/// </summary>
	public GameObject myLight;
	#endregion 
	#region 公告面板
	public GameObject ggPanel;
	public UILabel gg_context;
	#endregion
	#region 任务
	/// <summary>
	/// 任务红点图标是否激活
	/// </summary>
	public GameObject btn_rw_light;
	
	#endregion
	#region 礼部面板
	public GameObject libuPanel;
	public UILabel ss_num;
	public UILabel sy_num;
	#endregion
	#region 显示时间
	public UILabel m_curTime;
	/// <summary>
	/// 结束时间
	/// </summary>
	private int endTime;
	/// <summary>
	/// 当前时间
	/// </summary>
	private int currentTime;

	public int startTime;
	private int second;//秒
	private int minute;//分
	private string printTime;
	private string stringEndTime;
	/// <summary>
	/// 计时器
	/// </summary>
	private float countDown;
	private int m_zouzhangCount;
	#endregion
	#region 变量信息
	/// <summary>
	/// 奏章，国库，御膳房
	/// </summary>
	[HideInInspector]
	public List<PairData> m_Info;
	/// <summary>
	/// 是否有可以领取的任务
	/// </summary>
	[HideInInspector]
	public string taskInfo;
	/// <summary>
	/// 是否有可以领取的成就进度
	/// </summary>
	[HideInInspector]
	public bool isHaveFinishAchive;

	/// <summary>
	/// 是否是结算模块
	/// </summary>
	[HideInInspector]
	public bool isJieSuan;
	/// <summary>
	/// 胃肚等信息
	/// </summary>
	[HideInInspector]
	public string wjdInfo;
	#endregion
	#region 不知名的
	public GameObject mak1;
	public GameObject mak2;
	private bool isAgin = false;
	#endregion
	#region 限量礼包
	private float cont;
	/// <summary>
	/// 倒计时时间
	/// </summary>
	int djsTime;
	bool isShow = false;
	bool isBuy = true;//点击了这个物品
	#endregion
	void Start (){

	}
	/// <summary>
	/// When UpdateTime reports the countdown has ended, the count is requested once. After that,
	/// isUpdateTime stays false until something outside this class sets it again.
	/// </summary>
	void Update (){
		if (isUpdateTime) {
			if (!UpdateTime()){
				ToServer.GetInstance().AskUpdateZouZhangCount();
			}
		}
		#region 限时礼包
		if (isShow) {
			// Subtracting 1 instead of resetting keeps the leftover fraction, so a frame that
			// brings cont to 1.02 leaves 0.02 toward the next second.
			cont += Time.deltaTime;
			if (cont >= 1) {
				cont--;
				djsTime--;
			}
			// At zero the gift countdown stops and isBuy is cleared, but the label keeps the last
			// text it was given.
			if (djsTime == 0) {
				cont = 0;
				isBuy = false;
				isShow = false;
			} else {
				lab_time.text = "距结束时间：" + GameMain.GetInstance().GetTimeStr(djsTime);
			}
		}
		#endregion
	}
	/// <summary>
	/// Lowers startTime by one for each elapsed second and shows it as "00:MM:SS"; for example, 125
	/// gives minute 2 and second 5, which displays as "00:02:05". A value below zero is clamped to
	/// 0 and stops updating. The return value tells Update whether counting continues.
	/// </summary>
	bool UpdateTime (){
		countDown += Time.deltaTime;
		if (countDown > 1) {
			startTime--;
			countDown -= 1;
		}
		if (startTime < 0) {
			startTime = 0;
			isUpdateTime = false;
		} else {
			second = startTime % 60;
			minute = startTime / 60;
			string sPrint1 = "";
			if (minute < 10) {
				sPrint1 = "0";
			}else{
				sPrint1 = "";
			}
			if (second < 10) {
				printTime = ":0";
			} else {
				printTime = ":";
			}
			stringEndTime = "00:" + sPrint1 + minute + printTime + second;
			m_curTime.text = stringEndTime;
		}
		return isUpdateTime;
	}
	/// <summary>
	/// Child panels are initialised here because their OnActivePanel is called later through
	/// ActiveChildPanel. m_goods is loaded once, so UpdateList always shows this same list.
	/// </summary>
	public override void Init ()
	{
		Instance = this;
		jldPanel = gameObject;

		for (int i = 0; i < m_panels.Length; i++) {
			m_panels[i].Init ();
		}
		m_Info = new List<PairData>();
		m_goods = GameData.GetInstance().GetGoosListForType(5);
		m_objs = new List<GameObject>();
		
	}
	/// <summary>
	/// Hides every child panel and overlay, then requests game info and the count from the server.
	/// The intro runs only when ClickOnJld is false and isFirst is true. If a notice is pending it
	/// wins, and the settlement result waits until CloseGongGaoPanel.
	/// </summary>
	public override void OnActivePanel ()
	{
		for (int i = 0; i < m_panels.Length; i++) {
			m_panels[i].gameObject.SetActive(false);
		}
		libuPanel.SetActive(false);
		ggPanel.SetActive(false);
		mXslbPanel.SetActive(false);
		m_curTime.gameObject.SetActive(false);
		ToServer.GetInstance().AskGetGameInfo();
		ToServer.GetInstance().AskUpdateZouZhangCount();
		UIManager.Instance.SetSexInfo(my_sex);
		beijinPanel.SetActive(false);
		mak1.SetActive(false);
		mak2.SetActive(false);
		if (!UIManager.Instance.ClickOnJld) {
			if (UIManager.Instance.isFirst) {
				isAgin = true;
				ShowBeiJing();
			}
		}
		SetGold ();
		if (UIManager.Instance.isGongGao) {
			ggPanel.SetActive(true);
			gg_context.text = UIManager.Instance.gonggao;
			UIManager.Instance.isGongGao = false;

		} else {
			if (isJieSuan) {
				// wjdInfo needs at least two comma-separated parts, and they are passed in swapped
				// order. For "80,20", the screen shows 20 as the loss and 80 as the remainder.
				string[] ss = wjdInfo.Split (',');
				ShowLiBuPanel(ss[1], ss[0]);
			}
		}
	}
	public void CloseGongGaoPanel ()
	{
		ggPanel.SetActive(false);
		if (isJieSuan) {
			string[] ss = wjdInfo.Split (',');
			ShowLiBuPanel(ss[1], ss[0]);
		}
	}
	/// <summary>
	/// 展示结算结果
	/// </summary>
	public void ShowLiBuPanel (string sunshiNum, string shenyuNum)
	{
		libuPanel.SetActive(true);
		ss_num.text = "" + sunshiNum;
		sy_num.text = "" + shenyuNum;
	}
	/// <summary>
	/// 设置我当前的元宝值
	/// </summary>
	public void SetGold ()
	{
		m_gold.text = "" + GameMain.GetInstance().Me.m_Gold;
	}
	/// <summary>
	/// 设置任务成就面板
	/// </summary>
	public void SetTaskSate ()
	{
		// Both indicators are hidden first, so they stay lit only while the current data supports
		// it. The task dot turns on if taskInfo contains the character "1" anywhere.
		btn_rw_light.SetActive(false);
		if (taskInfo.Contains("1")) {
			btn_rw_light.SetActive(true);
		}
		myLight.SetActive(false);
		if (isHaveFinishAchive) {
			myLight.SetActive(true);
		}
		
	}
	#region 背景相关
	/// <summary>
	/// 展示背景
	/// </summary>
	public void ShowBeiJing ()
	{
		// isAgin is set only by OnActivePanel on the first-time path, so calling this at other
		// times shows nothing.
		if (isAgin) {
			beijinPanel.SetActive(true);
			// The date comes from the device's local clock.
			time.text = "公元" + System.DateTime.Now.Year + "年" + System.DateTime.Now.Month + "月" + System.DateTime.Now.Day + "日新帝";
			name_lab.text = GameMain.GetInstance().Me.m_PlayerName;
		}
	}
	/// <summary>
	/// ShowMk1 and then ShowMk2 step the intro from the background to mak1 to mak2. CloseMask ends
	/// it and sets ClickOnJld, which makes later activations skip the intro.
	/// </summary>
	public void ShowMk1 ()
	{
		beijinPanel.SetActive(false);
		mak1.SetActive(true);
	}
	public void ShowMk2 ()
	{
		mak1.SetActive(false);
		mak2.SetActive(true);
	}
	#endregion
	/// <summary>
	/// 展示当前选中的模块
	/// </summary>
	/// <param name="mPanel">M panel.</param>
	public void ActiveChildPanel (GameObject mPanel)
	{
		// Hides every registered child, then calls OnActivePanel on the target before activating
		// it. The target must carry a UIGamePanelBase component.
		for (int i = 0; i < m_panels.Length; i++) {
			m_panels[i].gameObject.SetActive(false);
		}
		mPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
		mPanel.gameObject.SetActive(true);
	}
	public void ActiveQinZhengPanel ()
	{
		ActiveChildPanel(qinzhengManage.qinzhengPanel);
	}
	public void ActiveZouZhangPanel ()
	{
		ActiveChildPanel(zouzhangManage.zouzhangPanel);
	}
	/// <summary>
	/// 进入任务界面
	/// </summary>
	public void ActiveRenWuPanel ()
	{
		ActiveChildPanel(UIJLD_RenWu.rwPanel);
	}
	#region 奏章亲征面板方法
	public void ActiveLiBao ()
	{
		
		ActiveChildPanel(UIJLD_LiBao.libaoPanel);
	}
	/// <summary>
	/// 打开礼包面板
	/// </summary>
	public void AskLiBaoInfo ()
	{
		ToServer.GetInstance().AskBuyInfo(4);
	}
	public void AskXianShiLiBaoInfo ()
	{
		ToServer.GetInstance().AskBuyInfo(5);
	}


	/// <summary>
	/// 限时礼包面板上物品列表
	/// </summary>
	public void UpdateList ()
	{
		// childCount includes the hidden template, so temp - 1 is the number of spawned items.
		// With only the template present and 3 goods, items for indexes 0 to 2 are created;
		// otherwise the existing items in m_objs are refilled in order.
		m_template.SetActive(false);
		int temp = m_template.transform.parent.childCount;
		if ((temp - 1) < m_goods.Count) {
			for (int i = temp - 1; i < m_goods.Count; i++) {
				GameObject gj = UIManager.Instance.AddItem2Grid(m_template, true);
				gj.gameObject.name = "" + m_goods[i].id; 
				gj.GetComponent<UiSlotXianShiLBItem> ().SetInfo (m_goods [i]);
				m_objs.Add (gj);
			}
		} else {
			for (int i = 0; i < m_objs.Count; i++) {
				m_objs[i].gameObject.name = "" + m_goods[i].id; 
				m_objs [i].GetComponent<UiSlotXianShiLBItem> ().SetInfo (m_goods [i]);
			}
		}
	}
	/// <summary>
	/// 激活限时礼包面板
	/// </summary>
	public void ActiveXianShiLiBao ()
	{
		mXslbPanel.SetActive(true);
		// djsTime is the number of seconds left until local midnight. At 10:00:00, minute1 is 600
		// and djsTime is 839*60+60, or 50400; at 23:59:30 it is 30.
		int hour = System.DateTime.Now.Hour;
		int minute = System.DateTime.Now.Minute;
		int second = System.DateTime.Now.Second;

		int minute1 = hour * 60 + minute;
		djsTime = (1439 - minute1) * 60 + (60 - second);
		isShow = true;
	 	UpdateList ();
	}
	/// <summary>
	/// 奏章中奏章数量的点击
	/// </summary>
	public void OnclickZouzhang ()
	{
		// Extraction is requested only when the last count reported through UpdateZouZhangNumLabel
		// was nonzero.
		if (m_zouzhangCount != 0) {
			ToServer.GetInstance ().AskExtractZouZhang ();
		}
	}
	/// <summary>
	/// 更新头部的奏章数量
	/// </summary>
	/// <param name="zouzhangNum">奏章数量</param>
	public void UpdateZouZhangNumLabel (int zouzhangNum)
	{
		m_zouzhangCount = zouzhangNum;
		m_zouzhangNum.text = "X" + zouzhangNum.ToString();
	}
	#endregion
	/// <summary>
	/// 切换UI回到Main1页面
	/// </summary>
	public void SwitchUI ()
	{
		mainManage.Instance.gameObject.SetActive(false);
		gameObject.SetActive(true);
	}
	/// <summary>
	/// 进入亲征界面
	/// </summary>
	public void GotoQinzheng ()
	{
		// Opens the section showing the ZhengShou view, with the other two views hidden.
		qinzhengManage.Instance.gameObject.SetActive (true);
		UIJLD_QZ_BangZhu.Instance.gameObject.SetActive (false);
		UIJLD_QZ_GuoKu.Instance.gameObject.SetActive (false);
		UIJLD_QZ_ZhengShou.Instance.gameObject.SetActive (true);
	}
	/// <summary>
	/// 进入奏章界面
	/// </summary>
	public void GotoZouzhang (){
		zouzhangManage.Instance.gameObject.SetActive (true);
	}
	/// <summary>
	/// 返回main1页面
	/// </summary>
	public void backToMain (){
		// Only hides this panel and keeps it alive, whereas Leave destroys it.
		gameObject.SetActive (false);
		mainManage.Instance.gameObject.SetActive (true);
		main_1Manage.Instance.gameObject.SetActive (true);
	}
	public void ClosePanel (GameObject btn)
	{
		UIManager.Instance.ClosePanel(btn);
	}
	public void CloseMask ()
	{
		mak2.SetActive(false);
		UIManager.Instance.ClickOnJld = true;
	}
	/// <summary>
	/// Gets the number.
	/// </summary>
	/// <returns>The number.</returns>
	/// <param name="id">Identifier.</param>
	/// <param name="type">0，1，2</param>
	public int GetNum (int id, int type)
	{
		// Type 1 returns the second value of the first entry and ignores id; any other type
		// returns the second value of the first entry whose first value equals id. The result is 0
		// when nothing matches. With entries (3,7) and (5,9), GetNum(5,0) is 9 and GetNum(5,1) is
		// 7.
		int result = 0;
		if (type == 1) {
			if (m_Info.Count > 0) {
				result = m_Info [0].m_Second;
			}
			
		} else {
			for (int i = 0; i < m_Info.Count; i++) {
				if (id == m_Info [i].m_First) {
					result = m_Info [i].m_Second;
					break;
				}
			}
		}
		return result;
	}
	public void ActiveNp ()
	{
		UIManager.Instance.ActiveNationalPowerPanal ();
		// Achievement info is requested only while the achievement indicator is lit.
		if (myLight.activeSelf) {
			ToServer.GetInstance().AskAchievementInfo();
		}
	}
	public void ActiveChongZhi ()
	{
		UIManager.Instance.ActiveChongZhiPanel ();
	}
	/// <summary>
	/// Leave this instance.
	/// </summary>
	public void Leave ()
	{
		// Sends a pipe-joined list with mode 0, switches to the main1 panel, and destroys the
		// static jldPanel set in Init.
		string ss = "10" + "|" + "9" + "|" + "11" + "|" + "12";
		ToServer.GetInstance().AskUnLockInfo(0, ss, UIManager.isNextOpen);
		UIManager.Instance.ActiveMain1Panel ();
		Destroy(jldPanel);
	}
	public void po ()
	{
		Debug.Log("mask");
	}
}
