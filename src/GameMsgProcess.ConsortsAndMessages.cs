/*
 * Handles server replies in a Unity game. Each private method takes a JSON string, parses it with
 * LitJson's JsonMapper, and writes the values into the shared player record at
 * GameMain.GetInstance().Me or into lists held by UI singletons. It then calls those singletons to
 * redraw. Most numbers arrive as strings and go through int.Parse, and several fields hold nested
 * JSON text that is parsed a second time. A typical handler clears its target list, refills it,
 * and only then calls the panel's refresh, so the panel sees a complete list. doUnlockResult
 * splits a batch of unlock results into single dealPosition calls, which map each position number
 * to button sprites, tip boxes or panel openings.
 */
using UnityEngine;
using LitJson;
using System;

public partial class GameMsgProcess : MonoBehaviour
{
	/// <summary>
	/// Builds and returns a new FeiZi from one JSON object and adds it to no list. Integer fields
	/// are read by casting JsonData, so they must hold JSON ints, not numeric strings. maidNum must
	/// be a string with at least three '|'-separated integers: "2|0|5" gives maid_1_Num 2,
	/// maid_2_Num 0 and maid_3_Num 5. Extra parts are ignored, and fewer than three throws
	/// IndexOutOfRangeException.
	/// </summary>
	private FeiZi doOneFzInfo (JsonData feiziInfo)
	{   
		FeiZi fz = new FeiZi ();
		fz.id = (int)feiziInfo ["id"];
		fz.feiwei = (int)feiziInfo ["feiwei"];
		fz.meili = (int)feiziInfo ["meili"];
		fz.headId = (string)feiziInfo ["headId"];
		fz.power = (int)feiziInfo ["power"];
		fz.qinmidu = (int)feiziInfo ["qinmidu"];
		string[] maidNum = ((string)feiziInfo ["maidNum"]).Split ('|');      
		fz.maid_1_Num = int.Parse (maidNum [0]);
		fz.maid_2_Num = int.Parse (maidNum [1]);
		fz.maid_3_Num = int.Parse (maidNum [2]);        
		fz.name = (string)feiziInfo ["name"];
		fz.ability = (int)feiziInfo ["ability"];
		fz.state = (int)feiziInfo ["state"];
		fz.liyizhi = (int)feiziInfo ["liyiValue"];
		fz.studyCount = (int)feiziInfo ["studyCount"];
		fz.headState = (string)feiziInfo ["headState"];
		fz.TagID = (int)feiziInfo ["fzTagID"];
		return fz;
	}

	/// <summary>
	/// Parses the same fields as doOneFzInfo into a fresh FeiZi. It then swaps the whole object
	/// into the player's m_feiziList at the entry with the same id, with no merging of old values.
	/// If no id matches, the parsed object is discarded and the list is unchanged. The break stops
	/// after the first match, so only one entry is replaced.
	/// </summary>
	private void UpdateOneFzInfo (JsonData feiziInfo)
	{
		FeiZi fz = new FeiZi ();
		fz.id = (int)feiziInfo ["id"];
		fz.feiwei = (int)feiziInfo ["feiwei"];
		fz.meili = (int)feiziInfo ["meili"];
		fz.headId = (string)feiziInfo ["headId"];
		fz.power = (int)feiziInfo ["power"];
		fz.qinmidu = (int)feiziInfo ["qinmidu"];
		string[] maidNum = ((string)feiziInfo ["maidNum"]).Split ('|');      
		fz.maid_1_Num = int.Parse (maidNum [0]);
		fz.maid_2_Num = int.Parse (maidNum [1]);
		fz.maid_3_Num = int.Parse (maidNum [2]);        
		fz.name = (string)feiziInfo ["name"];
		fz.ability = (int)feiziInfo ["ability"];
		fz.state = (int)feiziInfo ["state"];
		fz.liyizhi = (int)feiziInfo ["liyiValue"];
		fz.studyCount = (int)feiziInfo ["studyCount"];
		fz.headState = (string)feiziInfo ["headState"];
		fz.TagID = (int)feiziInfo ["fzTagID"];
		for (int i = 0; i < GameMain.GetInstance().Me.m_feiziList.Count; i++) {
			if (fz.id == GameMain.GetInstance().Me.m_feiziList [i].id) {
				GameMain.GetInstance().Me.m_feiziList [i] = fz;
				break;
			}
		}
	}

