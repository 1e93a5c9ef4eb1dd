/*
 * Drives the game's start scenes through a Harness to check the YangXinDian hall, the monster
 * invasion and the main-screen popups. Each test registers data tables and canned replies keyed by
 * request number, starts the game, signs in, then runs UI commands and checks the shown text,
 * message boxes or player state. Hall is the shared setup for the hall tests: it registers the
 * minister table and the replies the hall needs before starting and signing in. Tests re-register
 * a request number after that point to change what the next request of that number receives.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Harness;

/// <summary>
/// Jobs Y1-Y4 (YangXinDian), E1 (monster invasion) and S1-S4 (main-screen popups) through the start's scenes.
/// </summary>
public class YangXinDianTests
{
	/// <summary>
	/// Tab-separated minister table with a header row and two rows, ids 1 and 2; Dc and the replies
	/// refer to ministers by these ids, so the names the assertions look for come from here.
	/// </summary>
	const string DaChenTable = "id\thead\tname\tmj\tdetail\tspec\ta\tb\tc\tcond\n1\t11\t张良\t0,2\t谋士\t政\t0\t0\t0\t无\n2\t12\t萧何\t0,1\t相国\t商\t0\t0\t0\t无\n";

	// One minister as the replies carry it (doOneChenZi); extra fields override the defaults.
	static string Dc(int id, string extra = "")
	{
		// Any extra text is placed just before the closing brace, so it must begin with a comma;
		// an extra key then repeats a default one. The defaults give skill_bus 2, which Y2 shows
		// as "Lv2", and czd_bus 12.
		return "{\"daChenId\":" + id + ",\"level\":5,\"jungong\":0,\"gongxun\":0,\"guanzhi\":0,\"money_to_up\":0,\"zizhi_agriculture\":20,\"zizhi_business\":30,\"zizhi_molitary\":10,\"zizhi_politics\":15,\"mingJiang\":false,\"xx_agr\":200,\"xx_bus\":300,\"xx_mol\":100,\"xx_pol\":150,\"renqi\":7,\"waijiaodian\":3,\"jcChushi\":0,\"toUp_money\":0,\"hualing\":0,\"peidianCount\":0,\"czd_bus\":12,\"czd_agr\":0,\"czd_pol\":0,\"czd_mol\":0,\"jc_agr\":0,\"jc_bus\":0,\"jc_mol\":0,\"jc_pol\":0,\"tb_agr\":\"0,0\",\"tb_bus\":\"1,0\",\"tb_mol\":\"0,0\",\"tb_pol\":\"0,0\",\"xiDian\":\"\",\"skill_bus\":2,\"skill_agr\":1,\"skill_pol\":1,\"skill_mol\":1,\"yxd_curWincount\":0,\"yxd_totalWinCount\":4,\"jc_curWincount\":0,\"jc_totalWinCount\":0,\"skill_bus_money\":0,\"skill_agr_money\":0,\"skill_pol_money\":0,\"skill_mol_money\":0,\"upStarInfo\":\"\"" + extra + "}";
	}

	// Signed in, on the main screen, with the minister table and one envoy (萧何 from 燕王, business) waiting.
	static Harness Hall(Harness game, string mine = null)
	{
		// The table and replies must be registered before Start, because Hall only starts the game
		// after registering them.
		game.Table("DaChenData.txt", DaChenTable);
		// By default both table ministers are the player's own, and the same list also serves as
		// the reply's csInfo.
		mine = mine ?? "[" + Dc(1) + "," + Dc(2) + "]";
		game.Reply(134, "{\"ErrorCode\":\"135\",\"DaChenInfo\":" + S(mine) + "}");
		// unlockInfo "[1]" leaves the map icon unlocked; Y1 registers "[0]" after this to see the
		// locked case.
		game.Reply(259, "{\"ErrorCode\":\"260\",\"position\":\"12\",\"click\":\"1\",\"isNeed\":\"1\",\"unlockInfo\":\"[1]\"}");
		// The waiting envoy is minister 2 at level 9, which Y2 shows as "(9级)"; shijieType gives
		// the envoy's ruler name and type.
		game.Reply(187, "{\"ErrorCode\":\"188\",\"time\":\"0\",\"zjInfo\":\"1\",\"zjCount\":\"1\",\"shijie\":" + S("[" + Dc(2, ",\"level\":9") + "]")
			+ ",\"shijieType\":" + S("[{\"name\":\"燕王\",\"type\":1,\"happy\":0,\"health\":0,\"leave\":false}]")
			+ ",\"csInfo\":" + S(mine) + ",\"jxCount\":\"0\",\"type\":\"0\",\"qsInfo\":\"1\",\"csAwardInfo\":\"[]\"}");
		game.Start();
		game.Run("click btn_login");
		game.Run("click btn_start");
		// Returned for chaining; by now the main screen is up and the hall has not been opened
		// yet.
		return game;
	}

	// Y1: the locked map icon answers with its condition; unlocked, it opens the hall with the envoy waiting;
	// with none, the cooldown counts down.
	[Fact]
	public void Y1_HallOpensFromTheMapIcon()
	{
		using (new Afternoon())
		using (Harness game = new Harness())
		{
			game.Reply(259, "{\"ErrorCode\":\"260\",\"position\":\"12\",\"click\":\"1\",\"isNeed\":\"1\",\"unlockInfo\":\"[0]\"}");
			Hall(game);
			game.Reply(259, "{\"ErrorCode\":\"260\",\"position\":\"12\",\"click\":\"1\",\"isNeed\":\"1\",\"unlockInfo\":\"[0]\"}");
			game.Run("click btn_yanxindian");
			Assert.Equal("开启条件：征服世界1-2", game.Box());
			// The hall must stay closed while locked, with only the condition box shown.
			Assert.Null(game.Find<UIMainMenu_YangXinDian>());
			game.Run("click btn_sure");

			game.Reply(259, "{\"ErrorCode\":\"260\",\"position\":\"12\",\"click\":\"1\",\"isNeed\":\"1\",\"unlockInfo\":\"[1]\"}");
			game.Run("click btn_yanxindian");
			Assert.NotNull(game.Find<UIMainMenu_YangXinDian>());
			Assert.Contains("ganTan", game.Run("show"));
			// The envoy's ruler comes from the 187 reply's shijieType list.
			Assert.Equal("燕王", UIYXD_MainPanel.Instance.curSJ.zhuren);

			// No envoy waits (zjInfo "0") and time is 90 seconds, so the hall shows a cooldown
			// instead.
			game.Reply(187, "{\"ErrorCode\":\"188\",\"time\":\"90\",\"zjInfo\":\"0\",\"zjCount\":\"0\",\"csInfo\":" + S("[" + Dc(1) + "]")
				+ ",\"jxCount\":\"0\",\"type\":\"0\",\"qsInfo\":\"1\"}");
			// Clears the envoy list kept from the first reply, so the new reply is the only
			// source.
			UIYXD_MainPanel.Instance.m_wailaishijie.Clear();
			game.Run("call UIMainMenu_YangXinDian AskShiJie");
			game.Run("frames 2");
			// 90 seconds is 1 minute 30, so after two frames the countdown still reads "00:01:"
			// followed by the seconds.
			Assert.Contains("lab_time \"冷却中:\\n 00:01:", game.Run("show"));
		}
	}

	// Y2: summon the envoy, see the lineups, debate and get the result.
	[Fact]
	public void Y2_DebateWithTheSummonedEnvoy()
	{
		using (new Afternoon())
		using (Harness game = new Harness())
		{
			game.Reply(351, "{\"ErrorCode\":\"352\",\"count\":\"1\"}");
			// Debate reply: the dachen field gives the envoy a win count of 1, and awInfo "8,3,2"
			// supplies the rewards checked below.
			game.Reply(191, "{\"ErrorCode\":\"192\",\"ps\":\"12\",\"winner\":\"0\",\"hzNum\":\"0\",\"skillInfo\":\"[1,2,3,4,1,2,3,4]\",\"shInfo\":\"[10,20,30,40,5,5,5,5]\",\"dachen\":"
				+ S(Dc(2, ",\"yxd_curWincount\":1")) + ",\"awInfo\":\"8,3,2\"}");
			Hall(game);
			game.Run("click btn_yanxindian");
			game.Run("call UIYXD_MainPanel isZhaoJianPanel");
			Assert.Contains("yanyu \"启禀皇上，邻国燕王派遣萧何前来挑衅了\"", game.Run("show"));
			// Summoning opens the debate panel, whose type line names the ruler and the business
			// kind from shijieType.
			game.Run("click UIYXD_LunZhanPanel/mainPanel/btn");
			Assert.Contains("type \"君主燕王请求跟你进行商业论战\"", game.Run("show"));
			game.Run("call UIYXD_LunZhanPanel ActiveZhenRongPanel");
			string lineup = game.Run("show");
			Assert.Contains("enemy_name \"萧何(9级)\"", lineup);
			Assert.Contains("skillInfo \"工商经略   Lv2\"", lineup);
			game.Run("call UIYXD_LunZhanPanel AskDuiZhan");
			Assert.Contains("enemy_qizhu \"燕王\"", game.Run("show"));
			// QuickFinish skips the debate; forty frames let the result panel appear before it is
			// read.
			game.Run("call UIYXD_LZ_DuiZhan QuickFinish");
			game.Run("frames 40");
			string result = game.Run("show");
			Assert.Contains("bgResult [text_shengli]", result);
			// The first two awInfo parts, 8 and 3, show as growth points +8 and popularity +3.
			Assert.Contains("txt_chengzhangdian \"+8\"", result);
			Assert.Contains("txt_renqi \"+3\"", result);
		}
	}

	// Y2: a failed banquet (92) offers another one at four times the price; a won one ends the debate in a draw.
	[Fact]
	public void Y2_BanquetFailsThenDraws()
	{
		using (new Afternoon())
		using (Harness game = new Harness())
		{
			game.Reply(351, "{\"ErrorCode\":\"352\",\"count\":\"1\"}");
			// Error code 92 marks the banquet as failed, which leads to the retry box below.
			game.Reply(189, "{\"ErrorCode\":\"92\",\"jxCount\":\"1\"}");
			Hall(game);
			game.Run("click btn_yanxindian");
			game.Run("call UIYXD_MainPanel isZhaoJianPanel");
			game.Run("click UIYXD_LunZhanPanel/mainPanel/btn");
			game.Run("call UIYXD_LunZhanPanel ActiveZhenRongPanel");
			game.Run("call UIYXD_LZ_ZhenRong ShowYanXiBox");
			// First banquet price, 2500; the retry box below asks 10000, four times as much.
			Assert.Contains("（消耗2500银两）", game.Run("show"));
			game.Run("call UIYXD_LZ_ZhenRong AskYanxi");
			Assert.Equal("灌酒失败，对方消耗解酒丹*1\n\n是否再次设宴?\n(消耗10000银两)", game.Box());
			// Registered after the failure so the retry succeeds: curMoney 700 becomes the
			// player's money and the first info part, 5, shows as growth +5.
			game.Reply(189, "{\"ErrorCode\":\"190\",\"curMoney\":\"700\",\"dachen\":" + S(Dc(2)) + ",\"jxCount\":\"1\",\"info\":\"5,2,1\"}");
			game.Run("click btn_sure");
			// Thirty frames let the draw result panel appear before it is read.
			game.Run("frames 30");
			Assert.Equal(700, GameMain.GetInstance().Me.m_nationalPower.m_money);
			Assert.Contains("txt_chengzhangdian \"+5\"", game.Run("show"));
		}
	}

	// Y3: envoys, an empty declaration refused, a new one sent, a minister appointed, reports and growth rewards.
	[Fact]
	public void Y3_EnvoyAppointments()
	{
		using (new Afternoon())
		using (Harness game = new Harness())
		{
			// One envoy post, minister 2 of type 1, plus the current declaration shown as
			// m_xuanyan.
			game.Reply(193, "{\"ErrorCode\":\"194\",\"shijieInfo\":" + S("[{\"dachenId\":2,\"health\":80,\"happy\":60,\"num1\":2,\"num2\":0,\"type\":1}]") + ",\"xuanyan\":\"和为贵\"}");
			game.Reply(339, "{\"ErrorCode\":\"340\",\"xuanyan\":\"天下太平\"}");
			game.Reply(337, "{\"ErrorCode\":\"338\"}");
			// Award line with pipe-separated fields; its "5,2,0" part shows as growth +5 and
			// popularity +2, and the zero third part is left out.
			game.Reply(472, "{\"ErrorCode\":\"473\",\"csAwardInfo\":" + S("[\"2|1|1|燕国|0|5,2,0|2026-01-01 10:00:00\"]") + "}");
			// "1,1,30" comes out below as a tip for minister 1 with business growth +30.
			game.Reply(421, "{\"ErrorCode\":\"422\",\"csInfo\":" + S("[\"1,1,30\"]") + "}");
			// Minister 1 is raised to level 70 so that it passes the level-65 appointment rule
			// checked in AppointableMinisters.
			Hall(game, "[" + Dc(1, ",\"level\":70") + "," + Dc(2) + "]");
			game.Run("click btn_yanxindian");
			game.Run("call UIMainMenu_YangXinDian AskChuShi");
			string envoys = game.Run("show");
			Assert.Contains("m_xuanyan \"和为贵\"", envoys);
			Assert.Contains("txt_name \"萧何\"", envoys);

			game.Run("call UIYXD_RenMianPanel AskChanegeXuan");
			// With the input still empty, asking to change the declaration only shows a prompt,
			// and the text stays unchanged.
			Assert.Equal("请输入内容", game.Box());
			game.Run("click btn_sure");
			game.Run("call UIYXD_RenMianPanel ShowEditPanel");
			game.Run("type m_input 天下太平");
			game.Run("call UIYXD_RenMianPanel AskChanegeXuan");
			Assert.Equal("天下太平", UIYXD_RenMianPanel.Instance.m_xuanyan.text);

			game.Run("click shijie2");
			string list = game.Run("show");
			Assert.Contains("mc_name \"张良\"", list);
			Assert.Contains("mc_czd_type \"农业成长点:\"", list);
			// Minister 2 is already serving as an envoy, so only minister 1 appears in the
			// appointment list.
			Assert.DoesNotContain("mc_name \"萧何\"", list);
			game.Run("click 1/btn_rm");
			// Appointing closes the minister list panel.
			Assert.False(UIYXD_RM_MingChen.mingChenPanel.activeSelf);

			game.Run("call UIYXD_RenMianPanel AskChuShiInfo");
			game.Run("call UIYXD_InfoPanel AskGetAward");
			string info = game.Run("show");
			Assert.Contains("sj_name \"农业使节:  张良\"", info);
			Assert.Contains("sj_award \"农业成长点  +5   人气 +2\"", info);
			Assert.Contains("p_tip \"\\n\\n\\n[c8a700]张良[-]\\n\\n商业成长点    [33ff00]+30[-]\"", info);
		}
	}

	// Y4: the star-minister board, then the popularity tab.
	[Fact]
	public void Y4_Ranking()
	{
		using (new Afternoon())
		using (Harness game = new Harness())
		{
			// Ranking reply for ps 37; each pdInfo entry holds a name and two numbers, and the
			// assertions below read "my_pm" 2 from the reply.
			game.Reply(347, "{\"ErrorCode\":\"348\",\"ps\":\"37\",\"value\":\"0\",\"pdInfo\":" + S("[\"燕王,2,9\",\"示例帝,1,6\"]") + "}");
			Hall(game);
			game.Run("click btn_yanxindian");
			game.Run("call UIMainMenu_YangXinDian ActiveBangDanPanel");
			string board = game.Run("show");
			Assert.Contains("value \"萧何\"", board);
			Assert.Contains("my_pm \"2\"", board);
			Assert.Contains("curValue \"张良\"", board);
			// A second reply with ps 38 feeds the popularity tab; its entry's 88 and 12 appear as
			// value and curValue.
			game.Reply(347, "{\"ErrorCode\":\"348\",\"ps\":\"38\",\"value\":\"0\",\"pdInfo\":" + S("[\"示例帝,88,12\"]") + "}");
			game.Run("call UIYXD_BangDanPanel AskRenQiPang");
			board = game.Run("show");
			Assert.Contains("lab_type \"我的人气：\"", board);
			Assert.Contains("curValue \"12\"", board);
			Assert.Contains("value \"88\"", board);
		}
	}

	// E1: the menu button answers "next version"; opened as past that check, a fight without soldiers is
	// refused and one with them shows the battle reply on the win panel.
	[Fact]
	public void E1_MonsterBattle()
	{
		using (Harness game = new Harness())
		{
			// The recorded reply has the soldier count inside a string field, so its quotes are
			// escaped; raising it from 0 to 100000 gives the fight soldiers.
			game.Reply(394, File.ReadAllText(Path.Combine(game.Replies, "394.json")).Replace("\\\"tianbingCount\\\":0", "\\\"tianbingCount\\\":100000"));
			game.Reply(387, "{\"ErrorCode\":\"388\",\"info\":\"2,150000\",\"recoverList\":\"[]\"}");
			game.Reply(403, "{\"ErrorCode\":\"404\",\"zbInfo\":" + S("[\"燕王,1,20000\"]") + "}");
			// Win reply: result 0, merit 120 shown on the win panel, and curValue/fubenjifen 530
			// stored on the player. 95000 matches 100000 minus the 5000 consumed.
			game.Reply(286, "{\"ErrorCode\":\"287\",\"result\":\"0\",\"gainJG\":\"120\",\"gainJF\":\"30\",\"gainZbID\":\"20000\",\"consume\":\"5000\",\"curValue\":\"530\",\"fubenjifen\":\"530\",\"tianbCount\":\"95000\",\"info\":\"2,140000\",\"recoverList\":" + S("[\"1,3600\"]") + "}");
			Hall(game);
			game.Run("call mainManage ActiveYaoZuLaiXi");
			// While UIManager.isNextOpen is true, the menu entry only shows this box and does not
			// open the invasion panel.
			Assert.Equal("下版本开放", game.Box());
			Assert.Null(game.Find<UIMainMenu_JiangShiFuBen>());
			game.Run("click btn_sure");

			// The flag is static, so the finally block restores it for later tests even if the
			// call throws.
			UIManager.isNextOpen = false;
			try
			{
				game.Run("call mainManage ActiveYaoZuLaiXi");
			}
			finally
			{
				UIManager.isNextOpen = true;
			}
			Assert.NotNull(game.Find<UIMainMenu_JiangShiFuBen>());
			game.Run("click yaomo1_1/btn_zhandou");
			string fight = game.Run("show");
			Assert.Contains("zd_yao_name \"妖族军团第2波\"", fight);
			Assert.Contains("燕王战胜第1波妖魔军团后", fight);
			game.Run("call UIMainMenu_JiangShiFuBen AskKaiZhan");
			// AskKaiZhan with no general chosen only shows this prompt; the general is picked in
			// the panel opened next.
			Assert.Equal("请选择出战将领", game.Box());
			game.Run("click btn_sure");
			game.Run("call UIMainMenu_JiangShiFuBen ShowMCPanel");
			game.Run("click 2/btn_kz");
			game.Run("call UIMainMenu_JiangShiFuBen AskKaiZhan");
			// Four hundred frames give the battle time to finish before the win panel is read.
			game.Run("frames 400");
			string won = game.Run("show");
			Assert.Contains("win_info \"您歼灭了第2波妖魔军团！\"", won);
			Assert.Contains("win_jungong \"120\"", won);
			Assert.Equal(530, GameMain.GetInstance().Me.m_fubenjifen);
			// After the fight, general 1 is no longer reported as deployed.
			Assert.False(UIMainMenu_JiangShiFuBen.Instance.isChuZhan(1));
		}
	}

	// S1: the divine-sign list shows each sign's name, effect and expiry (gained date plus its years).
	[Fact]
	public void S1_DivineSigns()
	{
		using (Harness game = new Harness())
		{
			// Each sign has a name, an effect text and a years column, which is added to the year
			// the sign was gained.
			game.Table("shenjiData.txt", "id\tname\ta\tb\tc\td\tinfo\tyears\n3\t龙现\t0\t0\t0\t0\t国力+5%\t1\n7\t凤鸣\t0\t0\t0\t0\t人气+3\t2\n");
			game.Reply(308, "{\"ErrorCode\":\"309\",\"shenjiInfo\":" + S("[\"3|2024-05-01\",\"7|2024-06-12\"]") + "}");
			game.Start();
			game.Run("click btn_login");
			game.Run("click btn_start");
			game.Run("call mainManage ActiveShenjiPanel");
			string signs = game.Run("show");
			Assert.Contains("sj_name \"龙现\"", signs);
			// Expiry is the gained date with its year raised by the table's years, printed with no
			// zero padding, so the first sign gains one year and the second two.
			Assert.Contains("sj_time \"有效时间 ：2025-5-1\"", signs);
			Assert.Contains("sj_effect \"人气+3\"", signs);
			Assert.Contains("sj_time \"有效时间 ：2026-6-12\"", signs);
			// Both reply entries become list items, one each.
			Assert.Equal(2, UIMainMenu_Shenji.Instance.m_objs.Count);
		}
	}

	// S2: a deity's detail; inviting it costs more gold than there is, then an upgrade reply redraws it.
	[Fact]
	public void S2_DeityPalace()
	{
		using (Harness game = new Harness())
		{
			game.Table("ShenXianData.txt", "id\tskill\tx1\tx2\n1\t0\t101\t102\n");
			// Level rows per deity: level 0 costs 800 and level 1 costs 300, matching the costs
			// shown before and after the upgrade.
			game.Table("ShenXianLevelData.txt", "id\tlevel\tyuanbao\teffect\n1\t0\t800\t论战+2\n1\t1\t300\t论战+4\n");
			game.Table("newSkillData.txt", "id\tx\tvalue\tname\teffect\n101\t0\t1\t仙术\t外交点\n102\t0\t1\t仙法\t成长\n");
			// Request 152's reply carries the deity id, its levels and a gold total of 200; the
			// detail panel uses it for the redraw after the second click.
			game.Reply(152, "{\"ErrorCode\":\"153\",\"shenxianId\":\"1\",\"shenxianLevel\":\"1|0|0\",\"PlayerGold\":\"200\"}");
			game.Start();
			game.Run("click btn_login");
			game.Run("click btn_start");
			game.Run("call mainManage ActiveXianGongPanel");
			game.Run("click UIMainMenu_XianGong/mainPanel/1");
			string detail = game.Run("show");
			Assert.Contains("yuanbao_toUp \"800\"", detail);
			Assert.Contains("btn_qingshen", detail);
			game.Run("click btn_qingshen");
			// The player has less gold than the 800 needed at level 0, so the invite is refused
			// with this box.
			Assert.Equal("元宝不足", game.Box());
			game.Run("click btn_sure");

			// With enough gold the invite goes through, and the reply redraws the panel at the
			// next level.
			GameMain.GetInstance().Me.m_Gold = 1000;
			game.Run("click btn_qingshen");
			detail = game.Run("show");
			Assert.Contains("xianji_detail_1 \"外交点+2\"", detail);
			Assert.Contains("yuanbao_toUp \"300\"", detail);
			// Shown gold is the reply's PlayerGold 200, not the 1000 set on the player.
			Assert.Contains("m_GoldText \"200\"", detail);
			Assert.Contains("btn_up", detail);
		}
	}

	// Appointment list: only ministers at level 65 or more that are not famous generals.
	[Theory]
	[InlineData(64, false, 0)]
	[InlineData(65, false, 1)]
	[InlineData(90, true, 0)]
	public void AppointableMinisters(int level, bool mingJiang, int count)
	{
		using (Harness game = new Harness())
		{
			game.Table("DaChenData.txt", DaChenTable);
			game.Start();
			game.Run("click btn_login");
			DaChenInfo dc = new DaChenInfo();
			dc.dachenid = 1;
			dc.level = level;
			dc.isMingJiang = mingJiang;
			// Empties the player's minister list so the built minister is the only candidate; the
			// count then shows whether it passed.
			GameMain.GetInstance().Me.m_dachenList.Clear();
			GameMain.GetInstance().Me.m_dachenList.Add(dc);
			Assert.Equal(count, GameMain.GetInstance().Me.GetDaChenForType().Count);
		}
	}

	// Envoy report lines: the result kind picks the text and the reward leaves out zero parts.
	[Theory]
	[InlineData("1|1|2|燕国|0|3,0,0|2026-01-01", "失败", "商业成长点  +3")]
	[InlineData("4|1|3|燕国|900|0,4,0|2026-01-01", "和局", "   人气 +4")]
	[InlineData("3|1|4|燕国|0|0,0,7|2026-01-01", "胜利", "   资源点 +7")]
	public void EnvoyReportLine(string info, string result, string award)
	{
		using (Harness game = new Harness())
		{
			game.Table("DaChenData.txt", DaChenTable);
			game.Start();
			// A bare slot is built outside any scene; SetInfo fills its labels from the
			// pipe-separated line for minister 1.
			UiSlotChuShiItem slot = new GameObject("slot").AddComponent<UiSlotChuShiItem>();
			slot.SetInfo(1, info);
			Assert.Equal(result, slot.sj_result.text);
			Assert.Equal(award, slot.sj_award.text);
			// The name label ends with minister 1's name, taken from the table.
			Assert.EndsWith("张良", slot.sj_name.text);
		}
	}

	// Y1 speed-up: with three summons made today and the cooldown running, the hall offers to clear it; the
	// summon-token slot with none held shows the code's message, paying gold (222, position 12) asks the envoys again.
	[Fact]
	public void Y1_SpeedUpClearsTheCooldown()
	{
		using (new Afternoon())
		using (Harness game = new Harness())
		{
			foreach (int info in new int[] { 394, 312 })
			{
				// Both recorded replies get three summons for today, so the hall offers to clear
				// the cooldown instead of waiting.
				game.Reply(info, File.ReadAllText(Path.Combine(game.Replies, info + ".json")).Replace("\\\"zhaojianCount\\\":0", "\\\"zhaojianCount\\\":3"));
			}
			// Item table rows for the summon token (28) and gold (108); the speed-up box lists
			// them as item_1 and item_2.
			game.Table("ItemData.txt", "id\tname\ticon\tobj\ttype\tvalue\tfujia\tconsume\tdetail\n28\t召见令\t28\t0\t1\t1\t0\t0\t召见\n108\t元宝\t108\t0\t1\t1\t0\t0\t元宝\n");
			Hall(game);
			// The recorded envoy reply is kept so it can be registered again once the cooldown is
			// paid off.
			string envoy = File.ReadAllText(Path.Combine(game.Replies, "187.json"));
			// Cooldown reply with no envoy waiting, so opening the hall starts with the cooldown.
			game.Reply(187, "{\"ErrorCode\":\"188\",\"time\":\"90\",\"zjInfo\":\"0\",\"zjCount\":\"0\",\"csInfo\":" + S("[" + Dc(1) + "]") + ",\"jxCount\":\"0\",\"type\":\"0\",\"qsInfo\":\"1\"}");
			game.Run("click btn_yanxindian");
			game.Run("call UIYXD_MainPanel isZhaoJianPanel");
			Assert.Contains("box_tip \"    启禀皇上，是否消除冷却时间？\"", game.Run("show"));
			game.Run("call UIYXD_MainPanel ShowBox");
			Assert.Equal("消耗3元宝", Commands.Find("selectPropPanel(Clone)/item_2/m_name").GetComponent<UILabel>().text);
			game.Run("click item_1");
			// No summon token is held, so choosing item_1 only shows this box.
			Assert.Equal("道具不足", game.Box());
			game.Run("click btn_sure");

			game.Reply(187, envoy);
			game.Reply(222, "{\"ErrorCode\":\"223\",\"position\":\"12\",\"gold\":\"497\"}");
			game.Run("call UIYXD_MainPanel ShowBox");
			// Paying with item_2 sends request 222 for position 12 and object 108; the logged
			// query masks the token.
			Assert.Contains("ErrorCode=222&account=player1_1&token=***&position=12&objID=108", game.Logged("click item_2"));
			// The reply's gold, 497, becomes the player's gold, and the restored envoy reply fills
			// the list with the waiting envoy again.
			Assert.Equal(497, GameMain.GetInstance().Me.m_Gold);
			Assert.Equal("燕王", UIYXD_MainPanel.Instance.m_wailaishijie[0].zhuren);
		}
	}
}
