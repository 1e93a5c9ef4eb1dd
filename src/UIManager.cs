/*
 * Runs the game's UI screens from one MonoBehaviour that persists across scenes and is reached
 * through the static Instance. Start, or Update when Instance is null, asks the server for a
 * version or downloads data tables, initializes the first panel and shows login. Feature screens
 * are cloned from inspector templates by NewObj, parented under UIRoot and initialized, then
 * ActivePanel hides the template panels and shows the clone. Most screen openers and server
 * requests first check the shared isClick flag, which the request methods clear before calling
 * ToServer. Update plays a timed list of item-gain tips, and LoadTexture builds a one-sprite atlas
 * from a PNG in local storage.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIManager: MonoBehaviour {

	/// <summary>
	/// Templates picked by fixed index: 0 is initialized at startup, 1 is the main menu, and 2 to
	/// 17 are opened by the individual Active methods. The inspector order therefore matters, and
	/// at least 18 entries are needed for every opener to work.
	/// </summary>
	public UIGamePanelBase[] m_Panels;
	public UIGamePanelBase m_chongzhiPanel;
	public UIGamePanelBase m_guoliPanel;
	public UIGamePanelBase m_jiangChenInfoPanel;
	public GameObject m_msgBox;
	public GameObject helpPanel;
	public GameObject shenJiPanel;

	GameObject mainMenu;
	public GameObject itemTip;
	public GameObject oneItemTip;


	public GameObject itemDetail;
	public Camera UICam;
	
	/// <summary>
	/// Gate shared by most openers and request methods. While it is false they show a message box
	/// and return. AskLevelInfo, AskShiJieInfo, AskLmInfo and AskMyTiLi set it to false; this class
	/// never sets it back to true, but the field is public.
	/// </summary>
	[HideInInspector]
	public bool isClick=true;
	[HideInInspector]
	public bool ClickOnJld=true;
	[HideInInspector]
	public bool ClickOnRw=true;
	[HideInInspector]
	public bool ClickOnZfsj=true;
	
	Queue<string> ToolTipsQue;
	/// <summary>
	/// Static and true by default. While it stays true, ActiveJSFBPanel refuses to open, and the
	/// value is also forwarded to every AskUnLockInfo call.
	/// </summary>
	[HideInInspector]
	public static bool isNextOpen=true;
	/// <summary>
	/// Static platform selector. The default of 1 makes Awake run the Wi-Fi check.
	/// </summary>
	[HideInInspector]
	public static int PlatformID=1;

	/// <summary>
	/// Set in Start and filled lazily by GetInstance. If outside code clears it, Update runs the
	/// startup sequence again.
	/// </summary>
	public static UIManager Instance;

	// whether load data
	private Boolean isData=true;
	[HideInInspector]
	public Boolean isFirst;
	
	[HideInInspector]
	public int versionId=1;
	
	[HideInInspector]
	public Boolean isTimeOut; // check network state

	[HideInInspector]
	public UISprite tempIcon;// display by current fz photo

	public UIAtlas FEIZI_HEAD; // fz photo

	[HideInInspector]
	public Boolean isGetData; // check is get data 

	[HideInInspector]
	public Boolean isGongGao; // check is get announcement

	[HideInInspector]
	public string gonggao; // announcement
	
	[HideInInspector]
	public string current_server; // check server name

	[HideInInspector]
	public Boolean isGetSC;

	[HideInInspector]
	public Boolean isLocal;
	
	[HideInInspector]
	public Boolean isPhoto; 
	
	[HideInInspector]
	public string filename;
	
	public GameObject m_uiAltas;
	[HideInInspector]
	public UISprite m_uiSprite;

	/// <summary>
	/// State of the timed item-tip playback. isStart turns it on, cnt builds up frame time, and
	/// index points at the next entry of str. ActiveItemDetailTip also resets index.
	/// </summary>
	private bool isStart;
	private bool isWaiting;
	private float cnt;
	private int index;
	[HideInInspector]
	public List<string> str;
	/// <summary>
	/// Container object that holds the rows of the tip currently playing. Update destroys it when
	/// the list ends.
	/// </summary>
	GameObject c_ItemTip;
	
	void Awake()
	{
		// The check runs only for the default platform value 1.
		if(UIManager.PlatformID==1)
		XiaoMi.instance.CheckWiFi();
	}

	/// <summary>
	// Get UIManager object.
	/// </summary>
	/// <returns>
	/// UIMananger object.
	/// </returns>
	public static UIManager GetInstance () {
		// Falls back to a scene search the first time, or after Instance has been cleared, and
		// caches the result.
		if(Instance==null){
			Instance=FindObjectOfType<UIManager>();
		}
		return Instance;
	}
	
	/// <summary>
	// Start Network , read game data.
	/// </summary>
	void Start ()
	{
		// Keeps this object alive across scene loads so the static Instance stays valid.
		DontDestroyOnLoad(this.gameObject);
		Instance=this;

		// isData starts as true, so the server version request is the path taken unless the field
		// changes.
		if(isData)
			ToServer.GetInstance().AskVersion();
		else
			StartCoroutine(loadData());
		// Login is set up only after the version request or data download has been started.
		// Neither one is awaited.
		m_Panels[0].Init();
		ActiveLogin(true);
		m_uiSprite=new UISprite();
	}
	
	/// <summary>
	/// Downloads each table one after another. Every yield waits for one request to finish before
	/// the next one starts, and each text goes to its matching GameData reader in this fixed order.
	/// </summary>
	IEnumerator loadData(){
		string url="http://data.example:8080/HuangDi/Value/";
		WWW YunShiData=new WWW(url+"YunShiData.txt");
		yield return YunShiData;
		GameData.GetInstance().ReadYunShiData(YunShiData.text);
		
		WWW NaGongData=new WWW(url+"item_nagong.txt");
		yield return NaGongData;
		GameData.GetInstance().ReadNaGongData(NaGongData.text);
				
		WWW ShenjiData=new WWW(url+"shenjiData.txt");
		yield return ShenjiData;
		GameData.GetInstance().ReadShenjiData(ShenjiData.text);
		
		WWW GuoKuData=new WWW(url+"GuoKuData.txt");
		yield return GuoKuData;
		GameData.GetInstance().ReadGuoKuData(GuoKuData.text);
		
		WWW NewShillData=new WWW(url+"newSkillData.txt");
		yield return NewShillData;
		GameData.GetInstance().ReadNewSkillData(NewShillData.text);
		
		WWW FeiZiAbilityData=new WWW(url+"FeiZiAbilityData.txt");
		yield return FeiZiAbilityData;
		GameData.GetInstance().ReadFeiZiAbilityData(FeiZiAbilityData.text);
		
		WWW ZiZhiData=new WWW(url+"ZiZhiData.txt");
		yield return ZiZhiData;
		GameData.GetInstance().ReadZiZhiData(ZiZhiData.text);
		 
		WWW DaChenData=new WWW(url+"DaChenData.txt");
		yield return DaChenData;
		GameData.GetInstance().ReadDaChenData(DaChenData.text);
		
		WWW DiWeiData=new WWW(url+"DiWeiData.txt");
		yield return DiWeiData;
		GameData.GetInstance().ReadStatusData(DiWeiData.text);
		
		WWW CultureData = new WWW(url+"WenMingData.txt");
		yield return CultureData;
		GameData.GetInstance ().ReadCultureData (CultureData.text);

		WWW CultureLevelData = new WWW(url+"WenMingLevelData.txt");
		yield return CultureLevelData;
		GameData.GetInstance ().ReadCultureLevelData (CultureLevelData.text);
		
		WWW ZhenBaoData = new WWW(url+"ZhenBaoData.txt");
		yield return ZhenBaoData;
		GameData.GetInstance ().ReadZhenbaoData (ZhenBaoData.text);

		WWW ItemData = new WWW(url+"ItemData.txt");
		yield return ItemData;
		GameData.GetInstance ().ReadItemData (ItemData.text);
		
		WWW ShenXianData = new WWW(url+"ShenXianData.txt");
		yield return ShenXianData;
		GameData.GetInstance ().ReadShenXianData (ShenXianData.text);

		WWW ShenXianLevelData = new WWW(url+"ShenXianLevelData.txt");
		yield return ShenXianLevelData;
		GameData.GetInstance ().ReadShenXianLevelData (ShenXianLevelData.text);

		WWW FeiZiTaskData = new WWW(url+"FeiZiTask.txt");
		yield return FeiZiTaskData;
		GameData.GetInstance ().ReadFeiZiTaskData (FeiZiTaskData.text);

		WWW RechargeData = new WWW(url+"chongzhi.txt");
		yield return RechargeData;
		GameData.GetInstance ().ReadRechargeData (RechargeData.text);

		WWW TeQuanData = new WWW(url+"VIP.txt");
		yield return TeQuanData;
		GameData.GetInstance ().ReadTeQuanData (TeQuanData.text);

		WWW ZhengZhanLevelData = new WWW(url+"zhengzhanLevelData.txt");
		yield return ZhengZhanLevelData;
		GameData.GetInstance ().ReadZhengZhanLevelData (ZhengZhanLevelData.text);

		WWW TaFaData = new WWW(url+"taofaData.txt");
		yield return TaFaData;
		GameData.GetInstance ().ReadTaFaData (TaFaData.text);

		WWW JianZhuData = new WWW(url+"jianzhuLevelData.txt");
		yield return JianZhuData;
		GameData.GetInstance ().ReadJianZhuData (JianZhuData.text);

		WWW MaidData = new WWW(url+"gongnv.txt");
		yield return MaidData;
		GameData.GetInstance ().ReadMaidData (MaidData.text);

		WWW TaskData = new WWW(url+"renwu.txt");
		yield return TaskData;
		GameData.GetInstance ().ReadTaskData (TaskData.text);

		WWW GoodsData = new WWW(url+"shangcheng.txt");
		yield return GoodsData;
		GameData.GetInstance().ReadGoodsData(GoodsData.text);

		WWW QianWenData = new WWW(url+"Qianwen.txt");
		yield return QianWenData;
		GameData.GetInstance().ReadQianWenData(QianWenData.text);

		WWW QianDaoAwardData = new WWW(url+"qdAward.txt");
		yield return QianDaoAwardData;
		GameData.GetInstance ().ReadQdAwardData (QianDaoAwardData.text);

		WWW AchieveData = new WWW(url+"ChenJiuData.txt");
		yield return AchieveData;
		GameData.GetInstance ().ReadAchievementData (AchieveData.text);

		WWW SysthesisData = new WWW(url+"hecheng.txt");
		yield return SysthesisData;
		GameData.GetInstance ().ReadSysthesisData (SysthesisData.text);

		WWW LmfbData = new WWW(url+"lmfb.txt");
		yield return LmfbData;
		GameData.GetInstance ().ReadLmfbData (LmfbData.text);
		
	}
	
	
	// Update is called once per frame
	void Update ()
	{
		// Repeats the Start sequence when the static Instance has been cleared, for example after
		// another UIManager was destroyed, so that a surviving manager takes over.
		if(Instance==null){
			Instance=this;
			if(isData)
				ToServer.GetInstance().AskVersion();
			else
				StartCoroutine(loadData());
			m_Panels[0].Init();
			ActiveLogin(true);
		}

		// Advances the tip list every half second. With three entries, ActiveItemTip shows entry 0
		// right away and sets index to 1. Update then shows entry 1 at 0.5 s and entry 2 at 1.0 s,
		// and at 1.5 s index equals 3, so the reset branch runs.
		if(isStart)
		{
			cnt+=Time.deltaTime;
			if(cnt>=0.5){
				// The timer is set back to zero rather than reduced by 0.5, so any time past the
				// threshold is dropped and the steps can drift slightly longer.
				cnt=0;
				if(index==str.Count)
				{
					index=0; 
					isStart=false;
					Destroy(c_ItemTip);
				}
				ShowOneItemTip(str[index]);
				index++;
			}
		}
	}
	
	/// <summary>
	/// Same steps as Start, but the panel and login are set up before the version request or data
	/// download instead of after.
	/// </summary>
	public void ShowLogin(){
		Debug.Log("huangdi   sss  "+PlatformID+"    "+isData);
		m_Panels[0].Init();
		ActiveLogin(true);
		if(isData)
			ToServer.GetInstance().AskVersion();
		else
			StartCoroutine(loadData());
	}

	Texture test;
	/// <summary>
	// current user sex.
	/// </summary>
	public void SetSexInfo(UISprite mySex){
		// Only a sex value of 1 selects the first portrait sprite; every other value, including 0,
		// selects the second.
		if(GameMain.GetInstance().Me.m_sex==1){
			mySex.spriteName="touxiang_nan";
		}else{
			mySex.spriteName="touxiang_nv";
		}
	}

	/// <summary>
	// current user main info.
	/// </summary>
	public void SetMainInfo(UILabel mLabel){
		mLabel.text=GameMain.GetInstance().Me.m_Gold.ToString();
	}

	/// <summary>
	// net work.
	/// </summary>
	public void NetAsk(string mUrl){
		// Each call adds a new newNet component to the manager's own GameObject and gives it the
		// URL. Earlier components are not removed here.
		newNet newn=Instance.gameObject.AddComponent<newNet>();
		newn.mUri=mUrl;
	}

	/// <summary>
	// active equipment details.
	/// </summary>
	public void ActiveItemDetailTip(int id)
	{
		GameObject a=NewObj(itemDetail.gameObject);
		a.SetActive(true);
		index=0;
		// Ids 201 to 216 are shown as detail type 1 with the offset removed, so 201 becomes 1 and
		// 216 becomes 16. Every other id, including 200, goes through as type 2 unchanged.
		if(id>200&&id<=216)
		{
			a.GetComponent<UIDetail_ZhenBao>().SetDetailInfo(1,id-200);
		}else{
			a.GetComponent<UIDetail_ZhenBao>().SetDetailInfo(2,id);
		}
	}

	/// <summary>
	// runtime inv data.
	/// </summary>
	public void ActiveItemTip()
	{
		// Starts playback. Entry 0 is shown at once and index moves to 1, so Update goes on with
		// entry 1. str must hold at least one entry.
		isStart=true;
		c_ItemTip=NewObj(itemTip.gameObject);
		c_ItemTip.SetActive(true);
		ShowOneItemTip(str[0]);
		index=1;
	}

	/// <summary>
	// display Item list.
	/// </summary>
	void ShowOneItemTip(string str)
	{
		// Each entry needs a comma, because str_s[1] is read without a check. "Gold,50" sets the
		// label to "Gold" and the child "c" to "+50". An amount of "0" hides the child "c".
		string[]str_s=str.Split(',');
		GameObject a=Instantiate(oneItemTip.gameObject) as GameObject;
		a.transform.parent=c_ItemTip.transform;
		a.transform.localScale=Vector3.one;
		a.SetActive(true);
		a.GetComponent<UILabel>().text=str_s[0];
		(a.transform.Find("c")).gameObject.SetActive(true);
		if(str_s[1].Equals("0"))
		{
			(a.transform.Find("c")).gameObject.SetActive(false);
		}
		((a.transform.Find("c")).GetComponent<UILabel>()).text="+"+str_s[1];
	}
	
	/// <summary>
	// runtime panel.
	/// </summary>
	void ActivePanel(GameObject mPanel){
		// Hides only the objects listed in m_Panels. Clones made by NewObj are separate objects
		// and are not deactivated here.
		for(int i=0;i<m_Panels.Length;i++){
			m_Panels[i].gameObject.SetActive(false);
		}
		// OnActivePanel runs before SetActive(true), so the panel can prepare its state before it
		// becomes visible.
		mPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
		mPanel.gameObject.SetActive(true);
	}

	/// <summary>
	// runtime account panel.
	/// </summary>
	public void ActiveLogin(bool isShow){
		// Login uses the panel held by loginManage instead of an m_Panels clone. The account flag
		// must be set before ShowAccountPanel reads it.
		ActivePanel(loginManage.LoginPanel);
		loginManage.Instance.isShowAccount=isShow;
		FindObjectOfType<loginManage>().ShowAccountPanel();
		DestoryMainManagerPanel();
	}

	/// <summary>
	// return account panel.
	/// </summary>
	public void ShowLogin(GameObject btn){
		// Destroys whichever UIMsgTipBox the scene search returns first. It assumes a message box
		// is open, as when this method is the handler of that box's button.
		Destroy(FindObjectOfType<UIMsgTipBox>().gameObject);
		ActiveLogin(true);
		DestoryMainManagerPanel();	
	}
	
	/// <summary>
	// help panel.
	/// </summary>
	public void ShowHelpPanel(int ps){
		GameObject hpanel=NewObj(helpPanel.gameObject);
		hpanel.SetActive(true);
		hpanel.GetComponent<UIHelpPanel>().SetContent(ps);  
	}
	
	/// <summary>
	// kingdom panel.
	/// </summary>
	public void ActiveMainManagerPanel(){
		// The main menu is cloned at most once and then reused through mainMenu. If mainMenu is
		// null but a mainManage already exists, nothing is shown.
		if(mainMenu==null){
			if(FindObjectOfType<mainManage>()==null){
				GameObject mainM=NewObj(m_Panels[1].gameObject);
				ActivePanel(mainM);
				mainMenu=mainM;
			}
		}else{
			ActivePanel(mainMenu);
		}
	}

	/// <summary>
	// hide kingdom panel.
	/// </summary>
	public void DestoryMainManagerPanel(){
		// Hides the cached main menu only when a mainManage is present in the scene. The object is
		// deactivated, not destroyed, so ActiveMainManagerPanel can show it again.
		if(FindObjectOfType<mainManage>()!=null){
			mainMenu.SetActive(false);
		}
	}

	/// <summary>
	// Copy objects to layout.
	/// </summary>
	public GameObject NewObj(GameObject obj){
		// The clone is parented under the UIRoot, gets unit scale and takes the template's local
		// position, so it appears where the template sits in the layout. Panels are initialized
		// here once.
		GameObject go= Instantiate(obj) as GameObject;
		go.transform.parent = FindObjectOfType<UIRoot>().transform;
		go.transform.localScale = Vector3.one;
		go.transform.localPosition=obj.transform.localPosition;
		if (go.GetComponent<UIGamePanelBase>() != null) {
			go.GetComponent<UIGamePanelBase>().Init();
		}
		return go;
	}

	/// <summary>
	// show palace .
	/// </summary>
	public void ActiveMainPanel(){
		// The main menu has to exist before mainManage.Instance is used, which is why the manager
		// panel is activated first.
		ActiveMainManagerPanel();//go's Mananger
		mainManage.Instance.ActiveMain1Panel();
	}

	/// <summary>
	// show woman.
	/// </summary>
	public void ActiveMain2Panel(){
		ActiveMainManagerPanel();//go's Mananger
		mainManage.Instance.ActiveMain2Panel();
	}

	/// <summary>
	// show other fw.
	/// </summary>
	public void ActiveMain3Panel(){
		ActiveMainManagerPanel();//go's Mananger
		mainManage.Instance.ActiveMain3Panel();
	}

	/// <summary>
	// show active point.
	/// </summary>
	public void ActiveMain1Panel(){
		ActiveMainManagerPanel();//go's Mananger
		mainManage.Instance.ActiveMain1Panel();
	}

	/// <summary>
	// foxy palace.
	/// </summary>
	public void ActiveShangShuFang(){
		if(!isClick)
		{
			ActiveMsgBox();FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");
			return ;
		}
		// A new clone is made on every call, with no check for an existing instance.
		GameObject shangShufang=NewObj(m_Panels[4].gameObject);
		ActivePanel(shangShufang);
	}
	
	/// <summary>
	// woman.
	/// </summary>
	public void ActiveHouGongFang(){
		if(!isClick){
			ActiveMsgBox();FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");return ;
		}
		GameObject shangShufang=NewObj(m_Panels[2].gameObject);
		ActivePanel(shangShufang);
		DestoryMainManagerPanel();
	}
	
	/// <summary>
	// heavenly.
	/// </summary>
	public void ActiveJinLuanDian(){
		if(!isClick){
			ActiveMsgBox();FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");return ;
		}
		// Reuses an existing throne-hall panel when one is found, so repeated calls do not stack
		// clones.
		if(FindObjectOfType<UIMainMenu_JinLuanDian>()==null){
			GameObject shangShufang=NewObj(m_Panels[3].gameObject);
			ActivePanel(shangShufang);
		}else{
			ActivePanel(FindObjectOfType<UIMainMenu_JinLuanDian>().gameObject);
		}
		
	}
	
	/// <summary>
	// selectionbox.
	/// </summary>
	public void ActiveHanLinYuan(){
		if(!isClick){
			ActiveMsgBox();FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");return ;
		}
		GameObject shangShufang=NewObj(m_Panels[5].gameObject);
		ActivePanel(shangShufang);
	}
	
	/// <summary>
	// consecrate other.
	/// </summary>
	public void ActiveLinYanGe(){
		if(!isClick){
			ActiveMsgBox();FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");return ;
		}
		// The minister data is requested before the panel is built. Its reply arrives
		// asynchronously.
		ToServer.GetInstance().AskDaChenData();
		GameObject shangShufang=NewObj(m_Panels[6].gameObject);
		ActivePanel(shangShufang);
	}
	
	/// <summary>
	// state strength panel.
	/// </summary>
	public void ActiveNationalPowerPanal(){
		if(!isClick){
			ActiveMsgBox();FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");return ;
		}
		// Unlike NewObj, the template's local position is not copied. Setting transform.parent
		// keeps the world position the clone got from Instantiate.
		GameObject go= Instantiate(m_guoliPanel.gameObject) as GameObject;
		go.transform.parent = FindObjectOfType<UIRoot>().transform;
		go.transform.localScale = Vector3.one;
		go.GetComponent<UIGamePanelBase>().Init();
		go.GetComponent<UIGamePanelBase>().OnActivePanel();
		go.gameObject.SetActive(true);
	}
	
	
	/// <summary>
	// recharge panel.
	/// </summary>
	public void ActiveChongZhiPanel(){
		if(!isClick){
			ActiveMsgBox();FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");return ;
		}
		GameObject go= NewObj(m_chongzhiPanel.gameObject);
		// NewObj has already called Init on this clone, so this is the second Init before
		// activation.
		go.GetComponent<UIGamePanelBase>().Init();
		go.GetComponent<UIGamePanelBase>().OnActivePanel();
		go.gameObject.SetActive(true);
	}
	

	/// <summary>
	// active other info panel.
	/// </summary>
	public void ActiveJiangChenInfoPanal(int type,int dcID){
		GameObject go= NewObj(m_jiangChenInfoPanel.gameObject);
		go.GetComponent<UIGamePanelBase>().Init();
		go.GetComponent<UIGamePanelBase>().OnActivePanel();
		go.gameObject.SetActive(true);
		// Only type 1 passes true; every other type passes false. This relies on
		// UIDetail_JiangChen.Instance being available once the new panel is active.
		if(type==1)
		{
			UIDetail_JiangChen.Instance.SetDetailInfo(true,dcID);	
		}
		else{
			UIDetail_JiangChen.Instance.SetDetailInfo(false,dcID);	
		}
		
	}
	/// <summary>
	// cultrature panel.
	/// </summary>
	public void ActiveCultureMonument(){
		if(!isClick){
			ActiveMsgBox();FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");return ;
		}
		GameObject go= NewObj(m_Panels[7].gameObject);
		ActivePanel(go);
	}
	/// <summary>
	// references to the panel.
	/// </summary>
	public void ActiveZhenBaoGePanel(){
		if(!isClick){
			ActiveMsgBox();FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");return ;
		}
		GameObject go= NewObj(m_Panels[8].gameObject);
		ActivePanel(go);
	}
	
	/// <summary>
	// goddess panel
	/// </summary>
	public void ActiveWangFuNeiYuanPanel(){
		if(!isClick){
			ActiveMsgBox();FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");return ;
		}
		GameObject go= NewObj(m_Panels[9].gameObject);
		ActivePanel(go);
		DestoryMainManagerPanel();
	}
	
	/// <summary>
	// have panel.
	/// </summary>
	public void ActiveLongFengDianPanel(){
		if(!isClick){
			ActiveMsgBox();FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");return ;
		}
		GameObject go= NewObj(m_Panels[10].gameObject);
		ActivePanel(go);
		DestoryMainManagerPanel();
	}

	/// <summary>
	// active world panel.
	/// </summary>
	public void ActiveZhengFuShiJie()
	{
		// This opener, ActiveYouLiPanel, ActiveWaiWuFu and ActiveLianMeng skip the isClick check.
		GameObject go= NewObj(m_Panels[12].gameObject);
		ActivePanel(go);
		DestoryMainManagerPanel();
	}
	
	/// <summary>
	// request data.
	/// </summary>
	public void AskLevelInfo(){
		if(!isClick){
			ActiveMsgBox();FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");return ;
		}
		// Clears the gate before the request so other openers are refused until isClick is set
		// again.
		isClick=false;
		ToServer.GetInstance().AskCityUnlockInfo();
	}

	/// <summary>
	// shen info.
	/// </summary>
	public void ShowShenJiTip(int id)
	{
		GameObject ShenJiPanel=NewObj(shenJiPanel.gameObject);
		ShenJiPanel.SetActive(true);
		ShenJiPanel.GetComponent<UITipShenJi>().SetInfo (id);
	}

	/// <summary>
	// assset panel.
	/// </summary>
	public void ActiveYouLiPanel(){
		GameObject go= NewObj(m_Panels[11].gameObject);
		ActivePanel(go);
		DestoryMainManagerPanel();
	}
	
	/// <summary>
	// other flutter panel.
	/// </summary>
	public void ActiveWaiWuFu(){
		GameObject go= NewObj(m_Panels[13].gameObject);
		ActivePanel(go);
	}
	
	/// <summary>
	// raise panel.
	/// </summary>
	public void ActiveYangXinDian(){
		if(!isClick){
			ActiveMsgBox();FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");return ;
		}
		GameObject go= NewObj(m_Panels[16].gameObject);
		ActivePanel(go);
		DestoryMainManagerPanel();
	}
	
	/// <summary>
	// current world info.
	/// </summary>
	public void AskShiJieInfo(){
		if(!isClick){
			ActiveMsgBox();FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");return ;
		}
		isClick=false;
		ToServer.GetInstance().AskDaChenData();
		ToServer.GetInstance().AskExtractShiJie();
	}
	
	/// <summary>
	// league panel.
	/// </summary>
	public void ActiveLianMeng()
	{
		if(FindObjectOfType<UIMainMenu_LianMeng>()==null){
			GameObject go= NewObj(m_Panels[14].gameObject);
			ActivePanel(go);
		}else{
			ActivePanel(FindObjectOfType<UIMainMenu_LianMeng>().gameObject);
		}
		DestoryMainManagerPanel();
	}
	
	/// <summary>
	// request date info.
	/// </summary>
	public void AskLmInfo(){
		if(!isClick){
			ActiveMsgBox();FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");return ;
		}
		isClick=false;
		ToServer.GetInstance().AskFindLMInfo(0);
	}
	
	/// <summary>
	// change panel.
	/// </summary>
	public void ActiveJiaoChang(){
		if(!isClick){
			ActiveMsgBox();FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");return ;
		}
		GameObject go= NewObj(m_Panels[15].gameObject);
		ActivePanel(go);
		DestoryMainManagerPanel();
	}

	/// <summary>
	// hand other.
	/// </summary>
	public void AskUnlockInfo(GameObject btn)
	{
		if(!isClick)
		{
			ActiveMsgBox();FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");return;
		}
		// Chooses the action by the sprite name on the button's tween target. A "_gray" name asks
		// the server for unlock information with a fixed id passed as a string, a "_light" or
		// plain name opens or requests the feature directly, and any name not listed does nothing.
		print(btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName);
		if(btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName=="btn_waiwufu")
		{
			ToServer.GetInstance().AskUnLockInfo(1,27.ToString(),isNextOpen);
		}
		else if(btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName=="icon_10_gray")
		{
			ToServer.GetInstance().AskUnLockInfo(1,10.ToString(),isNextOpen);
		}
		else if(btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName == "icon_10_light" ||
		        btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName =="icon_10")
		{
			// The gate was already checked above, so AskLmInfo passes its own check and clears
			// isClick.
			AskLmInfo();
		}else if(btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName == "icon_1_gray")
		{
			ToServer.GetInstance().AskUnLockInfo(1,9.ToString(),isNextOpen);
		}else if(btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName =="icon_1_light" ||
		         btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName =="icon_1")
		{
			ToServer.GetInstance().AskJCChuShiInfo();
		}else if(btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName =="icon_9_gray")
		{
			ToServer.GetInstance().AskUnLockInfo(1,12.ToString(),isNextOpen);
		}else if(btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName =="icon_9_light" ||
		         btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName =="icon_9")
		{
			AskShiJieInfo();
		}else if(btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName =="icon_12_gray")
		{
			ToServer.GetInstance().AskUnLockInfo(1,11.ToString(),isNextOpen);
		}else if(btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName =="icon_12_light" ||
		         btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName =="icon_12")
		{
			ActiveLinYanGe();
		}
	}
	
	/// <summary>
	// message box.
	/// </summary>
	public void ActiveMsgBox(){
		// Each call clones a new message box. Callers then find it through FindObjectOfType and
		// set its text.
		GameObject go= NewObj(m_msgBox.gameObject);
		go.SetActive(true);
	}

	/// <summary>
	// equitpment selection panel.
	/// </summary>
	public GameObject selectPropPanel;
	/// <summary>
	/// Clones the item selection panel and passes it the slot and the amount to use.
	/// </summary>
	public void ActiveSelectPanel(int ps,int consume)
	{
		GameObject go=NewObj(selectPropPanel.gameObject);
		go.SetActive(true);
		go.GetComponent<UiSelectItemPanel>().SetInfo(ps,consume);
	}

	/// <summary>
	// active normal poorven panel.
	/// </summary>
	public void ActiveJSFBPanel()
	{
		// This check comes before the isClick gate. With isNextOpen at its default of true, the
		// method always shows the not-yet-open message and returns.
		if(isNextOpen)
		{
			ActiveMsgBox();FindObjectOfType<UIMsgTipBox>().SetInfo("下版本开放");return;
		}
		if(!isClick){
			ActiveMsgBox();
			FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");
			return ;
		}
		ToServer.GetInstance().AskDaChenData();
		GameObject go= NewObj(m_Panels[17].gameObject);
		ActivePanel(go);
		DestoryMainManagerPanel();
	}
	
	/// <summary>
	// Add Item to grid who not reposition.
	/// </summary>
	/// <returns>The item2 grid.</returns>
	/// <param name="mTempLate">M temp late.</param>
	public GameObject AddItem2Grid(GameObject mTempLate, bool isReposition = true)
	{
		// The clone takes the template's world position and rotation and its parent. Reparenting
		// through transform.parent keeps that world position, and localScale is copied afterwards.
		GameObject go = Instantiate(mTempLate, mTempLate.transform.position, mTempLate.transform.rotation) as GameObject;
		go.transform.parent = mTempLate.transform.parent;
		go.transform.localScale = mTempLate.transform.localScale;
		go.SetActive(true);
		
		// Only a UIGrid parent is touched. repositionNow is set to the flag, so the default of
		// true makes the grid lay out its children again.
		if (mTempLate.transform.parent.GetComponent<UIGrid>()) {
			if(isReposition){
				mTempLate.transform.parent.GetComponent<UIGrid>().repositionNow=true;
			}else{
				
				mTempLate.transform.parent.GetComponent<UIGrid>().repositionNow=false;
			}
		}
		return go;
	}

	/// <summary>
	// clear Item to grid.
	/// </summary>
	/// <param name="mTempLate">M temp late.</param>
	public void ClearGirdItem(GameObject mTempLate)
	{
		// Destroys every sibling of the template and keeps the template itself. Unity's Destroy
		// takes effect at the end of the frame, so childCount and the indexes stay stable while
		// the loop runs.
		for(int i=0;i<mTempLate.transform.parent.childCount;i++){
			if(mTempLate!=mTempLate.transform.parent.GetChild(i).gameObject){
				Destroy(mTempLate.transform.parent.GetChild(i).gameObject);
			}	
		}
	}

	/// <summary>
	// close panel.
	/// </summary>
	/// <param name="btnx">Btnx.</param>
	public void ClosePanel(GameObject btnx){
		// Hides the button's direct parent, so the close button must be a direct child of the
		// panel root.
		btnx.transform.parent.gameObject.SetActive(false);
	}

	/// <summary>
	// requset network tili.
	/// </summary>
	public void AskMyTiLi(){
		if(!isClick){
			ActiveMsgBox();FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");return ;
		}
		// Clears the gate before the stamina request, in the same way as the other Ask methods.
		isClick=false;
		ToServer.GetInstance().AskTiLi();
	}

	/// <summary>
	// set photo.
	/// </summary>
	public string GetFeiZiHeadName(string name,int state)
	{
		
		// State 1 loads the image from local storage asynchronously. The shared m_uiSprite receives
		// its atlas only when LoadTexture finishes, and isGetData turns true at that point. Any
		// other state uses the built-in FEIZI_HEAD atlas right away.
		if(state==1)
		{
			messgae(name);	
		}
		else
		{
			m_uiSprite.atlas=FEIZI_HEAD;
			m_uiSprite.spriteName=name;
		}
		// Returns the name held right now. For state 1 this is still the previous sprite name,
		// because LoadTexture sets the new name only after its yield.
		return m_uiSprite.spriteName;
	}
	
	/// <summary>
	// url to local . 
	/// </summary>
	public void messgae(string str) {
		Debug.Log("huangdi     mess"+str);
		// With isPhoto set, the portrait detail view is told to refresh and isGetData is cleared,
		// so waiting code can see when the load completes.
		if(isPhoto)
		{
			isGetData=false;
			UIDetail_FeiZi.Instance.isUpadte=true;
		}
		StartCoroutine(LoadTexture(str));
	}

	IEnumerator LoadTexture(string name){
		// Reads the PNG named by the argument from the app's persistent data folder through a file
		// URL.
		string path="file://"+Application.persistentDataPath+"/"+name+".png";
		
		WWW www=new WWW(path);
		// The empty loop holds the current frame until the request reports isDone, so the yield
		// below resumes only after the data is ready.
		do {
		} while (!www.isDone);
		yield return www;
		// Adds the atlas and its transparent unlit material on first use. Later loads reuse both
		// and only swap the texture.
		if(m_uiAltas.GetComponent<UIAtlas>()==null)
		{
			Shader mShader=Shader.Find("Unlit/Transparent Colored");
			Material m=new Material(mShader);
			m_uiAltas.AddComponent<UIAtlas>();
			m_uiAltas.GetComponent<UIAtlas>().spriteMaterial=m;
		}
		Texture2D tex=www.texture;
		m_uiAltas.GetComponent<UIAtlas>().spriteMaterial.mainTexture=tex;
		UIAtlas.Sprite sprite=new UIAtlas.Sprite();
		sprite.name=tex.name;
		// Inner and outer are the same rectangle covering the whole texture. A 128 by 128 image
		// gives x 0, y 0, width 128, height 128, and all four borders come out as 0 because each
		// one is the difference of equal edges.
		sprite.outer=sprite.inner=new Rect(0,0,tex.width,tex.height);
		// The old sprite list is cleared, so the atlas always holds exactly one sprite, the most
		// recently loaded image.
		m_uiAltas.GetComponent<UIAtlas>().spriteList.Clear();
		UISpriteData addSprite = new UISpriteData();
		addSprite.name = sprite.name;
		addSprite.x = Mathf.RoundToInt(sprite.outer.xMin);				
		addSprite.y = Mathf.RoundToInt(sprite.outer.yMin);
		addSprite.width = Mathf.RoundToInt(sprite.outer.width);					
		addSprite.height = Mathf.RoundToInt(sprite.outer.height);
		addSprite.paddingLeft = Mathf.RoundToInt(sprite.paddingLeft * sprite.outer.width);	
		addSprite.paddingRight = Mathf.RoundToInt(sprite.paddingRight * sprite.outer.width);
		addSprite.paddingBottom = Mathf.RoundToInt(sprite.paddingBottom * sprite.outer.height);
		addSprite.paddingTop = Mathf.RoundToInt(sprite.paddingTop * sprite.outer.height);
		addSprite.borderLeft = Mathf.RoundToInt(sprite.inner.xMin - sprite.outer.xMin);
		addSprite.borderRight = Mathf.RoundToInt(sprite.outer.xMax - sprite.inner.xMax);
		addSprite.borderBottom = Mathf.RoundToInt(sprite.outer.yMax - sprite.inner.yMax);
		addSprite.borderTop = Mathf.RoundToInt(sprite.inner.yMin - sprite.outer.yMin);
		m_uiAltas.GetComponent< UIAtlas>().spriteList.Add(addSprite);
		print("huangdi  aaa  "+m_uiAltas.GetComponent<UIAtlas>().spriteList.Count);
		// Points the shared sprite holder at the rebuilt atlas and its single sprite, then marks
		// the data as ready through isGetData.
		m_uiSprite.atlas=m_uiAltas.GetComponent<UIAtlas>();
		m_uiSprite.spriteName=tex.name;
		isGetData=true;
	}
	
	
	/// <summary>
	/// Builds the same one-sprite atlas as LoadTexture, but from the test texture field and without
	/// setting isGetData.
	/// </summary>
	public void SetTest(){
		if(m_uiAltas.GetComponent<UIAtlas>()==null)
		{
			Shader mShader=Shader.Find("Unlit/Transparent Colored");
			Material m=new Material(mShader);
			m_uiAltas.AddComponent<UIAtlas>();
			m_uiAltas.GetComponent<UIAtlas>().spriteMaterial=m;
		}
		m_uiAltas.GetComponent<UIAtlas>().spriteMaterial.mainTexture=test;
		UIAtlas.Sprite sprite=new UIAtlas.Sprite();
		sprite.name=test.name;
		sprite.outer=sprite.inner=new Rect(0,0,test.width,test.height);
		m_uiAltas.GetComponent<UIAtlas>().spriteList.Clear();
		UISpriteData addSprite = new UISpriteData();
		addSprite.name = sprite.name;
		addSprite.x = Mathf.RoundToInt(sprite.outer.xMin);				
		addSprite.y = Mathf.RoundToInt(sprite.outer.yMin);
		addSprite.width = Mathf.RoundToInt(sprite.outer.width);					
		addSprite.height = Mathf.RoundToInt(sprite.outer.height);					
		addSprite.paddingLeft = Mathf.RoundToInt(sprite.paddingLeft * sprite.outer.width);	
		addSprite.paddingRight = Mathf.RoundToInt(sprite.paddingRight * sprite.outer.width);	
		addSprite.paddingBottom = Mathf.RoundToInt(sprite.paddingBottom * sprite.outer.height);
		addSprite.paddingTop = Mathf.RoundToInt(sprite.paddingTop * sprite.outer.height);		
		addSprite.borderLeft = Mathf.RoundToInt(sprite.inner.xMin - sprite.outer.xMin);		
		addSprite.borderRight = Mathf.RoundToInt(sprite.outer.xMax - sprite.inner.xMax);
		addSprite.borderBottom = Mathf.RoundToInt(sprite.outer.yMax - sprite.inner.yMax);		
		addSprite.borderTop = Mathf.RoundToInt(sprite.inner.yMin - sprite.outer.yMin);
		m_uiAltas.GetComponent< UIAtlas>().spriteList.Add(addSprite);
		
		m_uiSprite.atlas=m_uiAltas.GetComponent<UIAtlas>();
		m_uiSprite.spriteName=test.name;
	}
}