	/// <summary>
	/// Rebuilds the XuanXiu result ids and updates the player's XuanXiu count and gold. If the
	/// inner result is not an array, the id list stays empty after the Clear. xxNum and gold are
	/// parsed from strings, so a non-numeric value throws before either refresh call runs.
	/// </summary>
	private void doXuanXiuResult (string str)
	{
		JsonData data1 = JsonMapper.ToObject (str);
		// Second parse, because "result" carries JSON text rather than an array: "[3,7]" yields
		// ids 3 and 7.
		JsonData data = JsonMapper.ToObject ((string)data1 ["result"]);
		UIHG_CXG_XuanXiu.Instance.m_reList.Clear ();
		if (data.IsArray) {
			for (int i = 0; i < data.Count; i++) {
				int id = (int)data [i];
				UIHG_CXG_XuanXiu.Instance.m_reList.Add (id);
			}
		}
		GameMain.GetInstance ().Me.m_xuanxiuCount = int.Parse ((string)data1 ["xxNum"]);
		GameMain.GetInstance ().Me.m_Gold = int.Parse ((string)data1 ["gold"]);
		// The refresh runs only after the list and counters are set, so the panel reads the new
		// values.
		UIHG_CXG_XuanXiu.Instance.ActivexxResult ();
		mainManage.Instance.SetMainInfo (UIHG_ChuXiuGong.instance.m_gold);
	}

	/// <summary>
	/// Rebuilds the PeiYang panel's maid pairs and timer list. maidInfo is a comma-separated list
	/// of "first|second" pairs: "1|30,2|45" gives (1,30) and (2,45). An empty string skips parsing,
	/// because splitting it yields one empty part that int.Parse would reject.
	/// </summary>
	private void doMaidResult (string str)
	{
		JsonData data = JsonMapper.ToObject (str);
		UIHG_CXG_PeiYang.Instance.time.Clear ();
		UIHG_CXG_PeiYang.Instance.m_maidInfo.Clear ();
		if (!((string)data ["maidInfo"]).Equals (string.Empty)) {
			string[] maidInfos = ((string)data ["maidInfo"]).Split (',');
			for (int i = 0; i < maidInfos.Length; i++) {
				string[] maidInfo = maidInfos [i].Split ('|');
				PairData pair = new PairData ();
				pair.m_First = Int32.Parse (maidInfo [0]);
				pair.m_Second = Int32.Parse (maidInfo [1]);
				UIHG_CXG_PeiYang.Instance.m_maidInfo.Add (pair);
			}
		}
		// The timer list is refilled only when type is "1". For any other type it stays empty from
		// the Clear above.
		if (int.Parse ((string)data ["type"]) == 1) {
			JsonData data1 = JsonMapper.ToObject ((string)data ["time"]);
			if (data1.IsArray) {
				for (int i = 0; i < data1.Count; i++) {
					int id = (int)data1 [i];
					UIHG_CXG_PeiYang.Instance.time.Add (id);
				}
			}
		}
		// The panel is opened only when need is "1". Otherwise the data is stored without showing
		// anything.
		if (int.Parse ((string)data ["need"]) == 1)
			UIHG_ChuXiuGong.instance.ActivePeiYangPanel ();
	}

	/// <summary>
	/// Stores the NaGong count and the player's current waijiaodian and levelCount, all parsed from
	/// strings. Only then does it show the WaiWuFu view and fill its info, so the view reads the
	/// updated values.
	/// </summary>
	private void doNaGongCountResult (string str)
	{
		JsonData data = JsonMapper.ToObject (str);
		UIMainMenu_WaiWuFu.Instance.nagongCount = int.Parse ((string)data ["ngCount"]);
		GameMain.GetInstance ().Me.m_waijiaodian = int.Parse ((string)data ["curWjd"]);
		GameMain.GetInstance ().Me.m_levelCount = int.Parse ((string)data ["curlevelCount"]);
		UIMainMenu_WaiWuFu.Instance.ShowLong1 ();
		UIMainMenu_WaiWuFu.Instance.SetInfo ();
	}

	/// <summary>
	/// After a NaGong action, updates waijiaodian, the remaining count and gold, then pushes the
	/// change to the main info bar through mainManage.SetMainInfo. The WaiWuFu panel itself is not
	/// redrawn here.
	/// </summary>
	private void doNaGongResult (string str)
	{
		JsonData data = JsonMapper.ToObject (str);
		GameMain.GetInstance ().Me.m_waijiaodian = int.Parse ((string)data ["waijiaodian"]);
		UIMainMenu_WaiWuFu.Instance.nagongCount = int.Parse ((string)data ["ngCount"]);
		GameMain.GetInstance ().Me.m_Gold = int.Parse ((string)data ["gold"]);
		mainManage.Instance.SetMainInfo (UIMainMenu_WaiWuFu.Instance.m_gold);
	}

