/*
 * Drives the main screen's popups end to end. Each test builds a Harness, queues canned server
 * answers by request code with Reply and game tables with Table, then calls Enter, which loads the
 * item table, starts the game and clicks through to the main screen. Steps run as Run commands
 * ("click", "call", "type", "frames", "show"). Assertions read the "show" text dump, the message
 * box text from Box, the requests logged by Logged, or live component fields and the shared player
 * on GameMain's Me. When a test needs a different answer the next time, it registers the same code
 * again just before the action that sends it.
 */
using System;
using UnityEngine;
using Xunit;
using static Harness;

/// <summary>
/// Jobs S3-S9 (the main screen's popups: mail, activities, fortune sticks, sign-in, store, chat, settings)
/// through the start's scenes.
/// </summary>
public class PopupsTests
{
	/// <summary>
	/// Tab-separated item table: a header row, then id, name, icon sprite number and the other
	/// columns. Row 6 has icon 4, which is why "6 [4]" appears in the store and banquet dumps; id
	/// 47 is the speed-up prop the cooldown draw asks for.
	/// </summary>
	const string Items = "id\tname\ticon\tobj\ttype\tvalue\tfujia\tconsume\tdetail\n5\t人参\t3\t0\t1\t10\t0\t2\t补气\n6\t灵芝\t4\t0\t1\t10\t0\t2\t安神\n7\t雪莲\t8\t0\t1\t10\t0\t2\t清心\n47\t加速符\t9\t0\t1\t10\t0\t2\t减时\n";

	// Signed in, on the main screen, with the item table.
	static Harness Enter(Harness game, string items = Items)
	{
		// The table goes in before Start, the same order every caller keeps for its own Table and
		// Reply calls.
		game.Table("ItemData.txt", items);
		game.Start();
		// Login then start lead from the sign-in scene to the main screen, where each test begins.
		game.Run("click btn_login");
		game.Run("click btn_start");
		return game;
	}

	// S3: the message list with its unread count; claiming the second row's reward shows its items and redraws
	// the list as claimed; claiming again and an empty CD key answer with the code's messages.
	[Fact]
	public void S3_MailClaimAndCdKey()
	{
		using (Harness game = new Harness())
		{
			// Each mail entry is a pipe-separated row of id, kind, title, flag and time. Row 2's
			// flag is 0 and it is the only such row, matching the "1/9" count. Row 1, flagged 1,
			// is the one later refused as already claimed.
			game.Reply(397, "{\"ErrorCode\":\"398\",\"info\":" + S("[\"1|1|登基大礼|1|2024-05-01 10:00:00\",\"2|2|麟德殿奖励|0|2024-06-02 08:00:00\"]") + "}");
			// propInfo lists id,count pairs joined by "&", so the first tip names 人参 (id 5). The
			// gold value replaces the shown amount with 520.
			game.Reply(399, "{\"ErrorCode\":\"400\",\"propInfo\":\"5,2&6,1\",\"type\":\"1\",\"yhJiFen\":\"0\",\"gold\":\"520\"}");
			Enter(game);
			game.Run("call mainManage AskEmail");
			string mail = game.Run("show");
			Assert.Contains("msgNum \"1/9\"", mail);
			Assert.Contains("content \"[系统消息] 登基大礼\"", mail);
			Assert.Contains("shijian \"日期：2024年5月1日\"", mail);
			Assert.Contains("content \"[麟德殿] 麟德殿奖励\"", mail);

			// Registered before the claim so the reload that follows lists only row 2, now flagged
			// 1. This is why the count falls to 0/9 and the system row's title is gone.
			game.Reply(397, "{\"ErrorCode\":\"398\",\"info\":" + S("[\"2|2|麟德殿奖励|1|2024-06-02 08:00:00\"]") + "}");
			// The claim request carries the row's id, 2; the expected text keeps token=*** in the
			// form the log writes it.
			Assert.Contains("ErrorCode=399&account=player1_1&token=***&id=2", game.Logged("click msgPanel/grid/2/btn_lq"));
			string claimed = game.Run("show");
			Assert.Contains("oneItemTip(Clone) \"人参\"", claimed);
			Assert.Contains("m_GoldText \"520\"", claimed);
			Assert.Contains("msgNum \"0/9\"", claimed);
			Assert.DoesNotContain("登基大礼", claimed);
			// Claiming a row already flagged 1 answers with the code's message. The box must be
			// closed with btn_sure before the next panel is used.
			game.Run("click msgPanel/grid/1/btn_lq");
			Assert.Equal("已领取", game.Box());
			game.Run("click btn_sure");

			game.Run("call UIMainMenu_Message ShowKeyPanel");
			// With the key field left empty, the exchange is refused with a message; this test
			// registers no answer for it.
			game.Run("call UIMainMenu_Message AskDuihuan");
			Assert.Equal("请输入兑换码", game.Box());
		}
	}

