/*
 * Runs the prayer screen, where the player draws a fortune stick of one of three kinds. Update
 * polls every frame: it shows the remaining count for the chosen kind, runs a five-tick countdown
 * before the stick appears, and runs a cooldown from recoverTime while the tip view is up. Counts,
 * cooldown state, m_qwId and itemInfo are public fields that other code fills after server
 * requests such as AskChouQianCount and AskChouQian. A draw goes AskChouQian, then ShowQianTong,
 * then ShowQian when the countdown ends, then ShowQianwenPanel, then CloseQianWenPanel.
 */
using UnityEngine;

public class UIMainMenu_QiFu : UIGamePanelBase {
	public static UIMainMenu_QiFu Instance;
	public static GameObject qifuPanel;
	//主窗口方法
	public override void Init() {
		Instance = this;
		qifuPanel = this.gameObject;
	}
	public GameObject TipPanel;
	public GameObject chouqianPanel;
	
	public GameObject qian;
	public GameObject qianTong;
	public GameObject btn_qifu;
	
	public GameObject bg_shuliang;
	public GameObject dizuo;
	public GameObject QianWenPanel;
	public UISprite qw_type;
	public UISprite qw_level;
	public UILabel qw_context;
	public UILabel qw_reward;
	[HideInInspector]
	public string itemInfo;
	
	[HideInInspector]
	public int m_qwId;
	[HideInInspector]
	public QianWen m_qw;
	
	/// <summary>
	/// isStart is true while the stick-drawing countdown runs; startTime counts it down in whole
	/// seconds.
	/// </summary>
	bool isStart = false;
	private float conDown;
	private int startTime = 5;
	[HideInInspector]
	public int type = 1;//1姻缘 2财运 3国运
	[HideInInspector]
	public int YYNum;
	[HideInInspector]
	public int CYNum;
	[HideInInspector]
	public int GYNum;
	
	[HideInInspector]
	public int recoverTime;
	[HideInInspector]
	public bool isWaiting = false;
	private float waitTime; 
	private int second;
	private int minute;
	public UILabel lab_time;
	
	public UILabel lab_num;
	public UILabel yuan_num;
	[HideInInspector]
	public bool isShowTip = false;
	
	void Start () {
	
	}
	
	/// <summary>
	/// Called every frame, so the count label is refreshed even when no server reply has come in.
	/// </summary>
	void Update()
	{
		ChangeQiFuType();
		
		// conDown collects frame time, and each full second taken off it costs one startTime tick.
		// With startTime 5 the stick shows on the fifth tick, and the fields are reset for the
		// next draw.
		if (isStart)
		{
			conDown += Time.deltaTime;
			if (conDown > 1)
			{
				conDown--;
				startTime--;
			}
			if (startTime <= 0) 
			{
				isStart = false;
				startTime = 5;
				conDown = 0;
				ShowQian();
			}
		}
		// The cooldown and the tip view only advance while the drawing view is hidden, and not
		// during a countdown.
		if (!chouqianPanel.activeSelf)
		{
			if (isShowTip&&isWaiting&&!isStart)
			{
				waitTime += Time.deltaTime;
				if (waitTime > 1)
				{
					waitTime--;
					// Same per-second pattern as the countdown above; at zero the cooldown label
					// is hidden and isWaiting clears, which lets AskChouQian send a request again.
					recoverTime--;
				}
				if (recoverTime <= 0)
				{
					isWaiting = false;
					waitTime = 0;
					lab_time.gameObject.SetActive(false);
				}
				else 
				{
					UpdateTime();
				}
			}
			// Re-applied every frame while isShowTip holds, so the tip view stays open and the
			// drawing view stays closed.
			if (isShowTip&&!isStart)
			{
				ShowTipPanel();
			}
		}
		
	}
	/// <summary>
	/// Always asks for the type 1 count on open, whatever type is currently selected.
	/// </summary>
	public override void OnActivePanel()
	{
		TipPanel.SetActive(false);
		chouqianPanel.SetActive(false);
		ToServer.GetInstance().AskChouQianCount(1);
	}
	
	/// <summary>
	/// Picks which of the three counters the yuan_num label shows; a type outside 1 to 3 leaves the
	/// label unchanged.
	/// </summary>
	public void ChangeQiFuType()
	{
		if (type==1)//姻缘
		{
			yuan_num.text = ""+YYNum;
		}
		else if(type==2)//财运
		{
			yuan_num.text = ""+CYNum;
		}
		else if(type==3)//国运
		{
			yuan_num.text = ""+GYNum;
		}
	}
	