	/// <summary>
	/// Pairs two parallel arrays, each sent as JSON text, by index: feiziInfo [5,9] with time
	/// [120,300] gives (5,120) and (9,300). The loop runs over feiziInfo's count, so time needs at
	/// least that many entries. If feiziInfo is not an array, the list is left empty before the
	/// panel is shown.
	/// </summary>
	private void doLiGuanResult (string str)
	{
		JsonData data = JsonMapper.ToObject (str);
		JsonData timesData = JsonMapper.ToObject ((string)data ["time"]);
		JsonData feiziListData = JsonMapper.ToObject ((string)data ["feiziInfo"]);
		UISGLY_LiGongPanel.instance.m_info.Clear ();
		if (feiziListData.IsArray) {
			for (int i = 0; i < feiziListData.Count; i++) {
				PairData data1 = new PairData ();
				data1.m_First = (int)feiziListData [i];
				data1.m_Second = (int)timesData [i];
				UISGLY_LiGongPanel.instance.m_info.Add (data1);
			}
		}
		UIHG_SanGongLiuYuan.Instance.ShowLigongPanel ();
	}

	/// <summary>
	/// position is one position or a '|'-separated list. unlockInfo is an array of results in the
	/// same order, where 1 means unlocked. click and isNeed are passed unchanged to every
	/// dealPosition call.
	/// </summary>
	private void doUnlockResult (string str)
	{
		// The flag is set before any parsing, so it takes effect even if a later parse throws.
		UIManager.Instance.isClick = true;
		JsonData data = JsonMapper.ToObject (str);
		string position = (string)data ["position"];
		int isClick = int.Parse ((string)data ["click"]);
		int isNeed = int.Parse ((string)data ["isNeed"]);
		JsonData resultData = JsonMapper.ToObject ((string)data ["unlockInfo"]);
		UnityEngine.Debug.Log (str);
		// Only a one-character position such as "9" takes this path. "15" has length 2 and goes
		// through Split, which without a '|' yields just "15", so both paths give the same result
		// for a single position.
		if (position.Length == 1) {
			bool isSuccess = false;
			int ps = int.Parse (position);
			if ((int)resultData [0] == 1) {
				isSuccess = true;
			} else {
				isSuccess = false;
			}
			dealPosition (isNeed, isSuccess, ps, isClick);
		} else {
			string[] positions = position.Split ('|');
			for (int i = 0; i < positions.Length; i++) {
				bool isSuccess = false;
				int ps = int.Parse (positions [i]);
				// resultData must have one entry per split position, matched by index.
				int r = (int)resultData [i];
				if (r == 1) {
					isSuccess = true;
				} else {
					isSuccess = false;
				}
				dealPosition (isNeed, isSuccess, ps, isClick);
			}
		}
	}