	// S4: the banquet opens on weekends only; past that check two of its three items are picked (a third
	// pick is refused), claimed, and the finish view returns to the activity after ten seconds.
	[Fact]
	public void S4_BanquetActivity()
	{
		using (Harness game = new Harness())
		{
			// gainInfo names two items, matching the two entries expected in m_propNumList after
			// the claim.
			game.Reply(306, "{\"ErrorCode\":\"307\",\"ps\":\"18\",\"propInfo\":\"5|3,6|1\",\"gainInfo\":\"5,1|6,1\"}");
			// Three items: the banquet offers three different ones.
			Enter(game, Items.Substring(0, Items.IndexOf("\n47")));
			game.Run("call mainManage ActiveHuoDongPanel");
			UIMainMenu_HuoDong activity = UIMainMenu_HuoDong.Instance;
			game.Run("call UIMainMenu_HuoDong ActiveYanHuiPanel");
			// isCanEnter depends on the real clock, so on a refused day the test checks the
			// refusal and then shows the banquet view directly. The rest of the test then runs the
			// same on any day.
			if (!activity.isCanEnter())
			{
				Assert.Equal("未到活动时间", game.Box());
				Assert.False(activity.yhPanel.gameObject.activeSelf);
				game.Run("click btn_sure");
				activity.mainPanel.SetActive(false);
				activity.yhPanel.gameObject.SetActive(true);
				activity.yhPanel.OnActivePanel();
			}
			string items = game.Run("show");
			Assert.Contains("5 [3]", items);
			Assert.Contains("6 [4]", items);
			Assert.Contains("7 [8]", items);
			// Claiming with nothing picked gives "请选择". The box after the third click is the
			// refusal, since two picks fill the selection.
			game.Run("call UIHD_FuYanPanel AskLingQu");
			Assert.Equal("请选择", game.Box());
			game.Run("click btn_sure");
			game.Run("click 5");
			game.Run("click 6");
			game.Run("click 7");
			Assert.Equal("选择完毕，请领取", game.Box());
			game.Run("click btn_sure");
			game.Run("call UIHD_FuYanPanel AskLingQu");
			string done = game.Run("show");
			Assert.Contains("wcPanel", done);
			Assert.Contains("oneItemTip(Clone) \"人参\"", done);
			Assert.Equal(2, GameMain.GetInstance().Me.m_propNumList.Count);
			// 220 frames run past the ten-second finish view, after which the activity's main
			// panel is back.
			game.Run("frames 220");
			Assert.True(activity.mainPanel.activeSelf);
			// The activity's time label is filled again on return and ends in 日.
			Assert.EndsWith("日", activity.time.text);
		}
	}

