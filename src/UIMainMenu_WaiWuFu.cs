/*
 * Runs a two-mode draw panel: the player spends waijiaodian to draw entries from a pool chosen by
 * mode and level, and each result is picked locally and sent to the server as text. AskNaGong
 * draws once and AskQuickNaGong draws until funds run out. Both then start a timed sequence in
 * Update that moves a highlight over the item slots, then shows each result or an award summary.
 * ShowLong1 and ShowLong2 set index, the mode the other methods use, and reload the pool, cost and
 * icons through SelectItem and SetItemInfo. Init must run before the other methods, since it
 * creates the lists they fill.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class UIMainMenu_WaiWuFu : UIGamePanelBase
{
	public static UIMainMenu_WaiWuFu Instance;
	public static GameObject wwfPanel;

	public UILabel m_gold;
	public UISprite m_sex;
	public UILabel consume_waijiaodian;
	public UILabel my_waijiaodian;
	public UILabel chanliang;
	public GameObject playJs;

	public UISprite[] m_dengji;
	[HideInInspector]
	public int nagongCount;
	public GameObject jindu;

	public GameObject long1;
	public GameObject long2;

	public GameObject jinglunbai;
	public GameObject bg_light;
	public GameObject bg_dengji;
	public GameObject lab_level;
	public GameObject lab_jindu;
	
	public UISprite[] m_items;
	/// <summary>
	/// Draw pool for the current mode, replaced by SelectItem; its order matches the m_items slot
	/// order used in SetItemInfo.
	/// </summary>
	List<PairData> m_extractItem;

	public UISprite result;
	public UILabel re_name;
	/// <summary>
	/// Update shows each result until showTime exceeds this, so the value 1 keeps it up for about
	/// two whole seconds.
	/// </summary>
	int StartTime = 1;

	public GameObject awardPanel;
	public UILabel aw_count;
	public GameObject m_template;
	List<GameObject> m_awardItem;

	public UIAtlas feizi;
	public UIAtlas prop;
	/// <summary>
	/// Draws from the last request, in order; Update steps through them with curIndexOfResult.
	/// </summary>
	List<ThreeData> list_result;
	int mConsume;
	int dengj;
	/// <summary>
	/// Pool record last loaded by SelectItem; its consume becomes the cost of the next draw.
	/// </summary>
	NaGongData temp;

	/// <summary>
	/// Current mode, 1 or 2, set by ShowLong1 and ShowLong2 and sent to the server with each
	/// request.
	/// </summary>
	int index;

	/// <summary>
	/// isShow, isDelt and isWaiting are the phases of the Update sequence: waiting moves the
	/// highlight, showing displays one result, and the delay phase pauses before the next wait.
	/// </summary>
	bool isShow;
	int showTime = 0;
	float countDown = 0.0f;
	bool isDelt;
	float cnt = 0;
	bool isWaiting;
	int showTime1 = 0;
	float cDown = 0.0f;

	int curIndexOfResult;
	/// <summary>
	/// 1 after a single draw and 2 after a quick draw; Update uses it to choose what happens when
	/// the wait ends.
	/// </summary>
	int opertionType;
	/// <summary>
	/// Slot index of the moving highlight; it wraps after 12, so m_items needs at least 12 slots.
	/// </summary>
	int temp_tag = 0;
	/// <summary>
	/// Length of the waiting phase in whole seconds: 5 normally, 2 when playJs is active.
	/// </summary>
	int STime = 5;
	// Use this for initialization
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
		if (isShow)
		{
			countDown += Time.deltaTime;
			// Counts whole seconds; subtracting 1 instead of resetting keeps the leftover
			// fraction, so long frames lose no time.
			if (countDown > 1.0f)
			{
				countDown--;
				showTime++;
			}
			if (showTime > StartTime)
			{
				temp_tag = 0;
				isShow = false;
				isDelt = true;
				showTime = 0;
				countDown = 0;
				result.gameObject.SetActive(false);
				// Moves on to the next result, which the delay phase checks against
				// list_result.Count.
				curIndexOfResult++;
			}
		}

		if (isDelt)
		{
			cnt += Time.deltaTime;
			// Half-second gap after a result before the next wait starts.
			if (cnt >= 0.5f)
			{
				isDelt = false;
				cnt = 0;
				isWaiting = true;

				// All results have been shown, so waiting stops and the current mode view and
				// labels are rebuilt.
				if (curIndexOfResult == list_result.Count)
				{
					curIndexOfResult = 0;
					isWaiting = false;

					if (index == 1)
					{
						ShowLong1();
					}
					else
					{
						ShowLong2();
					}
					Instance.SetInfo();
				}
			}
		}

		if (isWaiting)
		{
			cDown += Time.deltaTime;

			if (cDown > 1.0f)
			{
				cDown--;
				showTime1++;
			}

			// With STime 5 the highlight runs until showTime1 reaches 6, about six seconds; STime
			// 2 gives about three.
			if (showTime1 > STime)
			{
				temp_tag = 0;
				isWaiting = false;
				showTime1 = 0;
				cDown = 0;

				// A single draw shows the current result; a quick draw skips the per-result
				// display and opens the summary.
				if (opertionType == 1)
				{
					SetResultItem(list_result[curIndexOfResult]);
				}
				else if (opertionType == 2)
				{
					ShowAwardPanel();
				}
			}
			else
			{
				// The highlight moves one slot per frame, so its speed follows the frame rate.
				for (int i = 0; i < m_items.Length; i++)
				{
					m_items[i].transform.Find("icon_light").gameObject.SetActive(false);
				}
				m_items[temp_tag].transform.Find("icon_light").gameObject.SetActive(true);
				temp_tag++;
				if (temp_tag == 12)
				{
					temp_tag = 0;
				}
			}
		}
	}

	public override void Init()
	{
		Instance = this;
		wwfPanel = gameObject;
		m_extractItem = new List<PairData>();
		list_result = new List<ThreeData>();
		m_awardItem = new List<GameObject>();
	}

	/// <summary>
	/// Hides the result and award views, fills gender and gold through mainManage, sends
	/// AskNaGongCount and clears every slot highlight.
	/// </summary>
	public override void OnActivePanel()
	{
		awardPanel.SetActive(false);
		result.gameObject.SetActive(false);
		mainManage.Instance.SetSexInfo(m_sex);
		mainManage.Instance.SetMainInfo(m_gold);
		ToServer.GetInstance().AskNaGongCount();
		for (int i = 0; i < m_items.Length; i++)
		{
			m_items[i].transform.Find("icon_light").gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Summarises a quick draw: the header counts every draw, while the rows show the merged totals
	/// from GetValue. Row objects in m_awardItem are reused in order, new ones are made from
	/// m_template when there are more rows than objects, and surplus objects are hidden.
	/// </summary>
	void ShowAwardPanel()
	{
		awardPanel.SetActive(true);
		aw_count.text = "共纳贡" + list_result.Count + "次";
		m_template.SetActive(false);

		List<ThreeData> TempDatas = GetValue();

		for(int i=0;i<TempDatas.Count;i++)
		{
			print(TempDatas[i].m_First + "   " + TempDatas[i].m_Second + "   " + TempDatas[i].m_third);
		}

		if (m_awardItem.Count <= TempDatas.Count)
		{
			for (int i = 0; i < m_awardItem.Count; i++)
			{
				m_awardItem[i].name = "" + (i + 1);
				m_awardItem[i].GetComponent<UiSlotAwardItem>().
					SetInfo(TempDatas[i].m_First, TempDatas[i].m_Second, TempDatas[i].m_third);
				m_awardItem[i].SetActive(true);
			}

			for (int i = m_awardItem.Count; i < TempDatas.Count; i++)
			{
				GameObject go = UIManager.Instance.AddItem2Grid(m_template, true);
				go.gameObject.name = (i + 1).ToString();
				go.GetComponent<UiSlotAwardItem>().SetInfo(TempDatas[i].m_First, TempDatas[i].m_Second, TempDatas[i].m_third);
				m_awardItem.Add(go);
			}
		}
		else
		{
			for (int i = 0; i < TempDatas.Count; i++)
			{
				m_awardItem[i].name = "" + (i + 1);
				m_awardItem[i].GetComponent<UiSlotAwardItem>().
					SetInfo(TempDatas[i].m_First, TempDatas[i].m_Second, TempDatas[i].m_third);
				m_awardItem[i].SetActive(true);
			}

			for (int i = TempDatas.Count; i < m_awardItem.Count; i++)
			{
				m_awardItem[i].SetActive(false);
			}
		}
	}

	/// <summary>
	/// Merges draws that share m_First and m_Second, summing m_third and keeping first-seen order;
	/// for example (1,5,1), (2,7,1), (1,5,1) gives (1,5,2), (2,7,1).
	/// </summary>
	List<ThreeData> GetValue()
	{
		List<ThreeData> m_TempDatas = new List<ThreeData>();
		for (int i = 0; i < list_result.Count;i++)
		{
			bool add = true;
			for (int j = 0; j < m_TempDatas.Count; j++)
			{
				if (list_result[i].m_First == m_TempDatas[j].m_First &&
					list_result[i].m_Second == m_TempDatas[j].m_Second)
				{
					m_TempDatas[j].m_third = m_TempDatas[j].m_third + list_result[i].m_third;
					add = false;
					break;
				}
			}
			if(add)
			{
				m_TempDatas.Add(list_result[i]);
			}
		}

		return m_TempDatas;
	}

	/// <summary>
	/// Shows waijiaodian against the fixed figure 2100, and chanliang as m_levelCount times 10, so
	/// 4 gives 40.
	/// </summary>
	public void SetInfo()
	{
		int maxWaijiao = 2100;
		my_waijiaodian.text = "" + GameMain.GetInstance().Me.m_waijiaodian + "/" + maxWaijiao;

		int count = GameMain.GetInstance().Me.m_levelCount * 10;
		chanliang.text = "" + count;
    }


	/// <summary>
	/// Toggles playJs and sets the matching wait length: 2 seconds when it is shown, 5 when it is
	/// hidden.
	/// </summary>
	public void AskQuickPlay()
	{
		if(playJs.activeSelf)
		{
			playJs.SetActive(false);
			STime = 5;
        }
		else
		{
			playJs.SetActive(true);
			STime = 2;
		}
	}

	/// <summary>
	/// The level is nagongCount / 3 + 1. Levels 1 to 5 light that many green pips. Above 5 the
	/// level is capped at 10, the first (level - 5) pips turn red and the rest green; nagongCount
	/// 20 gives level 7, so two red and three green. m_dengji needs five pips.
	/// </summary>
	public void UpdateDengJi()
	{
		for (int i = 0; i < m_dengji.Length; i++)
		{
			m_dengji[i].gameObject.SetActive(false);
		}

		dengj = nagongCount / 3 + 1;
		if (dengj > 0 && dengj <= 5)
		{
			for (int i = 0; i < dengj; i++)
			{
				m_dengji[i].spriteName = "dian_lv";
				m_dengji[i].gameObject.SetActive(true);
			}
		}
		else
		{
			if (dengj > 10)
			{
				dengj = 10;
			}
			for (int i = 0; i < (dengj - 5); i++)
			{
				m_dengji[i].spriteName = "dian_hong";
				m_dengji[i].gameObject.SetActive(true);
			}
			for (int i = dengj - 5; i < 5; i++)
			{
				m_dengji[i].spriteName = "dian_lv";
				m_dengji[i].gameObject.SetActive(true);
			}
		}

		// Progress within the level: count_ is the count that ends it, so nagongCount 7 gives 7 /
		// 9 of 149, a width of 115.
		int count_ = (nagongCount / 3 + 1) * 3;
		float bili = (float)nagongCount / count_;
		int tempX = (int)(bili * 149);
		jindu.GetComponent<UISlider>().foregroundWidget.width = tempX;      
	}

	/// <summary>
	/// Mode 1 uses the level-based pool and shows pips and progress; UpdateDengJi and SelectItem
	/// each recompute dengj from nagongCount.
	/// </summary>
	public void ShowLong1()
	{
		index = 1;
		UpdateDengJi();
		SelectItem(1);
		SetItemInfo();
		mConsume = temp.consume;
		consume_waijiaodian.text = "" + temp.consume;


		long1.SetActive(true);
		bg_dengji.SetActive(true);
		lab_jindu.SetActive(true);
		lab_level.SetActive(true);
		jindu.SetActive(true);

		long2.SetActive(false);
		bg_light.SetActive(false);
		jinglunbai.SetActive(false);
	}

	/// <summary>
	/// Mode 2 uses the fixed pool entry 12 and hides all level display.
	/// </summary>
	public void ShowLong2()
	{
		index = 2;

		SelectItem(2);
		SetItemInfo();

		long1.SetActive(false);
		bg_dengji.SetActive(false);

		mConsume = temp.consume;
		consume_waijiaodian.text = "" + temp.consume;
		for (int i = 0; i < m_dengji.Length; i++)
		{
			m_dengji[i].gameObject.SetActive(false);
		}
		lab_jindu.SetActive(false);
		lab_level.SetActive(false);
		jindu.SetActive(false);

		long2.SetActive(true);
		bg_light.SetActive(true);
		jinglunbai.SetActive(true);
	}

	/// <summary>
	/// Mode 1 loads pool entry dengj, using 11 once dengj passes 10 (nagongCount 30 or more); any
	/// other mode loads entry 12. The result replaces both temp and m_extractItem.
	/// </summary>
	public void SelectItem(int ps)
	{
		m_extractItem.Clear();
		if (ps == 1)
		{
			dengj = nagongCount / 3 + 1;
			if (dengj > 10)
			{
				temp = GameData.GetInstance().GetCurNaGongInfo(11);
			}
			else
			{
				temp = GameData.GetInstance().GetCurNaGongInfo(dengj);
			}
			m_extractItem = GameData.GetInstance().GetCurNaGongItemInfo(temp);
        }
		else
		{
			temp = GameData.GetInstance().GetCurNaGongInfo(12);
			m_extractItem = GameData.GetInstance().GetCurNaGongItemInfo(temp);
        }
	}

	/// <summary>
	/// Slot i takes pool entry i: m_First 1 uses the item icon, 2 the feizi head, and 3 a prop
	/// sprite named m_Second + 200, so 4 gives "204". Slots past the pool size keep their old
	/// sprites.
	/// </summary>
	public void SetItemInfo()
	{
		for (int i = 0; i < m_extractItem.Count; i++)
		{
			if (m_extractItem[i].m_First == 1)
			{
				m_items[i].atlas = prop;
				ItemInfo iteminfo = GameData.GetInstance().GetItemInfo(m_extractItem[i].m_Second);
				m_items[i].spriteName = "" + iteminfo.iconId;
			}
			else if(m_extractItem[i].m_First == 2)
			{
				m_items[i].atlas = feizi;
				FeiZiAbility info = GameData.GetInstance().GetFeiZiAbility(m_extractItem[i].m_Second);
				m_items[i].spriteName = "" + info.headId;
			}
			else if(m_extractItem[i].m_First == 3)
			{
				m_items[i].atlas = prop;
                m_items[i].spriteName = "" + (m_extractItem[i].m_Second + 200);
			}
		}
	}

	public ThreeData ExtractItem()
	{
		// Picks one entry uniformly; the integer Range excludes its upper bound, so every index
		// can come up. The pool must not be empty.
		int resultTag = UnityEngine.Random.Range(0, m_extractItem.Count);
		ThreeData mTemp = new ThreeData();
		mTemp.m_First = m_extractItem[resultTag].m_First;
		mTemp.m_Second = m_extractItem[resultTag].m_Second;

		// m_third is the amount: 2 for m_Second 108, a random 1000 to 9999 added for 107, 110 and
		// 111, and 1 otherwise.
		if (m_extractItem[resultTag].m_Second == 108)
		{
			mTemp.m_third = 2;
		}
		else if ((m_extractItem[resultTag].m_Second == 107) ||
			(m_extractItem[resultTag].m_Second == 110) ||
			(m_extractItem[resultTag].m_Second == 111))
		{
			int rank = UnityEngine.Random.Range(1000, 10000);
			mTemp.m_third = mTemp.m_third + rank;
		}
		else
		{
			mTemp.m_third = 1;
		}
		return mTemp;
	}

	/// <summary>
	/// Rebuilds the current mode so the pool, cost and pips follow nagongCount, which a quick draw
	/// in mode 1 raises.
	/// </summary>
	public void CloseAwardPanel()
	{
		awardPanel.SetActive(false);
		if (index == 1)
		{
			ShowLong1();
		}
		else
		{
			ShowLong2();
		}
		Instance.SetInfo();
	}

	/// <summary>
	/// Starts the show phase in Update and fills the result sprite and name; m_First 3 looks up
	/// ZhenbaoInfo, and any value other than 1 or 3 is treated as feizi.
	/// </summary>
	public void SetResultItem(ThreeData target)
	{
		isShow = true;

		for (int i = 0; i < m_items.Length;i++)
		{
			m_items[i].transform.Find("icon_light").gameObject.SetActive(false);
		}

		if (target.m_First == 1)
		{
			result.atlas = prop;
			ItemInfo iteminfo = GameData.GetInstance().GetItemInfo(target.m_Second);
			result.spriteName = "" + iteminfo.iconId;
			re_name.text = iteminfo.name;
        }
		else if(target.m_First == 3)
		{
			result.atlas = prop;
            ZhenBaoInfo info = GameData.GetInstance().GetZhenbaoInfo(target.m_Second); ;
			result.spriteName = "" + (info.zhenbaoID + 200);
			re_name.text = info.name;
        }
		else
		{
			result.atlas = feizi;
			FeiZiAbility info = GameData.GetInstance().GetFeiZiAbility(target.m_Second);
			result.spriteName = "" + info.headId;
			re_name.text = info.name;
        }
		re_name.alpha = 1;
		result.gameObject.SetActive(true);
	}

	public void AskChange()
	{
		if (index == 1)
		{
			ShowLong2();
		}
		else
		{
			ShowLong1();
		}
	}

	/// <summary>
	/// Draws one result locally, sends it with the mode as "m_First,m_Second,m_third", and starts
	/// the wait with opertionType 1.
	/// </summary>
	public void AskNaGong()
	{
		if (GameMain.GetInstance().Me.m_waijiaodian >= mConsume)
		{
			list_result.Clear();
			ThreeData mTemp = ExtractItem();
			list_result.Add(mTemp);
			string value = ""+mTemp.m_First + "," + mTemp.m_Second + "," + mTemp.m_third;
			ToServer.GetInstance().AskNaGong(index,value);
			isWaiting = true;
			opertionType = 1;
			if(playJs.activeSelf)
			{
				STime = 2;
            }
			else
			{
				STime = 5;
			}
		}
		else
		{
			UIManager.Instance.ActiveMsgBox();
			FindObjectOfType<UIMsgTipBox>().SetInfo("外交点不足");
		}
	}

	/// <summary>
	/// Mode 2 draws waijiaodian / mConsume times, so 10 / 3 gives 3. Mode 1 draws while funds last,
	/// lowering m_waijiaodian, raising nagongCount and reloading the pool after each draw, so later
	/// draws cost temp.consume of the new level.
	/// </summary>
	public void AskQuickNaGong()
	{
		if (GameMain.GetInstance().Me.m_waijiaodian < mConsume)
		{
			UIManager.Instance.ActiveMsgBox();
			FindObjectOfType<UIMsgTipBox>().SetInfo("外交点不足");
		}
		else
		{
			list_result.Clear();
		
			if (index == 2)
			{
				for (int i = GameMain.GetInstance().Me.m_waijiaodian / mConsume; i > 0; i--)
				{
					ThreeData mTemp = ExtractItem();
					list_result.Add(mTemp);
				}
			}
			else
			{
				int consume = mConsume;
				while (GameMain.GetInstance().Me.m_waijiaodian >= consume)
				{
					ThreeData mTemp = ExtractItem();
					nagongCount = nagongCount + 1; ;
					SelectItem(1);
					GameMain.GetInstance().Me.m_waijiaodian -= consume;
					consume = temp.consume;

					list_result.Add(mTemp);
				}
			}
			
			// Results are joined as "a,b,c|a,b,c"; with a positive cost, the funds check above
			// means there is at least one draw.
			string value = "" + list_result[0].m_First + "," + list_result[0].m_Second + "," + list_result[0].m_third;

			for (int i = 1; i < list_result.Count; i++)
			{
				value = value + "|" + list_result[i].m_First + "," + list_result[i].m_Second + "," + list_result[i].m_third;
			}
			ToServer.GetInstance().AskNaGong(index,value);
			isWaiting = true;
			// 2 makes Update open the award summary when the wait ends.
			opertionType = 2;
			if (playJs.activeSelf)
			{
				STime = 2;
			}
			else
			{
				STime = 5;
			}
		}
	}

	public void ClosePanel(GameObject btn)
	{
		UIManager.Instance.ClosePanel(btn);
	}

	//活动界面
	public void ActiveNp()
	{
		UIManager.Instance.ActiveNationalPowerPanal();
	}

	//充值界面
	public void ActiveCz()
	{
		UIManager.Instance.ActiveChongZhiPanel();
	}

	/// <summary>
	/// Returns to the Main3 panel and destroys this panel's object.
	/// </summary>
	public void Leave()
	{
		UIManager.Instance.ActiveMain3Panel();
		Destroy(wwfPanel);
	}
}