	/// <summary>
	/// The clicked button's name picks the type. An unknown name keeps the current type but still
	/// asks the server for its count.
	/// </summary>
	public void ChooseType(GameObject btn)
	{
		
		if(btn.name=="btn_yinyuan")
		{
			type=1;
		}
		else if(btn.name=="btn_caiyun")
		{
			type=2;
		}
		else if(btn.name=="btn_guoyun")
		{
			type=3;
		}
		
		
		
		ToServer.GetInstance().AskChouQianCount(type);//求剩余次数
	}
	
	public void ShowTipPanel()
	{
		chouqianPanel.SetActive(false);
		TipPanel.SetActive(true);
		
		if (type == 1)
		{
			lab_num.text = ""+YYNum+"次";
		}
		if (type == 2)
		{
			lab_num.text = ""+CYNum+"次";
		}
		if (type == 3)
		{
			lab_num.text = ""+GYNum+"次";
		}
		ChangeQiFuType();
	}
	
	/// <summary>
	/// Hides the count and prayer controls, shows the stick holder with no stick yet, and starts
	/// the countdown that Update finishes with ShowQian.
	/// </summary>
	public void ShowQianTong()
	{
		bg_shuliang.gameObject.SetActive(false);
		yuan_num.gameObject.SetActive(false);
		btn_qifu.SetActive(false);
		chouqianPanel.SetActive(true);
		TipPanel.SetActive(false);
		qian.SetActive(false);
		QianWenPanel.SetActive(false);
		dizuo.SetActive(true);
		qianTong.SetActive(true);
		isStart = true;
	}
	
	/// <summary>
	/// Looks up the drawn entry by m_qwId and sets the stick button's sprites from its level 1 to
	/// 4; any other level keeps the sprites already set.
	/// </summary>
	public void ShowQian()
	{
		qian.SetActive(true);
		QianWen m_qw = GameData.GetInstance().GetQianWenData(m_qwId);
		if (m_qw.level == 1)
		{
			qian.GetComponent<UIButton>().normalSprite = "shangshangqian";
			qian.GetComponent<UIButton>().pressedSprite = "shangshangqian_light";
		}
		else if (m_qw.level == 2)
		{
			qian.GetComponent<UIButton>().normalSprite = "shangqian";
			qian.GetComponent<UIButton>().pressedSprite = "shangqian_light";
		}
		else if (m_qw.level == 3)
		{
			qian.GetComponent<UIButton>().normalSprite = "xiaqian";
			qian.GetComponent<UIButton>().pressedSprite = "xiaqian_light";
		}
		else if (m_qw.level == 4)
		{
			qian.GetComponent<UIButton>().normalSprite = "xiaxiaqian";
			qian.GetComponent<UIButton>().pressedSprite = "xiaxiaqian_light";
		}
	}
	
	/// <summary>
	/// Fills the result view from the m_qwId entry: type and level choose sprites, and the text
	/// comes from the entry.
	/// </summary>
	public void ShowQianwenPanel()
	{
		dizuo.SetActive(false);
		qianTong.SetActive(false);
		qian.SetActive(false);
		QianWenPanel.SetActive(true);
		QianWen m_qw = GameData.GetInstance().GetQianWenData(m_qwId);
		if (m_qw.type == 1)
		{
			qw_type.spriteName = "yinyuanqian";
		}
		else if (m_qw.type == 2)
		{
			qw_type.spriteName = "caiyunqian";
		}
		else if (m_qw.type == 3)
		{
			qw_type.spriteName = "guoyunqian";
		}
		if (m_qw.level == 1)
		{
			qw_level.spriteName = "shangshangqian_txt";
		}
		else if (m_qw.level == 2)
		{
			qw_level.spriteName = "shangqian_txt";
		}
		else if (m_qw.level == 3)
		{
			qw_level.spriteName = "xiaqian_txt";
		}
		else if (m_qw.level == 4)
		{
			qw_level.spriteName = "xiaxiaqian_txt";
		}
		qw_context.text = m_qw.qianwen;
		qw_reward.text = "";
		// itemInfo holds "itemId,count"; "0,0" means no reward, so the reward label stays empty.
		// For example "12,3" shows the name of item 12 followed by "  +3".
		if (!"0,0".Equals(itemInfo))
		{
			string[] itemAndNum = itemInfo.Split(',');
			ItemInfo m_item = GameData.GetInstance().GetItemInfo((int.Parse(itemAndNum[0])));
			qw_reward.text = m_item.name + "  +" + itemAndNum[1];
		}
	}
	