	// S5: a draw shakes the tube, shows the stick after five seconds, then its verse and reward.
	[Fact]
	public void S5_DrawAFortuneStick()
	{
		using (Harness game = new Harness())
		{
			// Row 11 has type 1 and level 2, and the draw answer names qwId 11. The asserted type
			// and level sprites and the verse text come from this row.
			game.Table("Qianwen.txt", "id\ttype\tlevel\ta\tb\tqianwen\n11\t1\t2\t0\t0\t有缘千里来相会\n");
			game.Reply(195, "{\"ErrorCode\":\"196\",\"cqCount\":\"3\",\"type\":\"1\",\"recoverTime\":\"0\"}");
			// awardInfo "6,2" is item id and count, shown as 灵芝 (id 6) with +2.
			game.Reply(197, "{\"ErrorCode\":\"198\",\"qwId\":\"11\",\"type\":\"1\",\"awardInfo\":\"6,2\"}");
			Enter(game);
			game.Run("call mainManage ActiveQiFuPanel");
			Assert.Contains("yuan_num \"3\"", game.Run("show"));
			game.Run("click btn_qifu");
			Assert.Contains("qianTong", game.Run("show"));
			// The draw first shows the shaking tube; 120 frames pass the five seconds before the
			// stick appears.
			game.Run("frames 120");
			Assert.Contains("qian [shangqian]", game.Run("show"));
			game.Run("click qian");
			string verse = game.Run("show");
			Assert.Contains("qw_type [yinyuanqian]", verse);
			Assert.Contains("qw_level [shangqian_txt]", verse);
			Assert.Contains("qw_context \"有缘千里来相会\"", verse);
			Assert.Contains("qw_reward \"灵芝  +2\"", verse);
			game.Run("call UIMainMenu_QiFu CloseQianWenPanel");
			Assert.True(UIMainMenu_QiFu.Instance.btn_qifu.activeSelf);
		}
	}

	// S5: wealth is refused while love draws are left; during the cooldown a draw offers the speed-up
	// prop, and its confirmation asks the server and reloads the count.
	[Fact]
	public void S5_OrderAndCooldown()
	{
		using (Harness game = new Harness())
		{
			// recoverTime 125 puts the panel in cooldown. After three frames only the label's
			// prefix "00:02:0" is checked, since the countdown may already have ticked.
			game.Reply(195, "{\"ErrorCode\":\"196\",\"cqCount\":\"2\",\"type\":\"1\",\"recoverTime\":\"125\"}");
			game.Reply(222, "{\"ErrorCode\":\"223\",\"position\":\"33\",\"gold\":\"480\"}");
			Enter(game);
			game.Run("call mainManage ActiveQiFuPanel");
			game.Run("frames 3");
			string tip = game.Run("show");
			Assert.Contains("lab_time \"(冷却时间: 00:02:0", tip);
			Assert.Contains("lab_num \"2次\"", tip);

			// The wealth tab gets its own counts, but the draw is still refused because love draws
			// remain. PrayerOrder checks that rule case by case.
			game.Reply(195, "{\"ErrorCode\":\"196\",\"cqCount\":\"1\",\"type\":\"2\",\"recoverTime\":\"0\"}");
			game.Run("click btn_caiyun");
			game.Run("click btn_qifu");
			Assert.Equal("姻缘祈福次数未用完", game.Box());
			game.Run("click btn_sure");

			// Back on love with a cooldown, a draw offers the speed-up prop (id 47), whose held
			// count is 0.
			game.Reply(195, "{\"ErrorCode\":\"196\",\"cqCount\":\"2\",\"type\":\"1\",\"recoverTime\":\"125\"}");
			game.Run("click btn_yinyuan");
			game.Run("click btn_qifu");
			Assert.Equal("需要消耗加速符\n（拥有数量：0)", game.Box());
			// Registered before confirming: the confirmation sends 222, answered with gold 480.
			// The count then reloads as 3 with no cooldown, so isWaiting ends false.
			game.Reply(195, "{\"ErrorCode\":\"196\",\"cqCount\":\"3\",\"type\":\"1\",\"recoverTime\":\"0\"}");
			game.Run("click btn_sure");
			Assert.Null(game.Find<UIMsgTipBox>());
			Assert.Equal(480, GameMain.GetInstance().Me.m_Gold);
			Assert.False(UIMainMenu_QiFu.Instance.isWaiting);
			Assert.Contains("yuan_num \"3\"", game.Run("show"));
		}
	}