	/// <summary>
	/// Has three branches. First, isNeed nonzero and success: set the unlocked sprites and, when
	/// click is nonzero, open a panel or ask the server. Second, isNeed nonzero and failure: set
	/// gray sprites and, on click, show a tip with the unlock condition. Third, isNeed zero: only
	/// positions 16 and 27 react, opening their panels on click. A position not listed in a branch
	/// does nothing.
	/// </summary>
	private void dealPosition (int isNeed, bool isSuccess, int ps, int click)
	{
		if (isNeed != 0) {
			if (isSuccess) {
				// Position 13 changes no sprite. Success only opens the panel when click is
				// nonzero.
				if (ps == 13) {
					if (click != 0) {
						UIMainMenu_HouGong.Instance.ActiveChuXiuGongPanel ();
					}
				} else if (ps == 15) {
					// When the static UIManager.isNextOpen is false, positions 15, 9, 10, 12 and
					// 11 stay gray even on success and show the next-version tip on click.
					if (!UIManager.isNextOpen) {
						// The sprite is written in three places: the tweenTarget's UISprite for
						// what shows now, and the UIButton's normal and pressed sprites so the
						// look holds when the button changes state.
						UIMainMenu_HouGong.Instance.btn_taihedian.GetComponent<UIButton> ().tweenTarget.GetComponent<UISprite> ().spriteName = "icon_11_gray";
						UIMainMenu_HouGong.Instance.btn_taihedian.GetComponent<UIButton> ().normalSprite = "icon_11_gray";
						UIMainMenu_HouGong.Instance.btn_taihedian.GetComponent<UIButton> ().pressedSprite = "icon_11_gray";
						if (click != 0) {
							UIManager.Instance.ActiveMsgBox ();
							FindObjectOfType<UIMsgTipBox> ().SetInfo ("下版本开放");
						}
					} else {
						UIMainMenu_HouGong.Instance.btn_taihedian.GetComponent<UIButton> ().tweenTarget.GetComponent<UISprite> ().spriteName = "icon_11";
						UIMainMenu_HouGong.Instance.btn_taihedian.GetComponent<UIButton> ().normalSprite = "icon_11";
						UIMainMenu_HouGong.Instance.btn_taihedian.GetComponent<UIButton> ().pressedSprite = "icon_11_light";
						if (click != 0) {
							UIMainMenu_HouGong.Instance.ActiveTaiHeDian ();
						}
					}
					print (UIMainMenu_HouGong.Instance.btn_taihedian.GetComponent<UIButton> ().normalSprite);
				} else if (ps == 16) {
					UIMainMenu_HouGong.Instance.btn_yuhuayuan.GetComponent<UIButton> ().tweenTarget.GetComponent<UISprite> ().spriteName = "icon_17";
					UIMainMenu_HouGong.Instance.btn_yuhuayuan.GetComponent<UIButton> ().normalSprite = "icon_17";
					UIMainMenu_HouGong.Instance.btn_yuhuayuan.GetComponent<UIButton> ().pressedSprite = "icon_17_light";
					if (click != 0) {
						// Position 16 sends a server request instead of opening a panel here.
						ToServer.GetInstance ().AskYuHuaYuanInfo ();
					}
				} else if (ps == 27) {
					if (click != 0) {
						UIManager.Instance.ActiveWaiWuFu ();
					}
				} else if (ps == 14) {
					UIMainMenu_HouGong.Instance.btn_jiaotaidian.GetComponent<UIButton> ().tweenTarget.GetComponent<UISprite> ().spriteName = "icon_5";
					UIMainMenu_HouGong.Instance.btn_jiaotaidian.GetComponent<UIButton> ().normalSprite = "icon_5";
					UIMainMenu_HouGong.Instance.btn_jiaotaidian.GetComponent<UIButton> ().pressedSprite = "icon_5_light";
					if (click != 0) {
						UIMainMenu_HouGong.Instance.ActiveJiaoTaiDianPanel ();
					}
				} else if (ps == 9) {
					if (!UIManager.isNextOpen) {
						mainManage.Instance.btn_jiaochang.GetComponent<UIButton> ().tweenTarget.GetComponent<UISprite> ().spriteName = "icon_1_gray";
						mainManage.Instance.btn_jiaochang.GetComponent<UIButton> ().normalSprite = "icon_1_gray";
						mainManage.Instance.btn_jiaochang.GetComponent<UIButton> ().pressedSprite = "icon_1_gray";
						if (click != 0) {
							UIManager.Instance.ActiveMsgBox ();
							FindObjectOfType<UIMsgTipBox> ().SetInfo ("下版本开放");
						}
					} else {
						// This check guards only the sprite updates. The click actions below run
						// whether or not a mainManage is found.
						if (FindObjectOfType<mainManage> () != null) {
							mainManage.Instance.btn_jiaochang.GetComponent<UIButton> ().tweenTarget.GetComponent<UISprite> ().spriteName = "icon_1";
							mainManage.Instance.btn_jiaochang.GetComponent<UIButton> ().normalSprite = "icon_1";
							mainManage.Instance.btn_jiaochang.GetComponent<UIButton> ().pressedSprite = "icon_1_light";
						}
						if (click != 0) {
							// The data request is sent before the panel is activated.
							ToServer.GetInstance ().AskDaChenData ();
							UIManager.Instance.ActiveJiaoChang ();
						}
					}
				} else if (ps == 10) {
					if (!UIManager.isNextOpen) {
						mainManage.Instance.btn_lianmeng.GetComponent<UIButton> ().tweenTarget.GetComponent<UISprite> ().spriteName = "icon_10_gray";
						mainManage.Instance.btn_lianmeng.GetComponent<UIButton> ().normalSprite = "icon_10_gray";
						mainManage.Instance.btn_lianmeng.GetComponent<UIButton> ().pressedSprite = "icon_10_gray";
						if (click != 0) {
							UIManager.Instance.ActiveMsgBox ();
							FindObjectOfType<UIMsgTipBox> ().SetInfo ("下版本开放");
						}
					} else {
						if (FindObjectOfType<mainManage> () != null) {
							mainManage.Instance.btn_lianmeng.GetComponent<UIButton> ().tweenTarget.GetComponent<UISprite> ().spriteName = "icon_10";
							mainManage.Instance.btn_lianmeng.GetComponent<UIButton> ().normalSprite = "icon_10";
							mainManage.Instance.btn_lianmeng.GetComponent<UIButton> ().pressedSprite = "icon_10_light";
						}
						if (click != 0) {
							UIManager.Instance.AskLmInfo ();
						}
					}
				} else if (ps == 12) {
					if (!UIManager.isNextOpen) {
						mainManage.Instance.btn_yanxindian.GetComponent<UIButton> ().tweenTarget.GetComponent<UISprite> ().spriteName = "icon_9_gray";
						mainManage.Instance.btn_yanxindian.GetComponent<UIButton> ().normalSprite = "icon_9_gray";
						mainManage.Instance.btn_yanxindian.GetComponent<UIButton> ().pressedSprite = "icon_9_gray";
						if (click != 0) {
							UIManager.Instance.ActiveMsgBox ();
							FindObjectOfType<UIMsgTipBox> ().SetInfo ("下版本开放");
						}
					} else {
						if (FindObjectOfType<mainManage> () != null) {
							mainManage.Instance.btn_yanxindian.GetComponent<UIButton> ().tweenTarget.GetComponent<UISprite> ().spriteName = "icon_9";
							mainManage.Instance.btn_yanxindian.GetComponent<UIButton> ().normalSprite = "icon_9";
							mainManage.Instance.btn_yanxindian.GetComponent<UIButton> ().pressedSprite = "icon_9_light";
						}
						if (click != 0) {
							UIManager.Instance.AskShiJieInfo ();
						}
					}
				} else if (ps == 11) {
					if (!UIManager.isNextOpen) {
						mainManage.Instance.btn_linyange.GetComponent<UIButton> ().tweenTarget.GetComponent<UISprite> ().spriteName = "icon_12_gray";
						mainManage.Instance.btn_linyange.GetComponent<UIButton> ().normalSprite = "icon_12_gray";
						mainManage.Instance.btn_linyange.GetComponent<UIButton> ().pressedSprite = "icon_12_gray";
						if (click != 0) {
							UIManager.Instance.ActiveMsgBox ();
							FindObjectOfType<UIMsgTipBox> ().SetInfo ("下版本开放");
						}
					} else {
						if (FindObjectOfType<mainManage> () != null) {
							mainManage.Instance.btn_linyange.GetComponent<UIButton> ().tweenTarget.GetComponent<UISprite> ().spriteName = "icon_12";
							mainManage.Instance.btn_linyange.GetComponent<UIButton> ().normalSprite = "icon_12";
							mainManage.Instance.btn_linyange.GetComponent<UIButton> ().pressedSprite = "icon_12_light";
						}
						if (click != 0) {
							ToServer.GetInstance ().AskDaChenData ();
							UIManager.Instance.ActiveLinYanGe ();
						}
					}
				}
			} else if (ps == 13) {
				if (click != 0) {
					UIManager.Instance.ActiveMsgBox ();
					FindObjectOfType<UIMsgTipBox> ().SetInfo ("开启条件：获得一个妃子");
				}
			} else if (ps == 15) {
				UIMainMenu_HouGong.Instance.btn_taihedian.GetComponent<UIButton> ().tweenTarget.GetComponent<UISprite> ().spriteName = "icon_11_gray";
				UIMainMenu_HouGong.Instance.btn_taihedian.GetComponent<UIButton> ().normalSprite = "icon_11_gray";
				UIMainMenu_HouGong.Instance.btn_taihedian.GetComponent<UIButton> ().pressedSprite = "icon_11_gray";
				if (click != 0) {
					UIManager.Instance.ActiveMsgBox ();
					// For position 15, the tip text depends on isNextOpen: the next-version text
					// when it is false, the unlock condition otherwise. The same pattern repeats
					// for 9, 10, 12 and 11 below.
					if (!UIManager.isNextOpen) {
						FindObjectOfType<UIMsgTipBox> ().SetInfo ("下版本开放");
					} else {
						FindObjectOfType<UIMsgTipBox> ().SetInfo ("开启条件：征服世界1-5");
					}
				}
				print (UIMainMenu_HouGong.Instance.btn_taihedian.GetComponent<UIButton> ().normalSprite);
			} else if (ps == 16) {
				UIMainMenu_HouGong.Instance.btn_yuhuayuan.GetComponent<UIButton> ().tweenTarget.GetComponent<UISprite> ().spriteName = "icon_17_gray";
				UIMainMenu_HouGong.Instance.btn_yuhuayuan.GetComponent<UIButton> ().normalSprite = "icon_17_gray";
				UIMainMenu_HouGong.Instance.btn_yuhuayuan.GetComponent<UIButton> ().pressedSprite = "icon_17_gray";
				if (click != 0) {
					UIManager.Instance.ActiveMsgBox ();
					FindObjectOfType<UIMsgTipBox> ().SetInfo ("开启条件：后宫势力达到9000");
				}
			} else if (ps == 27) {
				if (click != 0) {
					UIManager.Instance.ActiveMsgBox ();
					FindObjectOfType<UIMsgTipBox> ().SetInfo ("开启条件：征服世界1-1");
				}
			} else if (ps == 14) {
				if (click != 0) {
					UIManager.Instance.ActiveMsgBox ();
					FindObjectOfType<UIMsgTipBox> ().SetInfo ("开启条件：获得一个妃子");
				}
			} else if (ps == 9) {
				if (FindObjectOfType<mainManage> () != null) {
					mainManage.Instance.btn_jiaochang.GetComponent<UIButton> ().tweenTarget.GetComponent<UISprite> ().spriteName = "icon_1_gray";
					mainManage.Instance.btn_jiaochang.GetComponent<UIButton> ().normalSprite = "icon_1_gray";
					mainManage.Instance.btn_jiaochang.GetComponent<UIButton> ().pressedSprite = "icon_1_gray";
				}
				if (click != 0) {
					UIManager.Instance.ActiveMsgBox ();
					if (!UIManager.isNextOpen) {
						FindObjectOfType<UIMsgTipBox> ().SetInfo ("下版本开放");
					} else {
						FindObjectOfType<UIMsgTipBox> ().SetInfo ("开启条件：征服世界1-9");
					}
				}
			} else if (ps == 10) {
				if (FindObjectOfType<mainManage> () != null) {
					mainManage.Instance.btn_lianmeng.GetComponent<UIButton> ().tweenTarget.GetComponent<UISprite> ().spriteName = "icon_10_gray";
					mainManage.Instance.btn_lianmeng.GetComponent<UIButton> ().normalSprite = "icon_10_gray";
					mainManage.Instance.btn_lianmeng.GetComponent<UIButton> ().pressedSprite = "icon_10_gray";
				}
				if (click != 0) {
					UIManager.Instance.ActiveMsgBox ();
					if (!UIManager.isNextOpen) {
						FindObjectOfType<UIMsgTipBox> ().SetInfo ("下版本开放");
					} else {
						FindObjectOfType<UIMsgTipBox> ().SetInfo ("开启条件：征服世界1-7");
					}
				}
			} else if (ps == 12) {
				if (FindObjectOfType<mainManage> () != null) {
					mainManage.Instance.btn_yanxindian.GetComponent<UIButton> ().tweenTarget.GetComponent<UISprite> ().spriteName = "icon_9_gray";
					mainManage.Instance.btn_yanxindian.GetComponent<UIButton> ().normalSprite = "icon_9_gray";
					mainManage.Instance.btn_yanxindian.GetComponent<UIButton> ().pressedSprite = "icon_9_gray";
				}
				if (click != 0) {
					UIManager.Instance.ActiveMsgBox ();
					if (!UIManager.isNextOpen) {
						FindObjectOfType<UIMsgTipBox> ().SetInfo ("下版本开放");
					} else {
						FindObjectOfType<UIMsgTipBox> ().SetInfo ("开启条件：征服世界1-2");
					}
				}
			} else if (ps == 11) {
				if (FindObjectOfType<mainManage> () != null) {
					mainManage.Instance.btn_linyange.GetComponent<UIButton> ().tweenTarget.GetComponent<UISprite> ().spriteName = "icon_12_gray";
					mainManage.Instance.btn_linyange.GetComponent<UIButton> ().normalSprite = "icon_12_gray";
					mainManage.Instance.btn_linyange.GetComponent<UIButton> ().pressedSprite = "icon_12_gray";
					// Position 11 is the only one in this method that also grays a child sprite,
					// found by the name "text" through transform.Find.
					mainManage.Instance.btn_linyange.transform.Find ("text").GetComponent<UISprite> ().spriteName = "text_btn_gray_lingyange";
				}
				if (click != 0) {
					UIManager.Instance.ActiveMsgBox ();
					if (!UIManager.isNextOpen) {
						FindObjectOfType<UIMsgTipBox> ().SetInfo ("下版本开放");
					} else {
						FindObjectOfType<UIMsgTipBox> ().SetInfo ("开启条件：征服世界2-9");
					}
				}
			}
		} else {
			// With isNeed zero, no sprite is changed and the result flag is ignored. Only 16 and
			// 27 respond, and only on click.
			if (ps == 16) {
				if (click != 0) {
					UIMainMenu_HouGong.Instance.ActiveYuHuaYuan ();
				}
			} else if (ps == 27) {
				if (click != 0) {
					UIManager.Instance.ActiveWaiWuFu ();
				}
			}
		}
	}

