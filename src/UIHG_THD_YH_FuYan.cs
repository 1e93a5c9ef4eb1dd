/*
 * Drives the panel for attending another player's banquet: looking one up by the number typed in
 * m_input, travelling to it, showing it, and picking gift items afterwards. Requests go out only
 * through ToServer, and mInfo, yhTime, isFuYan and gainNum are public fields that are only read
 * here, so they must be set from outside before the methods that use them run. Update runs three
 * timers off Time.deltaTime: a 2-second delay started by ShowFinishPanel, a 2-second travel delay
 * started by AskQianWangChaKan that ends in EnterYanHui and sets isWaiting, and the yhTime
 * countdown, which runs only once isWaiting is true. Item choices are held in item1_ID and
 * item2_ID, where 0 marks an empty slot.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 主界面的宴会
/// </summary>
public class UIHG_THD_YH_FuYan :UIGamePanelBase
{
	#region 界面对象声明
	/// <summary>
	/// Static handles set in Init so other panels can reach this one; they point at whichever
	/// instance ran Init last.
	/// </summary>
	public static UIHG_THD_YH_FuYan Instance ;
	public static GameObject fuyanPanel;
	public GameObject xuanzePanel;
	public GameObject fyPanel;
	
	public GameObject lab_tip;
	
	public GameObject wanchengPanel;
	public UILabel curYhFenshu;
	public UILabel yh_junzhu ;
	public UILabel yh_feizi ;
	public UILabel yh_jzID ;
	public UILabel yh_time;
	public UILabel yh_xw ;
	public UISprite yh_bg;
	public UISprite yh_name;
	public GameObject btn_fy;
	public GameObject fy_flag;
	public GameObject finishMask;
	public GameObject finishTip;
	
	public GameObject choosePanel;
	public UILabel cur_gold ;
	public UILabel cur_money ;
	
	public UILabel yqhCount;
	
	public GameObject box;
	
	public UIInput m_input;
	public GameObject[] m_item;
	
	//未赴宴
	public GameObject yh_lab_jz ;
	public GameObject yh_lab_fz ;
	public GameObject yh_lab_wz ;
	public GameObject yh_lab_jf ;
	public UILabel yh_master ;
	public UILabel yh_fz ;
	public UILabel yh_xiwei ;
	public UILabel yh_jifen ;
	public GameObject btn_qw ;
	
	public GameObject qianWangPanel;
	public UILabel loadingInfo;
	#endregion


    /// <summary>
    /// isShow, showTime and startTime form the delay started by ShowFinishPanel; startTime counts
    /// whole seconds down from 2.
    /// </summary>
    private bool isShow = false;
    private float showTime = 0;
    private int startTime = 2;

    private int item1_ID = 0;
    private int item2_ID = 0;

    /// <summary>
    /// Seconds left on the travel delay; cont carries the fractional part between frames.
    /// </summary>
    private int loadTime = 0;
    float cont = 0;

    [HideInInspector]
    public YanHui mInfo;
	/// <summary>
	/// 宴会倒计时
	/// </summary>
    [HideInInspector]
    public int yhTime = 0;
    /// <summary>
    /// Fractional-second accumulator for the yhTime countdown.
    /// </summary>
    float cnt = 0;

    [HideInInspector]
    public bool isFuYan = false;
    [HideInInspector]
    public int gainNum = 0;

    /// <summary>
    /// Gate for the yhTime countdown, set only when the travel delay finishes, so the timer never
    /// runs before EnterYanHui has shown the banquet.
    /// </summary>
    bool isWaiting = false;

    void Start()
    {
    }

    private void Update()
    {
        if (isShow)
        {
            // At most one second is consumed per frame and the remainder is carried over, so a
            // long frame is caught up over the following frames.
            showTime += Time.deltaTime;
            if (showTime > 1f)
            {
                showTime--;
                startTime--;
            }
            // After two ticks the delay resets its own fields so ShowFinishPanel can start it
            // again, then redraws the banquet view.
            if (startTime <= 0)
            {
                isShow = false;
                startTime = 2;
                showTime = 0;
                EnterYanHui();
            }
        }

        if (loadTime > 0)
        {
            cont += Time.deltaTime;
            if (cont >= 1)
            {
                cont--;
                loadTime--;
            }
            if (loadTime <= 0)
            {
                cont = 0;
                EnterYanHui();
                isWaiting = true;
            }
        }

        if (yhTime > 0 && isWaiting)
        {
            cnt += Time.deltaTime;
            if (cnt >= 1)
            {
                cnt--;
                yhTime--;
            }
            if (yhTime <= 0)
            {
                cont = 0;
            }
			if(yhTime > 0)
			{
			    string h = string.Empty;
                string m = string.Empty;
                string s = string.Empty;
                // Splits the seconds into hours, minutes and seconds, each with a leading zero
                // under 10; e.g. yhTime 3725 gives h1 1, m1 125, m2 2, s1 5 and the text 01:02:05.
                // Hours of 100 or more print all their digits.
                int h1 = yhTime / 3600;
				int m1 = yhTime % 3600;
                int s1 = m1 % 60;
                int m2 = m1 / 60;
                if (h1 < 10)
                {
                    h = "0";
                }
                else
                {
                    h = string.Empty;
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
                string endHour = h + h1 + m + m2 + s + s1;
                yh_time.text = "宴会结束倒计时：" +"[00FF01]"+ endHour;
			}
        }
    }

	#region 覆盖父类
	public override void Init ()
	{
		Instance = this;
		fuyanPanel = gameObject;
	}
	
	public override void OnActivePanel ()
	{
		ShowXuanZePanel();
	}
	#endregion

	public void ShowXuanZePanel()
	{
		qianWangPanel.SetActive(false);
		fyPanel.SetActive(false);
		wanchengPanel.SetActive(false);
		// yqhNum is read from UIHG_TaiHeDian.Instance, which must already be set when this panel
		// opens.
		yqhCount.text = "" + UIHG_TaiHeDian.Instance.yqhNum;
		xuanzePanel.SetActive(true);
		
		box.SetActive(false);
		
		// Clears the lookup number and hides every result field and the go button until
		// SetChaXunResult fills them.
		m_input.GetComponent<UIInput>().value = string.Empty;
		yh_lab_jz.SetActive(false);
		yh_lab_fz.SetActive(false);
		yh_lab_wz.SetActive(false);
		yh_lab_jf.SetActive(false);

		yh_master.gameObject.SetActive(false);
		yh_fz.gameObject.SetActive(false);
		yh_xiwei.gameObject.SetActive(false);
		yh_jifen.gameObject.SetActive(false);
		btn_qw.SetActive(false);
	}

	/// <summary>
	/// Fills the lookup result from mInfo, which must already hold the looked-up banquet.
	/// </summary>
	public void SetChaXunResult()
	{
		// 君主/妃子/席位数/你的宴会分数
		yh_master.text = "" + mInfo.name;
		yh_fz.text = "" + mInfo.feiziName;
		// Capacity is 10 for type 1 and 50 for any other type; the shown count is capacity minus
		// mInfo.weizi, so type 2 with weizi 12 reads 38/50.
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
		yh_xiwei.text = "" + z + '/' + x;
		yh_jifen.text = "" + (mInfo.lastFyJf + mInfo.curFyJf);

		yh_lab_jz.SetActive(true);
		yh_lab_fz.SetActive(true);
		yh_lab_wz.SetActive(true);
		yh_lab_jf.SetActive(true);
		
		yh_master.gameObject.SetActive(true);
		yh_fz.gameObject.SetActive(true);
		yh_xiwei.gameObject.SetActive(true);
		yh_jifen.gameObject.SetActive(true);
		btn_qw.SetActive(true);
	}

	public void AskQianWangChaKan()
	{
		// Travel is refused with a message box when the countdown is already at zero or weizi is
		// 0; the box is found with FindObjectOfType after ActiveMsgBox activates it.
		if(yhTime <= 0)
		{
			UIManager.Instance.ActiveMsgBox();
             Object.FindObjectOfType<UIMsgTipBox>().SetInfo("该宴会已结束");
			return;
		}
		if(mInfo.weizi == 0)
		{
			UIManager.Instance.ActiveMsgBox();
             Object.FindObjectOfType<UIMsgTipBox>().SetInfo("该宴会人员已满");
			return;
		}
		
		xuanzePanel.SetActive(false);
		qianWangPanel.SetActive(true);
		loadingInfo.text = "前往" +mInfo.name + "宴会中...";
		// Starts the 2-second travel delay that Update turns into EnterYanHui.
		loadTime = 2;
	}

	/// <summary>
	/// The second argument to AskFuYan tells the request paths apart: 2 here, 3 in AskMoneyFuYan,
	/// and 1 with player 0 in AskUseItemFuYan.
	/// </summary>
	public void AskGoldFuYan()
	{
		choosePanel.SetActive(false);
		ToServer.GetInstance().AskFuYan(mInfo.playerId,2);
	}

	public void AskMoneyFuYan()
	{
		choosePanel.SetActive(false);
		ToServer.GetInstance().AskFuYan(mInfo.playerId,3);
	}

	public void ShowFuYanPanel()
	{
		fyPanel.SetActive(true);
		wanchengPanel.SetActive(false);
		xuanzePanel.SetActive(false);
	}

	/// <summary>
	/// Builds the banquet view from mInfo and hides every other sub-panel, including the finish
	/// overlay.
	/// </summary>
	public void EnterYanHui()
	{
		qianWangPanel.SetActive(false);
		fyPanel.SetActive(false);
		wanchengPanel.SetActive(true);
		xuanzePanel.SetActive(false);
		choosePanel.SetActive(false);
		finishMask.SetActive(false);
		finishTip.SetActive(false);
		if(mInfo.type == 1)
		{
			yh_name.spriteName = "txt_qujiangyan";
		}
		else
		{
			yh_name.spriteName = "txt_shaoweiyan";
		}
		// The background sprite name is built from the type number, e.g. type 2 gives goPartyBg2.
		yh_bg.spriteName = "goPartyBg" + mInfo.type;

		yh_feizi.text = "妃子：" + "[00FF01]" + mInfo.feiziName;
		yh_junzhu.text = "君主：" + "[00FF01]" + mInfo.name;
		yh_jzID.text = "君主编号：" +"[00FF01]"+ mInfo.playerId;
		
		curYhFenshu.text = "本场宴会分数：" + (mInfo.lastFyJf +mInfo.curFyJf);
		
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
		yh_xw.text = "" + z + "/" + x;

		// isFuYan swaps the attend button for the attended flag.
		if(isFuYan)
		{
			btn_fy.SetActive(false);
			fy_flag.SetActive(true);
		}
		else
		{
			btn_fy.SetActive(true);
			fy_flag.SetActive(false);
		}
	}

	/// <summary>
	/// Opens the payment choice, showing current m_Gold and m_money, from which AskGoldFuYan or
	/// AskMoneyFuYan is picked.
	/// </summary>
	public void ChooseFuYan()
	{
		choosePanel.SetActive(true);
		cur_gold.text = "" + GameMain.GetInstance().Me.m_Gold;
		cur_money.text = "" + GameMain.GetInstance().Me.m_nationalPower.m_money;
	}

	/// <summary>
	/// Shows the banquet view with the finish overlay and starts the 2-second delay in Update,
	/// after which EnterYanHui redraws the view and hides the overlay again.
	/// </summary>
	public void ShowFinishPanel()
	{
		isShow = true;
		fyPanel.SetActive(false);
		wanchengPanel.SetActive(true);
		finishMask.SetActive(true);
		finishTip.SetActive(true);
		choosePanel.SetActive(false);
		xuanzePanel.SetActive(false);
	}

	public void ShowBox()
	{
		box.SetActive(true);
		// The text label is found by the child path txt_tip under box, so renaming that child
		// breaks this line.
		box.transform.Find("txt_tip").GetComponent<UILabel>().text = "是否消耗邀请函进行随机赴宴（邀请函：" + UIHG_TaiHeDian.Instance.yqhNum + "）";
	}

	public void AskPlayerYanHuiInfo()
	{
		// int.Parse throws on an empty or non-numeric entry, so a request is sent only for a whole
		// number.
		ToServer.GetInstance().AskYanHuiInfo(int.Parse(m_input.GetComponent<UIInput>().value));
	}

	/// <summary>
	/// Prepares the gift screen: gainNum 1 offers one preselected item, and any other value offers
	/// three and needs two picked. Selections are cleared before SetItemInfo fills the slots.
	/// </summary>
	public void SetInfo()
	{
		fyPanel.transform.Find("bg1").Find("touxiang").GetComponent<UISprite>().spriteName = "" + mInfo.feiziHeadID;
		fyPanel.transform.Find("bg1").Find("name").GetComponent<UILabel>().text = "" + mInfo.feiziName;
		if(gainNum == 1)
		{
			lab_tip.SetActive(false);
			fyPanel.transform.Find("bg1").Find("txt_msg").GetComponent<UILabel>().text = "君主" + mInfo.name 
						+ "为感谢圣上前来赴宴,特派臣妾在此谢过。" + "[00FF01]" + "此处有薄礼一份，还请笑纳。";
		}
		else
		{
			lab_tip.SetActive(true);
			fyPanel.transform.Find("bg1").Find("txt_msg").GetComponent<UILabel>().text = "君主" + mInfo.name 
						+ "为感谢圣上前来赴宴,特派臣妾在此谢过。" + "[00FF01]" + "此处有薄礼三份，还请选择两份。";
		}

		item1_ID = 0;
		item2_ID = 0;
		SetItemInfo();
	}

	public void SetItemInfo()
	{
		ArrayList array;
		if(gainNum == 1)
		{
			// Only the middle slot is shown and lit, and its item is preselected in item1_ID, so
			// AskLingQu can send without a click.
			array = ExtractItem(1);
			for(int i = 0; i < 3; i++)
			{
				m_item[i].SetActive(false);
			}
			ItemInfo IFO = GameData.GetInstance().GetItemInfo((int)array[0]);
			m_item[1].GetComponent<UISprite>().spriteName = "" + IFO.iconId;
			m_item[1].name = "" + IFO.id;
			m_item[1].SetActive(true);
			m_item[1].transform.Find("light").gameObject.SetActive(true);
			item1_ID = IFO.id;
		}
		else
		{
			array = ExtractItem(3);
			for(int i = 0; i < 3; i++)
			{
				ItemInfo IFO = GameData.GetInstance().GetItemInfo((int)array[i]);
				m_item[i].GetComponent<UISprite>().spriteName = "" + IFO.iconId;
				// Each slot's GameObject name holds its item id, which AddChooseItem parses back.
				m_item[i].name = "" + array[i];
				m_item[i].transform.Find("light").gameObject.SetActive(false);
				m_item[i].SetActive(true);
			}
		}
	}

	/// <summary>
	/// Draws num distinct values at random from the fixed pool, retrying on repeats; num must not
	/// exceed the pool size of 7 or the loop never ends, and 0 or less returns an empty list.
	/// </summary>
	public ArrayList ExtractItem(int num)
	{
		int[] arrayNum = new int[]{57,58,30,41,13,14,15};
		ArrayList arrayList = new ArrayList();
		while(num > 0)
		{
			bool tagTrue = true;
			int n = Random.Range(0,arrayNum.Length);
			for(int i = 0; i < arrayList.Count; i++)
			{
				if(arrayNum[n] == (int)arrayList[i])
				{
					tagTrue = false;
					break;
				}
			}
			if(tagTrue)
			{
				arrayList.Add(arrayNum[n]);
				num--;
			}
		}
		return arrayList;
	}

	/// <summary>
	/// Toggles a slot's light. Lighting a slot fills the first empty one of item1_ID and item2_ID,
	/// and unlighting clears whichever holds that id. With both filled, a third pick is refused
	/// with a message. No pool id is 0, so 0 can mark an empty slot without clashing.
	/// </summary>
	public void AddChooseItem(GameObject btn)
	{
		int num = int.Parse(btn.name);
		if(btn.transform.Find("light").gameObject.activeSelf)
		{
			btn.transform.Find("light").gameObject.SetActive(false);
			if(item1_ID == num)
			{
				item1_ID = 0;
			}
			if(item2_ID == num)
			{
				item2_ID = 0;
			}
		}
		else
		{
			if(item1_ID == 0 || item2_ID == 0)
			{
				btn.transform.Find("light").gameObject.SetActive(true);
				if(item1_ID == 0)
				{
					item1_ID = num;
				}
				else if(item2_ID == 0)
				{
					item2_ID = num;
				}
			}
			else
			{
				UIManager.Instance.ActiveMsgBox();
                Object.FindObjectOfType<UIMsgTipBox>().SetInfo("选择完毕，请领取");
			}
		}
	}

	/// <summary>
	/// Sends the picks as id,1 pairs joined by |, e.g. items 30 and 13 give 30,1|13,1, along with
	/// the code 15. It then shows the finish overlay without waiting for a reply.
	/// </summary>
	public void AskLingQu()
	{
		if(gainNum == 1)
		{
			string str = item1_ID + ",1"; 
			ToServer.GetInstance().AskGetProp(15,str);
			ShowFinishPanel();
		}
		else
		{
			if(item1_ID != 0 && item2_ID != 0)
			{
				string str = item1_ID + ",1" + '|' + item2_ID + ",1";
				ToServer.GetInstance().AskGetProp(15,str);
				ShowFinishPanel();
			}
			else
			{
				UIManager.Instance.ActiveMsgBox();
                 Object.FindObjectOfType<UIMsgTipBox>().SetInfo("请圣上选择2种物品");
			}
		}
	}

	public void AskUseItemFuYan()
	{
		// Sends only when yqhNum is above 0; otherwise it shows a message box.
		if(UIHG_TaiHeDian.Instance.yqhNum > 0)
		{
			ToServer.GetInstance().AskFuYan(0,1);
		}
		else
		{
			UIManager.Instance.ActiveMsgBox();
             Object.FindObjectOfType<UIMsgTipBox>().SetInfo("无邀请函");
		}
	}
}