	// S6: the calendar marks the signed days and the day-reward boxes; an unreached box is refused, a
	// reached one is claimed, and signing today marks it.
	[Fact]
	public void S6_SignInCalendar()
	{
		using (Harness game = new Harness())
		{
			// The calendar follows the current month, so Day(d) formats day d of this month in the
			// yyyy-MM-dd form the answers use.
			DateTime now = DateTime.Now;
			string Day(int d) { return new DateTime(now.Year, now.Month, d).ToString("yyyy-MM-dd"); }
			int today = now.Day;
			// Type 2 rows first: the boxes are named from the whole table in its order.
			game.Table("qdAward.txt", "type\tid\titemID\titemNum\n2\t1\t5,7\t1,3\n2\t28\t6\t5\n1\t1\t5\t2\n");
			// Only day 1 is signed and no award is claimed, giving "1天" and an unclaimed one-day
			// box.
			game.Reply(328, "{\"ErrorCode\":\"329\",\"type\":\"2\",\"qdInfo\":" + S("[\"" + Day(1) + "\"]") + ",\"awardInfo\":\"[]\"}");
			game.Reply(332, "{\"ErrorCode\":\"333\",\"gold\":\"650\",\"type\":\"2\",\"zbInfo\":\"1,0|0,0\"}");
			game.Reply(330, "{\"ErrorCode\":\"331\"}");
			Enter(game);
			game.Run("call mainManage ActiveQianDaoPanel");
			string calendar = game.Run("show");
			Assert.Contains("qdCount \"1天\"", calendar);
			Assert.Contains("txt_qiandao \"签到1天\"", calendar);
			Assert.Contains("txt_qiandao \"满勤\"", calendar);
			// The dump is indented, so this checks that day 1's Num label is followed directly by
			// its Btn mark at fourteen spaces. Removing "\r" lets the check hold with either line
			// ending.
			Assert.Contains("Num \"1\"\n" + new string(' ', 14) + "Btn", calendar.Replace("\r", ""));

			// The month's last day holds the full-attendance box. With only one day signed, its
			// claim is refused as 未达成.
			game.Run("click " + DateTime.DaysInMonth(now.Year, now.Month));
			Assert.Contains("title \"满勤奖励\"", game.Run("show"));
			game.Run("call UIQD_AwardPanel AskGetAward");
			Assert.Equal("未达成", game.Box());
			game.Run("click btn_sure");

			game.Run("click 1");
			string award = game.Run("show");
			Assert.Contains("title \"签到1天奖励\"", award);
			Assert.Contains("m_name \"雪莲\"", award);
			// The reload after the claim lists award 1 as taken ("1|1"), which stamps the box with
			// bg_yiqian.
			game.Reply(328, "{\"ErrorCode\":\"329\",\"type\":\"2\",\"qdInfo\":" + S("[\"" + Day(1) + "\"]") + ",\"awardInfo\":" + S("[\"1|1\"]") + "}");
			game.Run("call UIQD_AwardPanel AskGetAward");
			string claimed = game.Run("show");
			Assert.Contains("m_GoldText \"650\"", claimed);
			Assert.Contains("oneItemTip(Clone) \"人参\"", claimed);
			Assert.Contains("bg_yiqian", claimed);

			// Signing today: the day's label is the calendar button the player presses.
			Transform dates = game.Find<Calendar>().transform.Find("Dates");
			// Scans the active Dates children for the one whose Num label shows today's number; if
			// several match, the last one wins.
			Transform cell = null;
			for (int i = 0; i < dates.childCount; i++)
			{
				Transform item = dates.GetChild(i);
				if (item.gameObject.activeSelf && item.Find("Num").GetComponent<UILabel>().text == today.ToString()) cell = item;
			}
			// This reload adds today to the signed days, so the cell shows its Btn mark and the
			// count becomes 2天.
			game.Reply(328, "{\"ErrorCode\":\"329\",\"type\":\"2\",\"qdInfo\":" + S("[\"" + Day(1) + "\",\"" + Day(today) + "\"]") + ",\"awardInfo\":" + S("[\"1|1\"]") + "}");
			game.Run("click " + cell.name + "/Num");
			Assert.True(cell.Find("Btn").gameObject.activeSelf);
			Assert.Contains("qdCount \"2天\"", game.Run("show"));
		}
	}