	/// <summary>
	/// After a send is confirmed, asks the server for the message list of the same channel type.
	/// That reply is not handled in this method.
	/// </summary>
	private void doSendMsgResult (string str)
	{
		JsonData data = JsonMapper.ToObject (str);
		int type = int.Parse ((string)data ["type"]);
		ToServer.GetInstance ().AskFindMsg (type);
	}

	/// <summary>
	/// Replaces the channel's message list. msgInfo is JSON text for an array whose entries each
	/// need string "msg" and "name" fields. Types 1, 2 and 3 set the channel button's label. Any
	/// other type leaves the label as it was, but the list is still replaced and redrawn.
	/// </summary>
	private void doMsgResult (string str)
	{
		JsonData data = JsonMapper.ToObject (str);
		int type = int.Parse ((string)data ["type"]);
		JsonData fzInfoData = JsonMapper.ToObject ((string)data ["msgInfo"]);
		UIJL_PingDao.Instance.m_cheatList.Clear ();
		if (fzInfoData.IsArray) {
			for (int i = 0; i < fzInfoData.Count; i++) {
				CheatInfo info = new CheatInfo ();
				info.content = (string)fzInfoData [i] ["msg"];
				info.name = (string)fzInfoData [i] ["name"];
				UIJL_PingDao.Instance.m_cheatList.Add (info);
			}
		}
		if (type == 1) {
			UIJL_PingDao.Instance.btn_channel.GetComponentInChildren<UILabel> ().text = "综合频道";
		} else if (type == 2) {
			UIJL_PingDao.Instance.btn_channel.GetComponentInChildren<UILabel> ().text = "联姻频道";
		} else if (type == 3) {
			UIJL_PingDao.Instance.btn_channel.GetComponentInChildren<UILabel> ().text = "活动频道";
		}
		UIJL_PingDao.Instance.UpdateMsgList ();
	}

