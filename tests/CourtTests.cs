/*
 * These tests build a scripted game session, log in, and drive the court screens through text
 * commands. Court registers data tables and canned server answers keyed by request code, runs the
 * two login clicks and returns the running Harness. Each test then registers further answers and
 * issues "call", "click" or "type" commands. It checks label text through Text, dialog text
 * through Box, sent requests through Logged, and the singletons' state. Any answer a screen needs
 * must be registered before the command that sends its request, so the order of Reply and Run
 * calls inside each test matters.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using Xunit;

/// <summary>Jobs P1-P4 (princes, ministers, famous generals) and N1-N3 (national power, rankings, achievements).</summary>
public class CourtTests
{
	static string J(object o)
	{
		// Nested payloads such as HuangZiInfo or DaChenInfo are passed through J first, so they
		// reach the client as JSON strings inside the outer JSON object, not as nested objects.
		return JsonSerializer.Serialize(o);
	}

	static object Prince(int id, int level, string name, int huoli, int jueWei)
	{
		// The anonymous type's property names become the JSON keys as written, spellings included,
		// so renaming one changes the key the client receives; huoLiNum and jueWei are the only
		// stats a caller can set here.
		return new { id, headId = 2, level, marry = false, molitary = 5, politics = 6, business = 7, agriculture = 8, name, skillId = 3, zhiziId = 1,
			motherId = 7, huoLiNum = huoli, jueWei, sex = 1, relation = 0, marryObject = 0, marryTime = "", ts_bus = 1, ts_agr = 0, ts_mol = 0, ts_pol = 0, peiyangCount = 1 };
	}

	static object Minister(int id, bool mingJiang = false, int level = 5, int czd = 10, string tbBus = "1,1", int hualing = 0, int peidian = 0)
	{
		// Defaults give a level-5, non-famous minister with 10 business growth and business
		// breakthrough "1,1"; zizhi values 2, 3, 4 and 5 for agriculture, business, military and
		// politics are what the reset and aptitude tests read back.
		return new { daChenId = id, level, jungong = 30, gongxun = 0, guanzhi = 0, money_to_up = 1200, zizhi_agriculture = 2, zizhi_business = 3, zizhi_molitary = 4,
			zizhi_politics = 5, mingJiang, xx_agr = 10, xx_bus = 20, xx_mol = 30, xx_pol = 40, renqi = 0, waijiaodian = 0, jcChushi = 0, toUp_money = 300, hualing,
			peidianCount = peidian, czd_bus = czd, czd_agr = 0, czd_pol = 0, czd_mol = 0, jc_agr = 1, jc_bus = 2, jc_mol = 3, jc_pol = 4, tb_agr = "0,0", tb_bus = tbBus,
			tb_mol = "0,0", tb_pol = "0,0", xiDian = "1,0,0,0", skill_bus = 20, skill_agr = 1, skill_pol = 1, skill_mol = 1, yxd_curWincount = 0, yxd_totalWinCount = 0,
			jc_curWincount = 0, jc_totalWinCount = 0, skill_bus_money = 100, skill_agr_money = 1800, skill_pol_money = 1800, skill_mol_money = 1800, upStarInfo = "0,0,0,0" };
	}

	static string Princes(string type, params object[] list)
	{
		// Wraps a prince list in the list reply whose ErrorCode is "132"; type selects which list
		// the client is answering, with "1" used for the study hall and "3" for the titled list.
		return J(new { ErrorCode = "132", type, propNum = "2|1|0|3", timeInfo = "[100,0,0]", HuangZiInfo = J(list) });
	}

	// The tables these screens read, the consort and prince lists, the ministers and the national power.
	static Harness Court(string kuojian = "0|0|2|0|0", System.Action<Harness> before = null)
	{
		// before runs after all default tables and replies below are registered and just before
		// Start, so a test can register its own table or reply under the same name or code to
		// replace a default.
		Harness game = new Harness();
		// Aptitude row 1 carries a limit of 5 in its limit column, the same number the study hall
		// shows as "3 / 5" for a level-3 prince.
		game.Table("ZiZhiData.txt", "id\tname\ta\tb\tlimit\tskill\n1\t甲等\t0\t0\t5\t2\n");
		// Prince titles 10-16 (sons) and 17-23 (daughters), one row of the title panel each.
		game.Table("DiWeiData.txt", "id\ttype\tstatusId\tname\tcond\tr1\tr2\tlimit\n" + string.Concat(Enumerable.Range(10, 14).Select(t => t + "\t2\t" + t + "\t" + (t == 10 ? "亲王" : "爵" + t) + "\t0\t0\t0\t0\n")));
		// Skill 3 is the one every prince from Prince carries.
		game.Table("newSkillData.txt", "id\tx\tvalue\tname\teffect\n3\t0\t1\t神算\t商业\n");
		// Ministers 3, 8 and 9 are ordinary rows and 21 is the famous general; minister 8's
		// speciality "2、3" and condition are what the recruit panel shows as "农、政" and "国力十万".
		game.Table("DaChenData.txt", "id\thead\tname\tmj\tdetail\tspec\ta\tb\tc\tcond\n3\t31\t房相\t0,1\t良相\t1\t0\t0\t0\t无\n8\t38\t魏卿\t0,1\t直臣\t2、3\t0\t0\t0\t国力十万\n9\t39\t杜卿\t0,1\t能臣\t1\t0\t0\t0\t无\n21\t41\t韩将\t1,2\t名将\t4\t0\t0\t0\t无\n");
		// Treasury type 1 at level 1 has limit 5000, the figure the national power window shows
		// after the 8888 silver.
		game.Table("GuoKuData.txt", "type\tlevel\tlimit\tup\n1\t1\t5000\t100\n");
		// Item 101 is the breakthrough pill named in prop replies such as "101|1" and in the
		// achievement rewards.
		game.Table("ItemData.txt", "id\tname\ticon\tobj\ttype\tvalue\tfujia\tconsume\tdetail\n101\t突破丹\t1\t0\t1\t1\t0\t0\t突破\n");
		foreach (int login in new int[] { 1, 394 })
		{
			// Both login answers come from recorded files, with every "0|0|0|0|0" swapped for
			// kuojian; the theory sets its third field to 6 to reach the seat cap.
			game.Reply(login, File.ReadAllText(Path.Combine(game.Replies, login + ".json")).Replace("0|0|0|0|0", kuojian));
		}
		// One consort, id 7, with qinmidu 66; the princes' motherId of 7 points at her, which is
		// how the detail panel shows 66.
		game.Reply(128, J(new { ErrorCode = "129", ps = "0", jingli = "10", FeiZiInfo = J(new[] { new { id = 7, feiwei = 1, meili = 50, headId = "f7", power = 10, qinmidu = 66,
			maidNum = "0|0|0", name = "李妃", ability = 5, state = 0, liyiValue = 0, studyCount = 0, headState = "", fzTagID = 0 } }) }));
		// Prince 13 is unnamed and level 0, 11 is named at level 3, and 12 is named at level 5
		// with no title yet.
		game.Reply(131, Princes("1", Prince(13, 0, "", 0, 0), Prince(11, 3, "长子", 1, 0), Prince(12, 5, "次子", 0, 0)));
		// Minister 3 is ordinary and 21 is famous at level 9; only 21 should appear in the
		// famous-generals gallery.
		game.Reply(134, J(new { ErrorCode = "135", DaChenInfo = J(new[] { Minister(3), Minister(21, true, 9) }) }));
		// Business 1234 plus agriculture, politics and military at 100 each adds up to the 1534
		// total the national power and ranking screens assert; money 8888 is the silver the
		// level-up tests zero and restore.
		game.Reply(119, J(new { ErrorCode = "120", isneed = "1", NationalPowerInfo = J(new { business = 1234, agriculture = 100, politics = 100, military = 100, hougongNum = 0,
			combatAbility = 100, combatWinCount = 0, bus_base_income = 10, agr_base_income = 10, pol_base_income = 10, combat_base = 10, money = 8888, rice = 1000, solider = 1000,
			levyMoneyCount = 0, levyRiceCount = 0, levySoliderCount = 0, bus_jc_income = 0, agr_jc_income = 0, pol_jc_income = 0, combat_jc = 0 }) }));
		// A null before is skipped, so the plain Court() call uses the defaults unchanged.
		if (before != null) before(game);
		game.Start();
		game.Run("click btn_login");
		game.Run("click btn_start");
		return game;
	}

	static string Text(string path)
	{
		// Looks up the object at the path and returns its UILabel text; the paths may be partial,
		// such as "grid/3/m_name", as Commands.Find resolves them.
		return Commands.Find(path).GetComponent<UILabel>().text;
	}

	// P1: the study hall lists the untitled children in their seats, shows one's detail, trains one in letters,
	// names a newborn (an empty name shows the code's prompt), awards a title and lists the titled ones.
	[Fact]
	public void StudyHallTrainsNamesAndTitlesPrinces()
	{
		// Besides the default list, the 155 answer covers the letters training and the 417 answer
		// covers the title award, which returns prince 12 with jueWei 10.
		using (Harness game = Court())
		{
			game.Reply(353, "{\"ErrorCode\":\"354\"}");
			game.Reply(155, "{\"ErrorCode\":\"156\",\"sjID\":\"0\"}");
			game.Reply(417, J(new { ErrorCode = "418", type = "6", info = J(Prince(12, 5, "次子", 0, 10)) }));
			game.Run("call mainManage ActiveShangShuFang");
			string screen = game.Run("show");
			// Three children are listed against four seats while the login's seat field is 2.
			Assert.Contains("ssfCount \"座席：3/ 4\"", screen);
			Assert.Contains("m_name \"未赐名(皇子)\"", screen);
			Assert.Contains("m_level \"3 / 5\"", screen);
			// Opens prince 11's detail, whose mother is consort 7.
			game.Run("click 11/head");
			Assert.Equal("66", Text("m_huangziInfoPanel/m_mother_qinmidu"));
			Assert.Equal("神算(2级)", Text("m_huangziInfoPanel/m_skill_name"));
			// Training sends huangziId=11 with type=1 for the letters button; the token is masked
			// in the log.
			Assert.Contains("ErrorCode=155&account=player1_1&token=***&huangziId=11&type=1", game.Logged("click 11/btn_wen"));
			// Prince 12 already has a name, so its row has no naming button and no speed-up
			// button.
			Assert.Null(Commands.Find("grid/12/btn_quMing"));
			Assert.Null(Commands.Find("grid/12/btn_jiasu"));

			game.Run("click 13/yinerPanel/btn_quMing");
			game.Run("click quMingPanel/btn_sure");
			// The naming input is still empty here, so the client shows its own prompt.
			Assert.Equal("请输入信息", game.Box());
			game.Run("click m_msgBox(Clone)/btn_sure");
			// The refreshed list answer is registered before the second confirm, so the reload
			// after naming returns prince 13 as 三郎.
			game.Reply(131, Princes("1", Prince(13, 0, "三郎", 0, 0), Prince(11, 3, "长子", 1, 0), Prince(12, 5, "次子", 0, 0)));
			game.Run("click 13/yinerPanel/btn_quMing");
			game.Run("type m_input 三郎");
			game.Run("click quMingPanel/btn_sure");
			Assert.Equal("三郎(皇子)", Text("grid/13/m_name"));

			// Title 10 is the 亲王 row of DiWeiData, the jueWei the 417 answer sets, and the titled
			// prince then leaves the study hall grid.
			game.Run("click grid/12/btn_fengjue");
			Assert.Equal("亲王", Text("UISSF_PeiYangPanel/fengjuePanel/fj_juewei"));
			Assert.Null(Commands.Find("grid/12"));

			// A type "3" list answer holds the two named princes, and only 12 carries a title
			// (10).
			game.Reply(131, J(new { ErrorCode = "132", type = "3", HuangZiInfo = J(new[] { Prince(11, 3, "长子", 1, 0), Prince(12, 5, "次子", 0, 10) }) }));
			game.Run("call UIMainMenu_ShangShuFang AskAllHuangziData");
			// hzNum counts both princes in the list, while the 亲王 group counts only the one
			// holding title 10, shown as "（1）".
			Assert.Equal("2", Text("UISSF_JueWeiPanel/hzNum"));
			Assert.Equal("亲王", Text("jueweilan_1/jw_name"));
			Assert.Equal("（1）", Text("jueweilan_1/jw_count"));
			Assert.Equal("次子", Text("jueweilan_1/12/txt_name"));
		}
	}

	// P2: the minister hall shows the bonuses and the ministers, recruits the second one not yet owned (reopened,
	// the list is not repeated), levels one up; with no silver the level-up shows the code's message.
	[Fact]
	public void MinisterHallRecruitsAndLevelsUp()
	{
		using (Harness game = Court())
		{
			// The recruit list answer lists 3, 21 and 9, and the level-up answer returns minister
			// 3 at level 6 with 7000 silver and one result line.
			game.Reply(224, J(new { ErrorCode = "225", DaChenInfo = J(new[] { Minister(3), Minister(21, true, 9), Minister(9) }) }));
			game.Reply(227, J(new { ErrorCode = "228", money = "7000", DaChenInfo = J(Minister(3, level: 6)), result = J(new[] { "5,3,1,0" }), shenji = "0" }));
			game.Run("call mainManage ActiveHanLinYuan");
			Assert.Equal("40", Text("UIMainMenu_HanLinYuan(Clone)/m_business"));
			Assert.Equal("8888", Text("UIMainMenu_HanLinYuan(Clone)/m_money"));
			Assert.Equal("房相", Text("grid/3/m_name"));
			Assert.Equal("费用：900银两", Text("grid/3/m_consume"));

			game.Run("call UIMainMenu_HanLinYuan ActiveZhaoMuPanel");
			// Minister 8 is not owned and so is offered with its speciality and condition from
			// DaChenData.
			Assert.Equal("农、政", Text("UIHLY_ZhaoMu/grid/8/m_speciality"));
			Assert.Equal("国力十万", Text("UIHLY_ZhaoMu/grid/8/m_condition"));
			// Recruiting minister 9 sends its id, and the owned list then holds it.
			Assert.Contains("dachenID=9", game.Logged("click UIHLY_ZhaoMu/grid/9/btn_recruit"));
			Assert.NotNull(GameMain.GetInstance().Me.GetMyChenZi(9));
			game.Run("call UIMainMenu_HanLinYuan ActiveZhaoMuPanel");
			// Reopening the recruit panel must not leave a second row for minister 8.
			Assert.Null(Commands.Find("UIHLY_ZhaoMu/grid/8#2"));

			game.Run("call UIMainMenu_HanLinYuan ActiveMyCurDaChenPanel");
			game.Run("click m_msgBox(Clone)/btn_sure");
			// With money at 0 the level-up click stops in the client with 银两不足; money is set back
			// to 8888 before the second click so that the request goes out.
			GameMain.GetInstance().Me.m_nationalPower.m_money = 0;
			game.Run("click 3/btn_sj");
			Assert.Equal("银两不足", game.Box());
			GameMain.GetInstance().Me.m_nationalPower.m_money = 8888;
			game.Run("click 3/btn_sj");
			Assert.Equal(6, GameMain.GetInstance().Me.GetMyChenZi(3).level);
			// The result strings from the 228 answer are kept on the list panel's singleton.
			Assert.Equal("5,3,1,0", UIHLY_DaChenListPanel.Instance.result[0]);
		}
	}

	// P3: the minister card shows the minister; a breakthrough pill used on it (62, position 29) updates growth,
	// gold and props; the melee skills panel fills its rows.
	[Fact]
	public void MinisterCardTakesABreakthroughPill()
	{
		using (Harness game = Court())
		{
			// The prop answer for position 29 returns minister 3 with business growth 90, 480 gold
			// and one pill 101 left.
			game.Reply(61, J(new { ErrorCode = "62", position = "29", gold = "480", propInfo = "101|1", dcInfo = J(Minister(3, czd: 90)) }));
			game.Run("call mainManage ActiveHanLinYuan");
			game.Run("click 3/m_head");
			Assert.Equal("房相", Text("m_jiangChenInfoPanel(Clone)/m_name"));
			Assert.Equal("22", Text("m_jiangChenInfoPanel(Clone)/m_business"));
			game.Run("click btn_tp");
			// Before the pill, business growth is the default czd 10 out of 160.
			Assert.Equal("10/160", Text("m_jiangChenInfoPanel(Clone)/topoPanel/bus_czd"));
			Assert.Equal("40%  +0%", Text("m_jiangChenInfoPanel(Clone)/topoPanel/bus_per"));
			game.Run("call UIDetail_JiangChen AskToPoForProp");
			// The pill answer raises the shown growth from 10 to 90; the cap of 160 stays the
			// same.
			Assert.Equal("90/160", Text("m_jiangChenInfoPanel(Clone)/topoPanel/bus_czd"));
			Assert.Equal("1", Text("m_jiangChenInfoPanel(Clone)/topoPanel/propNum"));
			Assert.Equal("480", Text("m_GoldText"));
			game.Run("click btn_lzj");
			// skill_bus is 20 in Minister's defaults; the skill-training test shows 21 giving 25%
			// and 242%.
			Assert.Equal("商业论战时有20%的几率造出240%的伤害", Text("skill1/effect"));
		}
	}

	// P4: the famous-generals icon asks its unlock (259); the unlocked reply opens the gallery, whose card shows
	// the general without the minister buttons.
	[Fact]
	public void FamousGeneralsOpenFromTheMap()
	{
		using (Harness game = Court())
		{
			// The unlock answer for position 11 with isNeed "1" is what opens the gallery here.
			game.Reply(259, J(new { ErrorCode = "260", position = "11", click = "1", isNeed = "1", unlockInfo = "[1]" }));
			// The gallery icon's sprite is set to its gray name before the unlock request.
			mainManage.Instance.btn_linyange.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName = "icon_12_gray";
			game.Run("call mainManage AskUnlockInfo btn_linyange");
			Assert.Equal("韩将", Text("UIMainMenu_LingYanGe(Clone)/grid/21/m_name"));
			Assert.Equal("军事", Text("UIMainMenu_LingYanGe(Clone)/grid/21/m_speciality"));
			// Minister 3 is not a famous general, so the gallery has no row for it.
			Assert.Null(Commands.Find("UIMainMenu_LingYanGe(Clone)/grid/3"));
			game.Run("click UIMainMenu_LingYanGe(Clone)/grid/21");
			Assert.Equal("名将", Text("m_jiangChenInfoPanel(Clone)/m_detail"));
			// On a general's card opened from the gallery, the breakthrough button is hidden.
			Assert.False(UIDetail_JiangChen.Instance.btn_tp.activeSelf);
		}
	}

	// N1: the national power window asks 119 and shows totals and store limits; closing it over the throne hall
	// asks the memorial count again.
	[Fact]
	public void NationalPowerShowsTotals()
	{
		using (Harness game = Court())
		{
			// The window sends 119, which Court answered; the total is 1234 + 100 + 100 + 100 =
			// 1534.
			game.Run("call mainManage ActiveNp");
			Assert.Equal("1534", Text("UINP_NationalPower/m_NP_total"));
			Assert.Equal("8888/5000", Text("UINP_NationalPower/m_money"));
			Assert.True(Commands.Find("btn_guoli/Background2").activeSelf);
			// The recorded 137 answer is reused with its memorial count changed from 0 to 4, so
			// "X4" proves that closing the window asked again.
			game.Reply(137, File.ReadAllText(Path.Combine(game.Replies, "137.json")).Replace("\"ZouZhangCount\": \"0\"", "\"ZouZhangCount\": \"4\""));
			game.Run("call UINationalPower ClosePanel");
			Assert.Null(game.Find<UINationalPower>());
			Assert.Equal("X4", Text("m_zouzhangNum"));
		}
	}

	// N2: the ranking tab lists the power board and the player's value and rank; worship pays gold and locks its
	// button.
	[Fact]
	public void LeaderboardAndWorship()
	{
		using (Harness game = Court())
		{
			// Board 24 lists two entries; the player's own value of 1534 places it second, below
			// 99999.
			game.Reply(347, J(new { ErrorCode = "348", ps = "24", value = "0", mbCount = "0|1|0", pdInfo = J(new[] { "强国,99999", "示例帝,1234" }) }));
			// The worship answer changes the counts from "0|1|0" to "1|1|0", reports 20 gold
			// gained and sets gold to 520.
			game.Reply(355, J(new { ErrorCode = "356", mbCount = "1|1|0", type = "24", shenji = "0", gainGold = "20", mbObj = "强国", gold = "520" }));
			game.Run("call mainManage ActiveNp");
			game.Run("call UINationalPower ActivePaiHangBangPanel");
			Assert.Equal("强国", Text("glview/1/m_name"));
			Assert.Equal("1234", Text("glview/2/value"));
			Assert.Equal("1534", Text("UINP_Paihangbang/my_value"));
			Assert.Equal("2", Text("UINP_Paihangbang/my_pm"));
			Assert.True(UINP_Paihangbang.instance.btn_mb.GetComponent<UIButton>().isEnabled);
			game.Run("click btn_mb");
			Assert.Equal("强国", Text("UINP_Paihangbang/mbResultPanel/mb_name"));
			Assert.Equal("20", Text("UINP_Paihangbang/mbResultPanel/mb_re"));
			Assert.Equal("520", Text("m_GoldText"));
			Assert.False(UINP_Paihangbang.instance.btn_mb.GetComponent<UIButton>().isEnabled);
			// Moving right switches to the 战功 board, where the worship button is enabled again.
			game.Run("click arr_r");
			Assert.Equal("战功：", Text("UINP_Paihangbang/my_labType"));
			Assert.True(UINP_Paihangbang.instance.btn_mb.GetComponent<UIButton>().isEnabled);
		}
	}

	// N3: achievements (342) list the main rows with progress, open a row's children with their rewards, and
	// claim a reached one (344), which re-asks the list and shows the reward tip.
	[Fact]
	public void AchievementsShowProgressAndClaim()
	{
		// Rows 1 and 2 are main achievements; 1—1, 1—2 and 2—1 are their children and follow them
		// in the table.
		using (Harness game = Court(before: g => g.Table("ChenJiuData.txt", "id\tname\tprops\tnums\tnotprop\tcond\tdetail\n1\t国力\t0\t0\t0,0,0,0,0\t0\t-\n"
			+ "1—1\t小国\t101\t2\t0,0,1,0,0\t100\t国力达到100\n1—2\t中国\t101\t3\t0,0,0,0,0\t1000\t国力达到1000\n2\t子嗣\t0\t0\t0,0,0,0,0\t0\t-\n2—1\t多子\t101\t1\t1,0,0,0,0\t3\t子嗣达到3\n")))
		{
			// Each cjInfo entry is three comma fields; main 2 shows a claim button and main 1
			// shows it is not yet reached.
			game.Reply(341, J(new { ErrorCode = "342", cjInfo = J(new[] { "2,15,0", "1,30,0" }) }));
			game.Reply(343, J(new { ErrorCode = "344", propInfo = "101,2", notPropStr = "" }));
			game.Run("call mainManage ActiveNp");
			game.Run("call UINationalPower AskAchieveInfo");
			Assert.Equal("1、国力", Text("list/1/mainObj/mainName"));
			Assert.True(Commands.Find("list/1/mainObj/weiDaCheng").activeSelf);
			Assert.True(Commands.Find("list/2/mainObj/btn_get").activeSelf);
			game.Run("click list/1");
			// Child 1—1 rewards two pills 101 and, through its notprop third field of 1, a silver
			// increase.
			Assert.Equal("突破丹x2,银两增加", Text("list/1—1/childObj/award"));
			Assert.Equal("国力达到1000", Text("list/1—2/childObj/condition"));
			// Child rows carry no claim button of their own.
			Assert.Null(Commands.Find("list/1—1/btn_get"));

			game.Run("click list/2/mainObj/btn_get");
			// The claim answer's propInfo "101,2" becomes one reward tip entry built from the item
			// name and count.
			Assert.Equal(new List<string> { "突破丹,2" }, UIManager.Instance.str);
			// After the claim the list is asked again and still holds the two main rows.
			Assert.Equal(2, UINP_Achievement.instance.m_list.Count);
		}
	}

	// Item use on princes (62, position 6): every prince in hzInfo is replaced by id and the four pill counts are kept.
	[Fact]
	public void PropUsedOnPrincesReplacesThemAndTheCounts()
	{
		using (Harness game = Court())
		{
			// Prince 11 comes back with huoLiNum 2; prince 99 is not owned, so it is not added.
			game.Reply(61, J(new { ErrorCode = "62", position = "6", gold = "490", propInfo = "", propNum = "0|4|1|2",
				hzInfo = J(new[] { Prince(11, 3, "长子", 2, 0), Prince(99, 1, "外人", 0, 0) }) }));
			game.Run("call mainManage ActiveShangShuFang");
			// Sends the item-use request for position 6, and one frame is run so the reply is
			// handled before the checks.
			ToServer.GetInstance().AskUseProp(1, 102, 0, 6);
			game.Run("frames 1");
			Assert.Equal(2, GameMain.GetInstance().Me.GetMyHuangZi(11).huoliNum);
			Assert.Null(GameMain.GetInstance().Me.GetMyHuangZi(99));
			// propNum "0|4|1|2" fills the four pill counters in that order.
			Assert.Equal(new[] { 0, 4, 1, 2 }, new[] { UISSF_PeiYangPanel.instance.hldNum, UISSF_PeiYangPanel.instance.xhdNum, UISSF_PeiYangPanel.instance.tmNum, UISSF_PeiYangPanel.instance.xlNum });
			Assert.Equal("huoli", Commands.Find("grid/11/11/huoli2").GetComponent<UISprite>().spriteName);
			Assert.Equal("490", Text("m_GoldText"));
		}
	}

	// The checks the panels make before they ask: each shows its own message and sends nothing.
	[Theory]
	[InlineData("0|0|6|0|0", "call mainManage ActiveShangShuFang", "call UISSF_PeiYangPanel ActiveKuoJianPanel", "席位已达上限")]
	[InlineData("0|0|2|0|0", "call mainManage ActiveShangShuFang", "call UISSF_PeiYangPanel AskQuickPeiyang", "等待皇子长大")]
	[InlineData("20,0", "call mainManage ActiveHanLinYuan", "click 3/m_head", "已达突破上限")]
	[InlineData("hualing", "call mainManage ActiveHanLinYuan", "call UiSlotDaChen AskZhuanSheng", "转生已达上限")]
	[InlineData("peidian", "call mainManage ActiveHanLinYuan", "call UiSlotDaChen AskPeiDian", "无可分配的资质点")]
	public void ChecksShowTheirMessage(string state, string open, string act, string message)
	{
		// A state containing '|' is the login seat string for the prince checks; the other states
		// keep the default seats and change minister 3 instead.
		using (Harness game = Court(state.Contains("|") ? state : "0|0|2|0|0", g =>
		{
			// The prince checks list only princes 13 and 12; for the minister checks, "20,0"
			// becomes the business breakthrough value and "hualing" sets hualing to 4, while
			// "peidian" keeps Minister's peidianCount of 0.
			if (state.Contains("|")) g.Reply(131, Princes("1", Prince(13, 0, "", 0, 0), Prince(12, 5, "次子", 0, 0)));
			else g.Reply(134, J(new { ErrorCode = "135", DaChenInfo = J(new[] { Minister(3, tbBus: state == "20,0" ? state : "1,1", hualing: state == "hualing" ? 4 : 0) }) }));
		}))
		{
			game.Run(open);
			game.Run(act);
			// The breakthrough check needs the card open first, then the business breakthrough
			// call that hits the cap.
			if (state == "20,0") game.Run("call UIDetail_JiangChen AskToPoForBus");
			// The point allocation check calls PeiDian with btn_dian while no points are left.
			if (state == "peidian") game.Run("call UIHLY_DaChenListPanel PeiDian btn_dian");
			// No reply is registered for these actions, so the message must come from the client's
			// own check.
			Assert.Equal(message, game.Box());
		}
	}

	// Main achievements are the short ids; children are found by the part before '—' and only while the table
	// stays sorted by it.
	[Theory]
	[InlineData("1,1—1,1—2,2,2—1", 1, "1—1,1—2")]
	[InlineData("1,1—1,1—2,2,2—1", 2, "2—1")]
	[InlineData("1,2,2—1,1—1", 1, "")]
	public void AchievementTableSplitsMainAndChildren(string ids, int main, string children)
	{
		// Every row gets the same dummy columns; only the id decides whether a row is main or a
		// child.
		string table = "id\tname\tprops\tnums\tnotprop\tcond\tdetail\n" + string.Concat(ids.Split(',').Select(id => id + "\tn\t0\t0\t0\t1\td\n"));
		GameData.GetInstance().ReadAchievementData(table);
		// Mains are exactly the ids shorter than three characters, so "1—1" (three characters) is
		// a child.
		Assert.Equal(ids.Split(',').Where(id => id.Length < 3), GameData.GetInstance().GetMainAchieve().Select(a => a.id));
		// In the third case child 1—1 comes after main 2, so main 1 gets no children.
		Assert.Equal(children, string.Join(",", GameData.GetInstance().GetChildAchieve(main).Select(a => a.id)));
	}

	// P2 rebirth and aptitude points: a minister at the level cap is reborn (379; a missing pill, 381, shows the
	// server's message; 380 asks 134 again and the aptitude panel follows), buys a point (382 -> 383) and allocates
	// both (385 -> 386); points left over show the code's message.
	[Fact]
	public void MinisterRebirthBuysAndAllocatesPoints()
	{
		using (Harness game = Court(before: g =>
		{
			// ItemData is replaced with only item 105, the rebirth pill, whose value 20 shows as
			// "+20".
			g.Table("ItemData.txt", "id\tname\ticon\tobj\ttype\tvalue\tfujia\tconsume\tdetail\n105\t转生丹\t5\t0\t1\t20\t0\t0\t转生\n");
			// Minister 3 at level 100 is at the cap, which is what shows the rebirth button.
			g.Reply(134, J(new { ErrorCode = "135", DaChenInfo = J(new[] { Minister(3, level: 100) }) }));
		}))
		{
			// The first rebirth answer is 381, so the server's 道具不足 is shown.
			game.Reply(379, J(new { ErrorCode = "381" }));
			game.Run("call mainManage ActiveHanLinYuan");
			game.Run("click 3/btn_chl");
			Assert.Equal("转生丹", Text("UIHLY_DaChenListPanel/zsPanel/uPropPanel/propName"));
			Assert.Equal("+20", Text("UIHLY_DaChenListPanel/zsPanel/uPropPanel/extraLimit"));
			game.Run("call UIHLY_DaChenListPanel AskZhuanSheng");
			Assert.Equal("道具不足", game.Box());
			game.Run("click m_msgBox(Clone)/btn_sure");

			game.Reply(379, J(new { ErrorCode = "380" }));
			// After a successful rebirth, 134 is asked again and returns minister 3 at level 1
			// with one rebirth and one aptitude point.
			game.Reply(134, J(new { ErrorCode = "135", DaChenInfo = J(new[] { Minister(3, level: 1, hualing: 1, peidian: 1) }) }));
			game.Run("click 3/btn_chl");
			game.Run("call UIHLY_DaChenListPanel AskZhuanSheng");
			// Thirty frames let the reload after 380 finish before the panel checks.
			game.Run("frames 30");
			Assert.Equal("9", Commands.Find("grid/3/bg_pj/pjNum").GetComponent<UISprite>().spriteName);
			Assert.Equal("剩余资质点：1", Text("UIHLY_DaChenListPanel/zsPanel/peiDianPanel/peidianCount"));
			Assert.NotNull(Commands.Find("UIHLY_DaChenListPanel/zsPanel/msgTipPanel"));

			game.Reply(382, J(new { ErrorCode = "383", gold = "400" }));
			game.Run("call UIHLY_DaChenListPanel AskBuyZizhi");
			// The purchase answer adds one point to the one from the reload and sets gold to 400.
			Assert.Equal("剩余资质点：2", Text("UIHLY_DaChenListPanel/zsPanel/peiDianPanel/peidianCount"));
			Assert.Equal("400", Text("m_GoldText"));
			game.Run("click box1/btn_add");
			game.Run("call UIHLY_DaChenListPanel AskConfirmPeidain");
			// Only one of the two points has been placed, so the confirm stops with the client's
			// message.
			Assert.Equal("你还有剩余的资质点", game.Box());
			game.Run("click m_msgBox(Clone)/btn_sure");
			game.Run("click box3/btn_add");
			game.Reply(385, J(new { ErrorCode = "386" }));
			// Both points are now placed and the request carries the four new aptitude values.
			Assert.Contains("dachenID=3&info=5,2,6,4", game.Logged("call UIHLY_DaChenListPanel AskConfirmPeidain"));
			// The 386 answer closes the rebirth panel.
			Assert.Null(Commands.Find("UIHLY_DaChenListPanel/zsPanel"));
		}
	}

	// P3 card actions: a breakthrough short of growth (391) shows the server's message, one that passes (390)
	// raises the cap; the reset (392 -> 393) clears the points; a melee skill's star (452 -> 453) refreshes its
	// row, and another skill's level-up without silver shows the code's message.
	[Fact]
	public void MinisterCardBreaksThroughResetsAndTrainsSkills()
	{
		// Minister 3 with its first upStarInfo field set to 1; the later answers are derived from
		// this same string so only one field changes each time.
		string mine = J(Minister(3)).Replace("\"upStarInfo\":\"0,0,0,0\"", "\"upStarInfo\":\"1,0,0,0\"");
		using (Harness game = Court(before: g => g.Reply(134, J(new { ErrorCode = "135", DaChenInfo = "[" + mine + "]" }))))
		{
			game.Reply(389, J(new { ErrorCode = "391" }));
			game.Run("call mainManage ActiveHanLinYuan");
			game.Run("click 3/m_head");
			game.Run("click btn_tp");
			// The military breakthrough sends type=4, and the 391 answer shows its message.
			Assert.Contains("dachenID=3&type=4", game.Logged("call UIDetail_JiangChen AskToPoForMol"));
			Assert.Equal("成长点不足", game.Box());
			game.Run("click m_msgBox(Clone)/btn_sure");
			game.Reply(389, J(new { ErrorCode = "390", daChenId = "3", dcInfo = mine.Replace("\"tb_bus\":\"1,1\"", "\"tb_bus\":\"2,1\"") }));
			game.Run("call UIDetail_JiangChen AskToPoForBus");
			// The 390 answer changes the business breakthrough from "1,1" to "2,1", and the growth
			// cap shown rises from 160 to 240.
			Assert.Equal("10/240", Text("m_jiangChenInfoPanel(Clone)/topoPanel/bus_czd"));
			Assert.Equal("2  +2", Text("m_jiangChenInfoPanel(Clone)/topoPanel/bus_zz"));

			game.Run("click btn_xd");
			// xiDian "1,0,0,0" puts one point in business before the reset.
			Assert.Equal("1", Text("m_jiangChenInfoPanel(Clone)/xidianPanel/xd_bus"));
			game.Reply(392, J(new { ErrorCode = "393", daChenId = "3", propInfo = "56|2", dcInfo = mine.Replace("\"xiDian\":\"1,0,0,0\"", "\"xiDian\":\"0,0,0,0\"") }));
			game.Run("call UIDetail_JiangChen AskXiDian");
			Assert.Equal("0", Text("m_jiangChenInfoPanel(Clone)/xidianPanel/xd_bus"));
			// cur_bus shows 3, the zizhi_business from Minister's defaults.
			Assert.Equal("3", Text("m_jiangChenInfoPanel(Clone)/xidianPanel/cur_bus"));
			// propInfo "56|2" of the reset answer becomes the count of 2 shown.
			Assert.Equal("2", Text("m_jiangChenInfoPanel(Clone)/xidianPanel/xsd_num"));

			game.Run("click btn_lzj");
			Assert.Equal("x1", Text("skill1/upStarInfo/upPropNum"));
			// The star answer is built from Minister(3), not mine, with skill_bus raised from 20
			// to 21, money 8000 and prop 39 count 3.
			game.Reply(452, J(new { ErrorCode = "453", money = "8000", propInfo = "39|3", dcInfo = J(Minister(3)).Replace("\"skill_bus\":20", "\"skill_bus\":21") }));
			Assert.Contains("dcID=3&operType=2&skillType=1", game.Logged("click skill1/btn_upStar"));
			Assert.Equal("21", Text("skill1/cur_level"));
			Assert.Equal("商业论战时有25%的几率造出242%的伤害", Text("skill1/effect"));
			Assert.NotNull(Commands.Find("skill1/star1"));
			Assert.Equal("8000", Text("m_jiangChenInfoPanel(Clone)/lzjPanel/cur_money"));
			Assert.Equal("3", Text("m_jiangChenInfoPanel(Clone)/lzjPanel/cur_propNum"));
			// With money at 0 the second skill's level-up stops in the client with 银两不足.
			GameMain.GetInstance().Me.m_nationalPower.m_money = 0;
			game.Run("click skill2/btn_upLevel");
			Assert.Equal("银两不足", game.Box());
		}
	}
}