	// S6: the cumulative-login tab lists its rewards, claimed ones stamped; claiming shows the day's items.
	[Fact]
	public void S6_CumulativeLogin()
	{
		using (Harness game = new Harness())
		{
			// Type 1 rows are the cumulative-login rewards. Day 2 gives items 6 and 7 with counts
			// 1 and 3, which is the source of "累登2天" and "x3".
			game.Table("qdAward.txt", "type\tid\titemID\titemNum\n2\t3\t5\t1\n1\t1\t5\t2\n1\t2\t6,7\t1,3\n");
			// Award 1 is already claimed and lxLogin is 2. Row 1 is stamped with bg_ylq and its
			// button is hidden, while row 2 can still be claimed.
			game.Reply(328, "{\"ErrorCode\":\"329\",\"type\":\"1\",\"awardInfo\":" + S("[\"1|1\"]") + ",\"lxLogin\":\"2\"}");
			game.Reply(332, "{\"ErrorCode\":\"333\",\"gold\":\"600\",\"type\":\"1\",\"zbInfo\":\"1,0|0,0\"}");
			Enter(game);
			game.Run("call mainManage ActiveQianDaoPanel");
			game.Run("call UIMainMenu_QianDao AskLeiDengInfo");
			string rows = game.Run("show");
			Assert.Contains("yidengCount \"2天\"", rows);
			Assert.Contains("shengyuCount \"5天\"", rows);
			Assert.Contains("m_name \"累登2天\"", rows);
			Assert.Contains("num2 \"x3\"", rows);
			Assert.False(GameObjectAt("1").GetComponent<UiSlotLd>().btn_lq.activeSelf);
			Assert.True(GameObjectAt("1").GetComponent<UiSlotLd>().bg_ylq.activeSelf);
			game.Run("click 2/btn_lq");
			string claimed = game.Run("show");
			Assert.Contains("oneItemTip(Clone) \"灵芝\"", claimed);
			Assert.Contains("m_GoldText \"600\"", claimed);
			// After the claim, the first zhenbao entry's m_Second is 1, the first value of zbInfo
			// "1,0|0,0".
			Assert.Equal(1, GameMain.GetInstance().Me.m_zhenbaoNumList[0].m_Second);
		}
	}

	/// <summary>
	/// Looks up an object by the same path form the click commands use.
	/// </summary>
	static GameObject GameObjectAt(string path)
	{
		return Commands.Find(path);
	}

