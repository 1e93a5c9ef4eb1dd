/*
 * Drives the panel for hosting the player's own banquet. The hosting steps run in order:
 * ShowChoosePanel sets the gold costs, ShowConditionPanel picks the type from the button name,
 * ShowSelectFeizi checks gold and prop counts, and ShowTipPanel sends the request with the chosen
 * feizi. Two seconds later, Update asks the server for the player's own banquet. hasYanHui, time,
 * mInfo and the popup fields type, objID and propID are public and set from outside. While
 * hasYanHui holds, Update counts time down and at zero asks UIHG_THD_YanHui to request the banquet
 * again. OnActivePanel picks the running-banquet view or the hosting steps from hasYanHui.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 我的宴会
/// </summary>
public class UIHG_THD_YH_MyYanHui :UIGamePanelBase
{
	#region 界面对象声明
	public static UIHG_THD_YH_MyYanHui Instance ;
	public static GameObject myYhPanel;
	
	public GameObject choosePanel;
	public UILabel gold_1;
	public UILabel gold_2;
	
	public GameObject conditionPanel;
	
	public GameObject chooseFeiZiPanel;
	
	public GameObject tipPanel;
	
	public GameObject yanhuiPanel;
	
	public UISprite yh_name;
	public UISprite yh_fz_head;
	public UILabel yh_fz_name;
	public UILabel yh_fz_shili;
	public UILabel yh_weizi;
	public UILabel lab_time;
	public UILabel yh_feisu;
	public UILabel yh_playerID;
	
	public GameObject feizi1;
	public GameObject feizi2;
	public GameObject feizi3;
	
	public GameObject yhTipPanel;
	public GameObject leaveTip ;
	public GameObject finishFlag ;
	public UILabel finishTip ;
	public UILabel fyCount ;
	public UILabel gainFs;
	public UILabel lab_type;

	public GameObject propPanel ;
	public UILabel lz_text ;
	public UILabel lz_name ;
	public UISprite lz_head ;
	public UILabel btn_lab1 ;
	public UILabel btn_lab2 ;

	/// <summary>
	/// type selects the gift popup in ActivePropPanel: 1 for a feizi, 2 for a huangzi, 0 for none;
	/// objID names the giver and propID the item.
	/// </summary>
	[HideInInspector]
	public int type;
	[HideInInspector]
	public int objID;
	[HideInInspector]
	public int propID;
	/// <summary>
	/// Atlases that ActivePropPanel assigns to lz_head according to type.
	/// </summary>
	public UIAtlas fz ;
	public UIAtlas hz ;
	#endregion

    /// <summary>
    /// Two-second delay after ShowTipPanel before the banquet info is requested.
    /// </summary>
    private bool isShow = false;
    private float showTime = 0;

    [HideInInspector]
    public bool hasYanHui = false;
    float cont = 0;
    [HideInInspector]
    public int time = 0;

    [HideInInspector]
    public YanHui mInfo;
    /// <summary>
    /// Type chosen in ShowConditionPanel (1 or 2) and read by the later steps.
    /// </summary>
    private int yh_type;
    private int yh_fzID;

    /** 宴会所需金钱 */
    private int gold1;
    private int gold2;

    void Start()
    {
        
    }

    private void Update()
    {
        if (isShow)
        {
            showTime += Time.deltaTime;
            if (showTime >= 2)
            {
                isShow = false;
                showTime = 0;
                ToServer.GetInstance().AskYanHuiInfo(GameMain.GetInstance().Me.m_playerId);
            }
        }

        // Countdown of the running banquet; cont carries fractional seconds and at most one second
        // is taken per frame.
        if (hasYanHui && time > 0)
        {
            cont += Time.deltaTime;
            if (cont >= 1)
            {
                cont--;
                time--;
            }
            // At zero the timer stops, the label hides and a fresh request is sent through the
            // parent panel.
            if (time <= 0)
            {
                hasYanHui = false;
                cont = 0;
                lab_time.gameObject.SetActive(false);
                UIHG_THD_YanHui.Instance.AskMyYanHui();
            }
            else
            {
                string h = string.Empty;
                string m = string.Empty;
                string s = string.Empty;
                // Splits the seconds the same way as the attend panel; e.g. time 3725 gives hours
                // 1, minutes 2 and seconds 5, and the label ends in ": 01:02:05" because the hour
                // prefix carries a space.
                int h1 = time / 3600;
                int m1 = time % 3600;
                int s1 = m1 % 60;
                int m2 = m1 / 60;
                if (h1 < 10)
                {
                    h = ": 0";
                }
                else
                {
                    h = ":";
                }
                if (m2 < 10)
                {
                    m = ":0";
                }
                else
                {
                    m = ":";
                }
                if (s1 < 10)
                {
                    s = ":0";
                }
                else
                {
                    s = ":";
                }
                string endHour = " 宴会结束倒计时 " + h + h1 + m + m2 + s + s1;
                lab_time.text = endHour;
            }
        }
    }
	#region 覆盖父类
	public override void Init ()
	{
		Instance = this;
		myYhPanel = gameObject;
		// mInfo starts as an empty YanHui, so later reads have an object before any data arrives.
		mInfo = new YanHui();
	}
	
	public override void OnActivePanel ()
	{
        if (hasYanHui)
        {
			ShowYanhui();
        }
        else
        {
			ShowChoosePanel();
        }
	}
	#endregion

	public void ShowChoosePanel()
	{
		choosePanel.SetActive(true);
		conditionPanel.SetActive(false);
		chooseFeiZiPanel.SetActive(false);
		tipPanel.SetActive(false);
		yanhuiPanel.SetActive(false);

		gold1 = 10;
		gold2 = 50;
		gold_1.text = "" + gold1;
		gold_2.text = "" + gold2;
	}

	public void ShowConditionPanel(GameObject btn)
	{
		choosePanel.SetActive(false);
		conditionPanel.SetActive(true);
		chooseFeiZiPanel.SetActive(false);
		tipPanel.SetActive(false);
		yanhuiPanel.SetActive(false);

		// Only a button named btn_yanhui1 picks type 1; any other name picks type 2.
		if(btn.name == "btn_yanhui1")
		{
			yh_type = 1;
		}
		else
		{
			yh_type = 2;
		}

		SetConditionInfo();
	}

	/// <summary>
	/// Type 1 needs at least 5 each of props 57 and 58 plus gold1, and type 2 needs props 59 and 60
	/// plus gold2. The feizi choice opens only when all of these hold.
	/// </summary>
	public void ShowSelectFeizi()
	{
		int num1 = 0;
		int num2 = 0;
		int gold = 0;
		if(yh_type == 1)
		{
			num1 = GameMain.GetInstance().Me.GetNumOfProp(57);
			num2 = GameMain.GetInstance().Me.GetNumOfProp(58);
			gold = gold1;
		}
		else
		{
			num1 = GameMain.GetInstance().Me.GetNumOfProp(59);
			num2 = GameMain.GetInstance().Me.GetNumOfProp(60);
			gold = gold2;
		}
		if(GameMain.GetInstance().Me.m_Gold >= gold && num1 >= 5 && num2 >= 5)
		{
			choosePanel.SetActive(false);
			conditionPanel.SetActive(false);
			chooseFeiZiPanel.SetActive(true);
			tipPanel.SetActive(false);
			yanhuiPanel.SetActive(false);
			SetFeiziInfo();
		}
		else
		{
			UIManager.Instance.ActiveMsgBox();
             Object.FindObjectOfType<UIMsgTipBox>().SetInfo("条件不足");
		}
	}

	/// <summary>
	/// btn.name holds the feizi id set by SetBtnFzInfo, and int.Parse throws if the name was never
	/// replaced. The request is sent at once and the tip shown without waiting, and isShow then
	/// triggers the follow-up request in Update.
	/// </summary>
	public void ShowTipPanel(GameObject btn)
	{
		ToServer.GetInstance().AskJuBanYanHui(int.Parse(btn.name),yh_type);
		isShow = true;
		choosePanel.SetActive(false);
		conditionPanel.SetActive(false);
		chooseFeiZiPanel.SetActive(false);
		tipPanel.SetActive(true);
		yanhuiPanel.SetActive(false);
		tipPanel.transform.Find("hua").Find("bianhao").GetComponent<UILabel>().text = "您的编号：" + GameMain.GetInstance().Me.m_playerId;
	}

	/// <summary>
	/// Shows lastFyCount and the lastFyJf gain in the tip panel, with the finish parts hidden.
	/// </summary>
	public void ShowLeaveTip()
	{
		yhTipPanel.SetActive(true);
		leaveTip.SetActive(true);
		finishTip.gameObject.SetActive(false);
		finishFlag.SetActive(false);
		fyCount.gameObject.SetActive(true);
		fyCount.text = "" + mInfo.lastFyCount;
		gainFs.text = "+" + mInfo.lastFyJf;
		lab_type.text = "宴会分数";
	}

	public void ShowFinishTip()
	{
		yhTipPanel.SetActive(true);
		leaveTip.SetActive(false);
		finishTip.gameObject.SetActive(true);
		finishFlag.SetActive(true);
		fyCount.gameObject.SetActive(false);

		// Type 1 uses 10 seats and type 2 uses 50; a is seats minus weizi, e.g. type 2 with weizi
		// 12 gives 38. The shown gain is lastFyJf plus curFyJf.
		int num = 10;
		int a = 0;//赴宴人数
		int b = 0;//活跃度
		int STD = 500;
		string yhType = "曲江";
		if(mInfo.type == 2)
		{
			STD = 5000;
			yhType = "烧尾";
			num = 50;
		}
		a = num - mInfo.weizi;
		b = mInfo.lastFyJf + mInfo.curFyJf - STD;

		gainFs.text = "+" + (mInfo.lastFyJf + mInfo.curFyJf);

		lab_type.text = "活跃值";
		finishTip.text = yhType + "宴会圆满结束" + '\n' + '\n' +
			a + "位圣上前来赴宴，增加" + (mInfo.lastFyJf + mInfo.curFyJf) + "宴会分数";
	}

	/// <summary>
	/// Shows the running banquet, then overlays the finish tip when time is 0 or the leave tip when
	/// lastFyCount is non-zero; otherwise no tip shows.
	/// </summary>
	public void ShowYanhui()
	{
		yhTipPanel.SetActive(false);
		choosePanel.SetActive(false);
		conditionPanel.SetActive(false);
		chooseFeiZiPanel.SetActive(false);
		tipPanel.SetActive(false);
		yanhuiPanel.SetActive(true);
		propPanel.SetActive(false);

		SetYanHuiInfo();
		lab_time.gameObject.SetActive(true);
		if(time == 0)
		{
			lab_time.gameObject.SetActive(false);
			ShowFinishTip();
		}
		else if(mInfo.lastFyCount != 0)
		{
			ShowLeaveTip();
		}
	}

	/// <summary>
	/// Does nothing while type is 0; a positive type other than 1 or 2 opens the popup with only
	/// the item line updated.
	/// </summary>
	public void ActivePropPanel()
	{
		if(type > 0)
		{
			propPanel.SetActive(true);
			if(type == 1)
			{
				lz_head.atlas = fz;
				FeiZi info = GameMain.GetInstance().Me.GetMyFeiZi(objID);
				lz_head.spriteName = "" + info.headId;
				lz_name.text = info.name;
				lz_text.text = info.name + "深感皇上辛苦，献上些许礼品孝敬皇上！";
				btn_lab1.text = "爱妃辛苦了";
			}
			else if(type == 2)
			{
				lz_head.atlas = hz;
				HuangZi info = GameMain.GetInstance().Me.GetMyHuangZi(objID);
				// Huangzi head sprites are named sex_head_id, e.g. sex 1 and head 4 give 1_4.
				lz_head.spriteName = "" + info.sex + "_" + info.head_id;
				lz_name.text = info.name;
				lz_text.text = info.name + "深感皇上辛苦，献上些许礼品孝敬皇上！";
				btn_lab1.text = "皇儿辛苦了";
			}
			ItemInfo mInfo = GameData.GetInstance().GetItemInfo(propID);
			btn_lab2.text = "获得：" + mInfo.name;
		}
	}

	/// <summary>
	/// Only clears type and hides the popup; no request is sent here.
	/// </summary>
	public void AskGetProp()
	{
		type = 0;
		propPanel.SetActive(false);
	}

	public void SetYanHuiInfo()
	{
		// The host feizi is taken from the player's own list by mInfo.feiziID, and its fields are
		// read directly.
		FeiZi fz = GameMain.GetInstance().Me.GetMyFeiZi(mInfo.feiziID);
		if(mInfo.type == 1)
		{
			yh_name.spriteName = "txt_qujiangyan";
		}
		else
		{
			yh_name.spriteName = "txt_shaoweiyan";
		}
		yh_fz_head.spriteName = "" + fz.headId;
		yh_fz_name.text = "主持人：" + fz.name;
		yh_fz_shili.text = "势力：" + fz.power;

		int x = 0;
		if (mInfo.type == 1)
		{
			x = 10;
		}
		else
		{
			x = 50;
		}
		int z = x - mInfo.weizi;
		yh_weizi.text = "席    位：" + z + " / " + x;

		yh_playerID.text = "您的编号：" + mInfo.playerId ;
		yh_feisu.text = "本场宴会分数：" + (mInfo.lastFyJf + mInfo.curFyJf);
	}

	public void SetConditionInfo()
	{
		if(yh_type == 1)
		{
			ItemInfo info1 = GameData.GetInstance().GetItemInfo(57);
			ItemInfo info2 = GameData.GetInstance().GetItemInfo(58);
			conditionPanel.transform.Find("item1").GetComponent<UISprite>().spriteName = "" + info1.iconId;
			conditionPanel.transform.Find("item2").GetComponent<UISprite>().spriteName = "" + info2.iconId;
			conditionPanel.transform.Find("itemcount_1").GetComponent<UILabel>().text = "(" + GameMain.GetInstance().Me.GetNumOfProp(57) + "/5)";
			conditionPanel.transform.Find("itemcount_2").GetComponent<UILabel>().text = "(" + GameMain.GetInstance().Me.GetNumOfProp(58) + "/5)";
			conditionPanel.transform.Find("txt_yuanbao").GetComponent<UILabel>().text = "" + gold1;
		}
		else
		{
			ItemInfo info1 = GameData.GetInstance().GetItemInfo(59);
			ItemInfo info2 = GameData.GetInstance().GetItemInfo(60);
			conditionPanel.transform.Find("item1").GetComponent<UISprite>().spriteName = "" + info1.iconId;
			conditionPanel.transform.Find("item2").GetComponent<UISprite>().spriteName = "" + info2.iconId;
			conditionPanel.transform.Find("itemcount_1").GetComponent<UILabel>().text = "(" + GameMain.GetInstance().Me.GetNumOfProp(59) + "/5)";
			conditionPanel.transform.Find("itemcount_2").GetComponent<UILabel>().text = "(" + GameMain.GetInstance().Me.GetNumOfProp(60) + "/5)";
			conditionPanel.transform.Find("txt_yuanbao").GetComponent<UILabel>().text = "" + gold2;
		}
	}

	/// <summary>
	/// Shows up to three random feizi, capped by how many the player has. With two, the outer
	/// buttons are used and the middle one hidden; with one, only the middle button is used; with
	/// none, no button is touched and each keeps its last state.
	/// </summary>
	public void SetFeiziInfo()
	{
		int num = 3;
		if(GameMain.GetInstance().Me.m_feiziList.Count < 3)
		{
			num = GameMain.GetInstance().Me.m_feiziList.Count;
		}
		ArrayList array = GameMain.GetInstance().Me.GetFeiZiForRandom(num);
		if(num == 3)
		{
			FeiZi fz1 = GameMain.GetInstance().Me.GetMyFeiZi((int)array[0]);
			FeiZi fz2 = GameMain.GetInstance().Me.GetMyFeiZi((int)array[1]);
			FeiZi fz3 = GameMain.GetInstance().Me.GetMyFeiZi((int)array[2]);
			SetBtnFzInfo(feizi1,fz1);
			SetBtnFzInfo(feizi2,fz2);
			SetBtnFzInfo(feizi3,fz3);
		}
		else if(num == 2)
		{
			FeiZi fz1 = GameMain.GetInstance().Me.GetMyFeiZi((int)array[0]);
			FeiZi fz2 = GameMain.GetInstance().Me.GetMyFeiZi((int)array[1]);
			SetBtnFzInfo(feizi1,fz1);
			feizi2.SetActive(false);
			SetBtnFzInfo(feizi3,fz2);
		}
		else if(num == 1)
		{
			FeiZi fz1 = GameMain.GetInstance().Me.GetMyFeiZi((int)array[0]);
			SetBtnFzInfo(feizi2,fz1);
			feizi1.SetActive(false);
			feizi3.SetActive(false);
		}
	}

	/// <summary>
	/// A null feizi hides its button; otherwise the button name becomes the feizi id for
	/// ShowTipPanel to parse.
	/// </summary>
	public void SetBtnFzInfo(GameObject btn,FeiZi mFZ)
	{
		if(mFZ != null)
		{
			btn.SetActive(true);
			btn.name = "" + mFZ.id;
			btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName = "" +mFZ.headId +"-2";
			btn.transform.Find("shili").GetComponent<UILabel>().text = "势力:" + mFZ.power;
		}
		else
		{
			btn.SetActive(false);
		}
	}

	/// <summary>
	/// Hides the parent's mdyhPanel; the btn argument is not used.
	/// </summary>
	public void ClosePanel(GameObject btn)
	{
		UIHG_THD_YanHui.Instance.mdyhPanel.gameObject.SetActive(false);
	}
}