	/// <summary>
	/// Reads three parallel arrays, each sent as JSON text, matched by index: member objects, NP
	/// values and join times. npInfo and timeInfo must each be at least as long as the member
	/// array. Both panel lists receive the same entries in the same order, and only then are both
	/// panels refreshed.
	/// </summary>
	private void doLmMemberResult (string str)
	{
		JsonData data = JsonMapper.ToObject (str);
		JsonData listData = JsonMapper.ToObject ((string)data ["LmMemberInfo"]);
		JsonData npData = JsonMapper.ToObject ((string)data ["npInfo"]);
		JsonData timeData = JsonMapper.ToObject ((string)data ["timeInfo"]);
		UILM_CreateMiracle.Instance.m_memInfo.Clear ();
		UILM_MemberPanel.Instance.m_memberList.Clear ();
		if (listData.IsArray) {
			for (int i = 0; i < listData.Count; i++) {
				lmMemberInfo inf = new lmMemberInfo ();
				inf.jiansheType = (int)listData [i] ["jiansheType"];
				inf.memName = (string)listData [i] ["playerName"];
				inf.position = (int)listData [i] ["lmPosition"];
				inf.contribution = (int)listData [i] ["lmContribution"];
				inf.todayConsume = (int)listData [i] ["todayConsume"];
				inf.totalConsume = (int)listData [i] ["totalConsume"];
				inf.time = (string)timeData [i];
				inf.NPValue = (int)npData [i];
				UILM_MemberPanel.Instance.m_memberList.Add (inf);
				UILM_CreateMiracle.Instance.m_memInfo.Add (inf);
			}
		}
		UILM_MemberPanel.Instance.UpdateList ();
		UILM_MemberPanel.Instance.UpdateList ();
		UILM_CreateMiracle.Instance.UpdateXQList ();
	}