	// S7: today's recharge (the counters reply) unlocks the recharge gift; the specials show price, rank
	// and the left count; a pack's purchase shows its items; the server's rank refusal shows its message.
	[Fact]
	public void S7_Store()
	{
		using (Harness game = new Harness())
		{
			// Row 1 is the type 1 recharge gift, whose bar target is 100. Row 2 is a special for
			// VIP3 with a limit of 5, and row 3 is open to all with a limit of 2.
			game.Table("shangcheng.txt", "id\ttype\tpropId\tpropNum\tauthority\tlimitNum\tprePrice\tcurPrice\n1\t1\t0,5,6\t0,2,1\t0,100\t1\t0\t0\n2\t2\t7\t1\tVIP,3\t5\t100\t80\n3\t2\t5\t1\t所有人,0\t2\t900\t800\n");
			game.Table("huodonglibao.txt", "id\tname\tprice\tstart\tend\titemId\titemNum\n9\t新春礼包\t300\t2020-01-01 00:00:00\t2099-01-01 00:00:00\t5,6\t2,3\n");
			// The first store answer has an empty INFO. With today's recharge still 0, the bar
			// reads 0/100 and claiming brings up no box.
			game.Reply(349, "{\"ErrorCode\":\"350\",\"type\":\"1\",\"INFO\":\"\"}");
			game.Reply(324, "{\"ErrorCode\":\"325\",\"gold\":\"500\",\"type\":\"1\"}");
			game.Reply(440, "{\"ErrorCode\":\"441\",\"buyCount\":\"2\"}");
			game.Reply(442, "{\"ErrorCode\":\"443\",\"gold\":\"200\",\"buyCount\":\"1\"}");
			Enter(game);
			game.Run("call mainManage ActiveStorePanel");
			Assert.Contains("jindu \"0/100\"", game.Run("show"));
			game.Run("click 1/btn_lq");
			Assert.Null(game.Find<UIMsgTipBox>());

			// today_czGold 120 lifts the bar to 120/100, past the 100 needed, so the next claim
			// succeeds with 领取成功.
			game.Reply(312, "{\"ErrorCode\":\"313\",\"gameInfo\":" + S("{\"total_czGold\":120,\"total_fpzCount\":0,\"total_levyCount\":\"0|0|0\",\"total_ngCount\":0,\"total_pyhzCount\":0,\"total_pyzzCount\":0,\"total_xfCount\":0,\"total_ylCount\":0,\"today_ylCount\":0,\"today_xfCount\":0,\"today_pyzzCount\":0,\"today_pyhzCount\":0,\"today_ngCount\":0,\"today_levyCount\":\"0|0|0\",\"today_fpzCount\":0,\"today_czGold\":120,\"czHuoYueDian\":0,\"zhuanyunCount\":0,\"banyanhuiCount\":\"0,0\",\"lxLogin\":1,\"lxqdCount\":0,\"zhaojianCount\":0}") + "}");
			game.Run("call mainManage ActiveStorePanel");
			game.Run("call UIMainMenu_Store AskCZLBInfo");
			string gifts = game.Run("show");
			Assert.Contains("jindu \"120/100\"", gifts);
			Assert.Contains("itemNum1 \"x100\"", gifts);
			Assert.Contains("6 [4]", gifts);
			game.Run("click 1/btn_lq");
			Assert.Equal("领取成功", game.Box());
			game.Run("click btn_sure");

			// "2|4" means item 2 has been bought 4 times against its limit of 5, leaving
			// prop_limitNum at 1.
			game.Reply(349, "{\"ErrorCode\":\"350\",\"type\":\"2\",\"INFO\":" + S("[\"2|4\"]") + "}");
			game.Run("call UIMainMenu_Store AskSCInfo");
			string offers = game.Run("show");
			Assert.Contains("prop_name \"雪莲\"", offers);
			Assert.Contains("prop_authority \"VIP3\"", offers);
			Assert.Contains("prop_limitNum \"1\"", offers);
			Assert.Contains("prop_authority \"所有人\"", offers);
			Assert.False(GameObjectAt("3").GetComponent<UiSlotTeMai>().btn_lq.activeSelf);
			// Error code 327 answers the purchase of the VIP3 item and is shown as the rank
			// refusal.
			game.Reply(324, "{\"ErrorCode\":\"327\",\"type\":\"2\"}");
			game.Run("click 2/btn_lq");
			Assert.Equal("购买权限不够", game.Box());
			game.Run("click btn_sure");

			game.Run("call UIMainMenu_Store AskHDLBInfo");
			Assert.Contains("m_name \"新春礼包\"", game.Run("show"));
			game.Run("click 9/btn_buy");
			string bought = game.Run("show");
			// The limit label reads buyCount from the purchase answer (1), not the 2 from the
			// earlier query.
			Assert.Contains("lab_num \"限购数：1\"", bought);
			Assert.Contains("oneItemTip(Clone) \"人参\"", bought);
			Assert.Equal(200, GameMain.GetInstance().Me.m_Gold);
		}
	}