	/// <summary>
	/// Turns recoverTime into a label with the hours fixed at 00. For example 125 gives minute 2
	/// and second 5, and each gets a leading zero, so the label reads 00:02:05.
	/// </summary>
	public void UpdateTime() {
        string strSe = "";
        string resTime = "";
        string strMi = "";
        second = recoverTime % 60;
        minute = recoverTime / 60;
        if (minute < 10)
        {
            strMi = ":0";
        }
        else
        {
            strMi = ":";
        }
        if (second < 10)
        {
            strSe = ":0";
        }
        else
        {
            strSe = ":";
        }
        resTime = "(冷却时间: 00" + strMi + minute + strSe + second+")";
        lab_time.text = resTime;
    }
	
	/// <summary>
	/// Closes the open message box, then asks the server to use an accelerate item; the arguments
	/// 33 and 0 are passed as given.
	/// </summary>
	public void AskUsePropAcc(GameObject btn)
	{
		GameObject.Destroy(GameObject.FindObjectOfType<UIMsgTipBox>().gameObject);
		ToServer.GetInstance().AskAccelerate(33,0);
	}
	
	/// <summary>
	/// Types are gated in order: type 2 needs the type 1 count at zero, and any type other than 1
	/// or 2 follows the type 3 rules, which need the type 2 count at zero. A request goes out only
	/// when no cooldown runs and the chosen count is above zero.
	/// </summary>
	public void AskChouQian()
	{
		if (type == 1)
		{
			if (!isWaiting&&YYNum>0)
			{
				ToServer.GetInstance().AskChouQian(type);
			}
			else if (isWaiting)
			{
				// During a cooldown the box shows prop 47 and how many the player owns, and its
				// confirm button is rewired to AskUsePropAcc.
				UIManager.Instance.ActiveMsgBox();
				GameObject.FindObjectOfType<UIMsgTipBox>().SetPropInfo(47, GameMain.GetInstance().Me.GetNumOfProp(47));
				UIEventListener.Get(GameObject.FindObjectOfType<UIMsgTipBox>().btn_sure).onClick = AskUsePropAcc;
			}
			else 
			{
				UIManager.Instance.ActiveMsgBox();
				GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("祈福次数已用完");
			}
		}
		else if (type == 2)
		{
			if (!isWaiting&&YYNum==0&&CYNum>0)
			{
				ToServer.GetInstance().AskChouQian(type);
			}
			else if (YYNum!=0)
			{
				UIManager.Instance.ActiveMsgBox();
				GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("姻缘祈福次数未用完");
			}
			else if (CYNum==0)
			{
				UIManager.Instance.ActiveMsgBox();
				GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("祈福次数已用完");
			}
			else if (isWaiting)
			{
				UIManager.Instance.ActiveMsgBox();
				GameObject.FindObjectOfType<UIMsgTipBox>().SetPropInfo(47, GameMain.GetInstance().Me.GetNumOfProp(47));
				UIEventListener.Get(GameObject.FindObjectOfType<UIMsgTipBox>().btn_sure).onClick = AskUsePropAcc;
			}
		}
		else 
		{
			if (!isWaiting&&CYNum==0&&GYNum>0)
			{
				ToServer.GetInstance().AskChouQian(type);
			}
			else if (CYNum!=0)
			{
				UIManager.Instance.ActiveMsgBox();
				GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("财运祈福次数未用完");
			}
			else if (GYNum==0)
			{
				UIManager.Instance.ActiveMsgBox();
				GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("祈福次数已用完");
			}
			else if (isWaiting)
			{
				UIManager.Instance.ActiveMsgBox();
				GameObject.FindObjectOfType<UIMsgTipBox>().SetPropInfo(47, GameMain.GetInstance().Me.GetNumOfProp(47));
				UIEventListener.Get(GameObject.FindObjectOfType<UIMsgTipBox>().btn_sure).onClick = AskUsePropAcc;
			}
		}
		
	}
	
	
	/// <summary>
	/// Brings back the count and prayer controls and hides the drawing view, ready for the next
	/// draw.
	/// </summary>
	public void CloseQianWenPanel()
	{
		bg_shuliang.gameObject.SetActive(true);
		yuan_num.gameObject.SetActive(true);
		btn_qifu.SetActive(true);
		chouqianPanel.SetActive(false);
	}
}