	/// <summary>
	/// Handles the reply to the daily construction. Money is parsed as long and gold as int. myInfo
	/// and lmInfo are nested JSON text handed to dealMyLmInfo and dealLmInfo, and the second call's
	/// result replaces UILM_MainPanel's myLm before the panels are redrawn.
	/// </summary>
	private void doConstructResult (string str)
	{
		JsonData data = JsonMapper.ToObject (str);
		GameMain.GetInstance ().Me.m_nationalPower.m_money = long.Parse ((string)data ["money"]);
		GameMain.GetInstance ().Me.m_Gold = int.Parse ((string)data ["gold"]);
		JsonData mydata = JsonMapper.ToObject ((string)data ["myInfo"]);
		JsonData lmData = JsonMapper.ToObject ((string)data ["lmInfo"]);
		dealMyLmInfo (mydata);
		UILM_MainPanel.Instance.myLm = dealLmInfo (lmData);
		UILM_MainPanel.Instance.SetPanelInfo ();
		UILM_ConstructForDay.Instance.SetInfo ();
		// The message box is activated before the search, because Unity's FindObjectOfType returns
		// only active objects.
		UIManager.Instance.ActiveMsgBox ();
		FindObjectOfType<UIMsgTipBox> ().SetInfo ("完成今日建设，请明日继续");
	}

	/// <summary>
	/// Writes the new donation count to both alliance panels. It writes the alliance's level, four
	/// mc values and combat ability into the existing myLm object, so myLm must already be set.
	/// money is read with ToString before long.Parse, so it is accepted whether the JSON holds it
	/// as a number or as a string.
	/// </summary>
	private void doJuanXianResult (string str)
	{
		JsonData data = JsonMapper.ToObject (str);
		UILM_MainPanel.Instance.selfInfo.jxCount = int.Parse ((string)data ["JXcount"]);
		UILM_CreateMiracle.Instance.curJXCount = int.Parse ((string)data ["JXcount"]);
		UILM_MainPanel.Instance.myLm.qjLevel = (string)data ["qjLevel"];
		UILM_MainPanel.Instance.myLm.mc_bus = int.Parse ((string)data ["mcBus"]);
		UILM_MainPanel.Instance.myLm.mc_agr = int.Parse ((string)data ["mcAgr"]);
		UILM_MainPanel.Instance.myLm.mc_mol = int.Parse ((string)data ["mcMol"]);
		UILM_MainPanel.Instance.myLm.mc_pol = int.Parse ((string)data ["mcPol"]);
		UILM_MainPanel.Instance.myLm.combatAbility = float.Parse ((string)data ["CombatAbility"]);
		GameMain.GetInstance ().Me.m_nationalPower.m_money = long.Parse (data ["money"].ToString ());
		UILM_CreateMiracle.Instance.SetPanelInfo ();
		UILM_CreateMiracle.Instance.UpdateListInfo ();
		UILM_CreateMiracle.Instance.SetChoosePanel ();
	}