	// S8: a channel's messages, an empty message refused, one sent, a sender's details and blocking him.
	[Fact]
	public void S8_Chat()
	{
		using (Harness game = new Harness())
		{
			// Two chat lines for channel 2; the sender's name is shown with a trailing colon.
			game.Reply(265, "{\"ErrorCode\":\"266\",\"type\":\"2\",\"msgInfo\":" + S("[{\"name\":\"燕王\",\"msg\":\"联姻否\"},{\"name\":\"示例帝\",\"msg\":\"可\"}]") + "}");
			game.Reply(262, "{\"ErrorCode\":\"263\",\"type\":\"2\"}");
			game.Reply(407, "{\"ErrorCode\":\"408\",\"info\":" + S("{\"name\":\"燕王\",\"levelInfo\":\"征服世界1-2\",\"busValue\":10,\"agrValue\":20,\"polValue\":30,\"molValue\":40,\"zhangong\":5,\"slValue\":6,\"qmdValue\":7,\"npValue\":100,\"playerId\":10002}") + "}");
			game.Reply(409, "{\"ErrorCode\":\"410\"}");
			Enter(game);
			game.Run("call mainManage ActiveJiaoLiuPanel");
			game.Run("click btn_channel");
			game.Run("click pindao2");
			string chat = game.Run("show");
			Assert.Contains("Label \"联姻频道\"", chat);
			Assert.Contains("m_name \"燕王:\"", chat);
			Assert.Contains("content \"联姻否\"", chat);
			Assert.Equal(2, UIJL_PingDao.Instance.channelID);

			// An empty message is refused before anything is sent.
			game.Run("call UIJL_PingDao SendInfo");
			Assert.Equal("输入信息", game.Box());
			game.Run("click btn_sure");
			game.Run("click btn_input");
			game.Run("type input_content 何日成婚");
			game.Run("call UIJL_PingDao InfoConfirm");
			game.Run("call UIJL_PingDao SendInfo");
			// After a send, the input button returns to its placeholder text.
			Assert.Equal("点击这里输入信息", UIJL_PingDao.Instance.btn_input.GetComponentInChildren<UILabel>().text);

			// Row 2 is the player's own line (示例帝, the name the settings show) and opens no
			// functions; row 1, another player's line, does.
			game.Run("click 2");
			Assert.False(UIJL_PingDao.Instance.m_fuctionPanel.activeSelf);
			game.Run("click 1");
			Assert.True(UIJL_PingDao.Instance.m_fuctionPanel.activeSelf);
			game.Run("call UIJL_PingDao AskDetailInfo");
			string detail = game.Run("show");
			Assert.Contains("m_levelInfo \"征服世界1-2\"", detail);
			Assert.Contains("m_npValue \"100\"", detail);
			Assert.Contains("m_id \"10002\"", detail);
			game.Run("call UIJL_PingDao AskPinBi");
			Assert.StartsWith("屏蔽该玩家消息？", game.Box());
			// Confirming the block closes the box.
			game.Run("click btn_sure");
			Assert.Null(game.Find<UIMsgTipBox>());
		}
	}

	// S9: an empty name is refused, a new one set; the music switch; the block list and a removal; back to
	// the server choice.
	[Fact]
	public void S9_Settings()
	{
		using (Harness game = new Harness())
		{
			// The rename answer carries the new name and gold 490, and both are shown afterwards.
			game.Reply(73, "{\"ErrorCode\":\"74\",\"PlayerName\":\"新帝\",\"gold\":\"490\"}");
			game.Reply(413, "{\"ErrorCode\":\"414\",\"info\":" + S("[\"燕王,10002\",\"赵王,10003\"]") + "}");
			game.Reply(415, "{\"ErrorCode\":\"416\"}");
			Enter(game);
			game.Run("call mainManage ActiveSheZhiPanel");
			string info = game.Run("show");
			Assert.Contains("nickName \"示例帝\"", info);
			Assert.Contains("bianhao \"10001\"", info);
			game.Run("call UIMainMenu_SheZhi ShowModifyPanel");
			// An empty name is refused with "输入名字" before any rename.
			game.Run("call UIMainMenu_SheZhi AskModifyName");
			Assert.Equal("输入名字", game.Box());
			game.Run("click btn_sure");
			game.Run("type m_input 新帝");
			game.Run("call UIMainMenu_SheZhi AskModifyName");
			string renamed = game.Run("show");
			Assert.Contains("nickName \"新帝\"", renamed);
			Assert.Contains("m_GoldText \"490\"", renamed);
			Assert.False(UIMainMenu_SheZhi.Instance.modifyPanel.activeSelf);

			// AudioListener.pause is process-wide, so finally clears it even if an assertion
			// fails, keeping later tests unaffected.
			try
			{
				game.Run("click btn_yinyue");
				Assert.True(AudioListener.pause);
				game.Run("click btn_yinyue");
				Assert.False(AudioListener.pause);
			}
			finally
			{
				AudioListener.pause = false;
			}

			game.Run("call UIMainMenu_SheZhi ActivePingBiPanel");
			Assert.Contains("m_id \"编号：10003\"", game.Run("show"));
			// Registered before the removal so the reloaded block list holds only 10002. Row 2's
			// button is gone and row 1's remains.
			game.Reply(413, "{\"ErrorCode\":\"414\",\"info\":" + S("[\"燕王,10002\"]") + "}");
			game.Run("click 2/btn_remove");
			Assert.Null(Commands.Find("2/btn_remove"));
			Assert.NotNull(Commands.Find("1/btn_remove"));
			game.Run("call UIMainMenu_SheZhi SelectServer");
			// The server choice shows the new name under its "昵称：" prefix.
			Assert.Contains("nickName \"昵称：新帝\"", game.Run("show"));
		}
	}