	/// <summary>
	/// Gold is updated for every ps value, but the exchange list is rebuilt only for ps 15. Each
	/// info entry "a,b,c" becomes one ThreeData, and any parts after the third are ignored.
	/// </summary>
	private void doShuaXinResult (string str)
	{
		JsonData data = JsonMapper.ToObject (str);
		int ps = int.Parse ((string)data ["ps"]);
		GameMain.GetInstance ().Me.m_Gold = int.Parse ((string)data ["gold"]);
		if (ps == 15) {
			GameMain.GetInstance ().Me.m_shuaxiCount = int.Parse ((string)data ["sxCount"]);
			JsonData infoData = JsonMapper.ToObject ((string)data ["info"]);
			UIHG_THD_DuiHuan.Instance.m_InfoList.Clear ();
			if (infoData.IsArray) {
				for (int i = 0; i < infoData.Count; i++) {
					string[] info = ((string)infoData [i]).Split (',');
					ThreeData data2 = new ThreeData ();
					data2.m_First = int.Parse (info [0]);
					data2.m_Second = int.Parse (info [1]);
					data2.m_third = int.Parse (info [2]);
					UIHG_THD_DuiHuan.Instance.m_InfoList.Add (data2);
				}
			}
			UIHG_THD_DuiHuan.Instance.UpdateList ();
		}
	}

	/// <summary>
	/// ps selects the target panel. For 10 and 34, each entry needs four comma-separated integers:
	/// "101,5,200,1" adds ThreeData (101,5,200) to m_data and 1 to the parallel list. For 17 and
	/// 15, only the first three parts are used. Any other ps parses info but changes nothing.
	/// </summary>
	private void doExtractItemResult (string str)
	{
		JsonData data = JsonMapper.ToObject (str);
		JsonData info = JsonMapper.ToObject ((string)data ["info"]);
		int ps = int.Parse ((string)data ["ps"]);

		if (ps == 10 || ps == 34) {
			UILM_DuiHuanPanel.Instance.list.Clear ();
			UILM_DuiHuanPanel.Instance.m_data.Clear ();
			if (info.IsArray) {
				for (int i = 0; i < info.Count; i++) {
					string[] str2 = ((string)info [i]).Split (',');
					ThreeData data1 = new ThreeData ();
					data1.m_First = int.Parse (str2 [0]);
					data1.m_Second = int.Parse (str2 [1]);
					data1.m_third = int.Parse (str2 [2]);

					UILM_DuiHuanPanel.Instance.m_data.Add (data1);
					UILM_DuiHuanPanel.Instance.list.Add (int.Parse (str2 [3]));
				}
			}
			// 10 and 34 share the same data lists and differ only in which panel view is drawn.
			if (ps == 10) {
				UILM_DuiHuanPanel.Instance.SetItemInfo ();
			} else {
				UILM_DuiHuanPanel.Instance.SetHighterInfo ();
			}
		} else if (ps == 17) {
			UIMainMenu_JiangShiFuBen.Instance.m_itemInfo.Clear ();
			if (info.IsArray) {
				for (int i = 0; i < info.Count; i++) {
					string[] str2 = ((string)info [i]).Split (',');
					ThreeData data1 = new ThreeData ();
					data1.m_First = int.Parse (str2 [0]);
					data1.m_Second = int.Parse (str2 [1]);
					data1.m_third = int.Parse (str2 [2]);
					UIMainMenu_JiangShiFuBen.Instance.m_itemInfo.Add (data1);
				}
			}
			UIMainMenu_JiangShiFuBen.Instance.UpdateItemList ();
		} else if (ps == 15) {
			UIHG_THD_DuiHuan.Instance.m_InfoList.Clear ();
			if (info.IsArray) {
				for (int i = 0; i < info.Count; i++) {
					string[] str2 = ((string)info [i]).Split (',');
					ThreeData data1 = new ThreeData ();
					data1.m_First = int.Parse (str2 [0]);
					data1.m_Second = int.Parse (str2 [1]);
					data1.m_third = int.Parse (str2 [2]);
					UIHG_THD_DuiHuan.Instance.m_InfoList.Add (data1);
				}
			}
			UIHG_THD_DuiHuan.Instance.UpdateList ();
		}
	}

}