	// Renaming needs 10 gold.
	[Theory]
	[InlineData(9, "元宝不足")]
	[InlineData(10, null)]
	public void RenameCost(int gold, string message)
	{
		using (Harness game = new Harness())
		{
			game.Reply(73, "{\"ErrorCode\":\"74\",\"PlayerName\":\"新帝\",\"gold\":\"0\"}");
			Enter(game);
			game.Run("call mainManage ActiveSheZhiPanel");
			// Gold is set after the panel opens and before the rename. With 9 the code refuses
			// with 元宝不足 and the name stays; with 10 Box is null and the name changes.
			GameMain.GetInstance().Me.m_Gold = gold;
			game.Run("type m_input 新帝");
			game.Run("call UIMainMenu_SheZhi AskModifyName");
			Assert.Equal(message, game.Box());
			Assert.Equal(message == null ? "新帝" : "示例帝", GameMain.GetInstance().Me.m_PlayerName);
		}
	}

	// The prayer kinds open in order: wealth after love is used up, the realm after wealth.
	[Theory]
	[InlineData(2, 1, 1, 0, "姻缘祈福次数未用完")]
	[InlineData(2, 0, 0, 0, "祈福次数已用完")]
	[InlineData(3, 0, 1, 1, "财运祈福次数未用完")]
	[InlineData(3, 0, 0, 0, "祈福次数已用完")]
	[InlineData(1, 0, 1, 1, "祈福次数已用完")]
	public void PrayerOrder(int type, int love, int wealth, int realm, string message)
	{
		using (Harness game = new Harness())
		{
			game.Reply(195, "{\"ErrorCode\":\"196\",\"cqCount\":\"0\",\"type\":\"3\",\"recoverTime\":\"0\"}");
			Enter(game);
			game.Run("call mainManage ActiveQiFuPanel");
			UIMainMenu_QiFu qifu = UIMainMenu_QiFu.Instance;
			// Type and counts are set directly, so the click checks only the order rule. For
			// example, type 1 with love 0 is refused as used up even though wealth and realm are
			// 1.
			qifu.type = type;
			qifu.YYNum = love;
			qifu.CYNum = wealth;
			qifu.GYNum = realm;
			game.Run("click btn_qifu");
			Assert.Equal(message, game.Box());
		}
	}

	// A mail row's kind: only system messages and the hall get a name.
	[Theory]
	[InlineData("1|1|甲|1|2024-05-01", "[系统消息] 甲")]
	[InlineData("2|2|乙|1|2024-05-01", "[麟德殿] 乙")]
	[InlineData("3|5|丙|1|2024-05-01", "[] 丙")]
	public void MailKind(string info, string content)
	{
		using (Harness game = new Harness())
		{
			Enter(game);
			// A bare row outside any panel; SetInfo alone fills its label, and kind 5 yields empty
			// brackets.
			UiSlotGfMsg row = new GameObject("row").AddComponent<UiSlotGfMsg>();
			row.SetInfo(info);
			Assert.Equal(content, row.content.text);
		}
	}

	// The cooldown label counts minutes past the hour without carrying them over.
	[Theory]
	[InlineData(125, "(冷却时间: 00:02:05)")]
	[InlineData(600, "(冷却时间: 00:10:00)")]
	[InlineData(3725, "(冷却时间: 00:62:05)")]
	public void CooldownLabel(int seconds, string text)
	{
		using (Harness game = new Harness())
		{
			game.Reply(195, "{\"ErrorCode\":\"196\",\"cqCount\":\"3\",\"type\":\"1\",\"recoverTime\":\"0\"}");
			Enter(game);
			game.Run("call mainManage ActiveQiFuPanel");
			// Sets the seconds directly and redraws. 3725 s is 62 min 5 s, shown as 00:62:05 with
			// the hours left at 00.
			UIMainMenu_QiFu.Instance.recoverTime = seconds;
			UIMainMenu_QiFu.Instance.UpdateTime();
			Assert.Equal(text, UIMainMenu_QiFu.Instance.lab_time.text);
		}
	}
}
