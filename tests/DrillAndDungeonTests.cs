using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Harness;

/// <summary>
/// Jobs L4 (alliance dungeon), C1's duel, win-streak lottery, temporary attributes, ranking and dispatch, and
/// C3 (drill-ground appointments), through the start's scenes and the game-server stand-in.
/// </summary>
public class DrillAndDungeonTests
{
	const string DaChenTable = "id\thead\tname\tzd\tdetail\tspec\ta\tb\tc\trecruit\n301\t5\t李白\t0,2\t诗人\t1\t0\t0\t0\t无\n302\t6\t杜甫\t0,1\t诗人\t1\t0\t0\t0\t无\n303\t7\t王维\t0,1\t诗人\t1\t0\t0\t0\t无\n";
	const string LmInfo = "{\"id\":7,\"level\":2,\"exp\":9500,\"name\":\"青龙盟\",\"money\":300,\"xuanyan\":\"同心\",\"completeValue\":0,\"qjLevel\":\"1,500|0,0\",\"mc_bus\":1,\"mc_agr\":2,\"mc_mol\":3,\"mc_pol\":4,\"combatAbility\":0.1,\"gonggao\":\"\"}";

	// One minister as the replies carry it (doOneChenZi); a later key in extra overrides the default.
	static string Dc(int id, string extra = "")
	{
		return "{\"daChenId\":" + id + ",\"level\":2,\"jungong\":0,\"gongxun\":0,\"guanzhi\":0,\"money_to_up\":0,\"zizhi_agriculture\":20,\"zizhi_business\":30,\"zizhi_molitary\":10,\"zizhi_politics\":15,\"mingJiang\":false,\"xx_agr\":200,\"xx_bus\":300,\"xx_mol\":100,\"xx_pol\":150,\"renqi\":7,\"waijiaodian\":3,\"jcChushi\":0,\"toUp_money\":0,\"hualing\":0,\"peidianCount\":0,\"czd_bus\":0,\"czd_agr\":0,\"czd_pol\":0,\"czd_mol\":0,\"jc_agr\":0,\"jc_bus\":0,\"jc_mol\":0,\"jc_pol\":0,\"tb_agr\":\"0,0\",\"tb_bus\":\"0,0\",\"tb_mol\":\"0,0\",\"tb_pol\":\"0,0\",\"xiDian\":\"1,0,0,0\",\"skill_bus\":1,\"skill_agr\":1,\"skill_pol\":1,\"skill_mol\":1,\"yxd_curWincount\":0,\"yxd_totalWinCount\":0,\"jc_curWincount\":0,\"jc_totalWinCount\":0,\"skill_bus_money\":0,\"skill_agr_money\":0,\"skill_pol_money\":0,\"skill_mol_money\":0,\"upStarInfo\":\"\"" + extra + "}";
	}

	static string Reply(string code, params string[] fields)
	{
		return "{\"ErrorCode\":\"" + code + "\"" + string.Concat(fields) + "}";
	}

	static string F(string name, string value)
	{
		return ",\"" + name + "\":\"" + value + "\"";
	}

	static string Box(Harness game)
	{
		string text = game.Box();
		game.Run("click btn_sure");
		return text;
	}

	// Signed in with 20000 heavenly soldiers, on the main screen, the minister table loaded.
	static Harness SignIn(Harness game)
	{
		game.Table("DaChenData.txt", DaChenTable);
		foreach (int login in new int[] { 1, 394 })
		{
			game.Reply(login, File.ReadAllText(Path.Combine(game.Replies, login + ".json")).Replace("tianbingCount\\\":0,", "tianbingCount\\\":20000,"));
		}
		game.Start();
		game.Run("click btn_login");
		game.Run("click btn_start");
		return game;
	}

	// In alliance 青龙盟 (level 2), on its dungeon panel: boss 1 not opened, boss 2 opened by 龙帝 at 1827 blood,
	// boss 4 beyond the alliance level.
	static Harness Dungeon(Harness game, string bosses = "\"1,0,0,,0\",\"2,1827,1,龙帝,0\",\"4,0,0,,0\"")
	{
		game.Table("lmfb.txt", "id\tgx\tbloods\n1\t10\t1000\n2\t20\t1000\n4\t40\t1000\n");
		game.Table("jianzhuLevelData.txt", "id\tjzType\tx\tbaseConsume\tx\tvalue\teffect\tname\n14\t2\t0\t100\t0\t0.02\t战斗\t兵马俑\n");
		game.Reply(259, Reply("260", F("position", "10"), F("click", "1"), F("isNeed", "1"), F("unlockInfo", "[1]")));
		game.Reply(209, Reply("210", F("type", "0"), ",\"myLmInfo\":" + S("{\"lmPosition\":1,\"lmContribution\":50,\"jZCount\":2}"), ",\"lmInfo\":" + S(LmInfo),
			F("money", "1000"), F("mz", "龙帝"), F("memberNum", "2"), F("ggInfo", "[]")));
		game.Reply(362, Reply("363", ",\"fbInfo\":" + S("[" + bosses + "]")));
		game.Reply(134, Reply("135", ",\"DaChenInfo\":" + S("[" + Dc(301) + "," + Dc(302) + "]")));
		game.Reply(468, Reply("469", ",\"zdInfo\":" + S("[\"302,0\"]")));
		SignIn(game);
		game.Run("click btn_lianmeng");
		game.Run("call UIMainMenu_LianMeng ActiveLMDetail");
		game.Run("call UILM_DetailPanel ActiveLMFuBen");
		return game;
	}

	// L4: the boss list; opening a boss with alliance money (too little first, then paid); entering the opened
	// boss, fighting with no minister picked, picking one and fighting: the damage shows and the killed boss is
	// listed again.
	[Fact]
	public void L4_OpenPickAndFight()
	{
		using (new Afternoon())
		using (Harness game = Dungeon(new Harness()))
		{
			string list = game.Run("show");
			Assert.Contains("jindu \"预计血量：2500\"", list);
			Assert.Contains("jindu \"73%\"", list);
			Assert.Contains("lab_time \"倒计时 :0", list);
			Assert.False(Commands.Find("3/btn_open").GetComponent<UIButton>().isEnabled);

			game.Run("click 1/btn_open");
			string open = game.Run("show");
			Assert.Contains("consume_gold \"0\"", open);
			Assert.Contains("consume_lmMoney \"100\"", open);
			game.Reply(359, Reply("361"));
			game.Run("click OpenPanel/2/btn_kaiqi");
			Assert.Equal("联盟财富值不够", Box(game));
			game.Reply(359, Reply("360", F("type", "2"), F("gold", "500"), F("lmMoney", "200")));
			game.Reply(362, Reply("363", ",\"fbInfo\":" + S("[\"1,2500,1,示例帝,0\",\"2,1827,1,龙帝,0\",\"4,0,0,,0\"]")));
			game.Run("click 1/btn_open");
			game.Run("click OpenPanel/2/btn_kaiqi");
			Assert.Equal(200, UILM_MainPanel.Instance.myLm.money);
			Assert.Contains("jindu \"100%\"", game.Run("show"));

			game.Run("click 2/btn_enter");
			Assert.Contains("bossIcon [22_1]", game.Run("show"));
			game.Run("call UILM_FuBenPanel AskCombat");
			Assert.Equal("请选择名臣出战", Box(game));
			game.Run("call UILM_FuBenPanel AskSelectDC");
			string picks = game.Run("show");
			Assert.Contains("m_sol \"20000\"", picks);
			Assert.Contains("combatAbilityLimit \"22000\"", picks);
			Assert.Null(Commands.Find("2/btn_chuzhan"));
			game.Run("click 1/btn_chuzhan");
			Assert.Contains("dc_combatAbility \"战斗力：20000\"", game.Run("show"));

			game.Reply(364, Reply("365", F("fbInfo", "0"), F("shz", "1827"), F("gainValue", "20"), F("solider", "15000")));
			game.Reply(468, Reply("469", ",\"zdInfo\":" + S("[\"302,0\",\"301,0\"]")));
			game.Reply(362, Reply("363", ",\"fbInfo\":" + S("[\"1,2500,1,示例帝,0\",\"2,0,1,龙帝,1\",\"4,0,0,,0\"]")));
			game.Run("call UILM_FuBenPanel AskCombat");
			game.Run("frames 10");
			Assert.Contains("sh \"您对2级副本BOSS造成了\\n\\n", game.Run("show"));
			Assert.Equal(1827, UILM_FuBenPanel.Instance.shanghai);
			Assert.Equal(15000, GameMain.GetInstance().Me.m_tbCount);
			game.Run("call UILM_FuBenPanel AskCombat");
			Assert.Equal("冷却中，请更换名臣出战", Box(game));
			game.Run("frames 70");
			Assert.Contains("jindu \"BOSS已被击杀\"", game.Run("show"));
		}
	}

	// L4: a used minister's recovery (406) for 3 gold, the killed boss's damage ranking (367) and the aura panel.
	[Fact]
	public void L4_RecoverRankingAndAura()
	{
		using (new Afternoon())
		using (Harness game = Dungeon(new Harness(), "\"1,2500,1,示例帝,0\",\"2,0,1,龙帝,1\""))
		{
			game.Run("click 1/btn_enter");
			game.Run("call UILM_FuBenPanel AskSelectDC");
			game.Run("click 2/btn_huifu");
			Assert.Equal("需要为该大臣恢复体力吗？\n\n(每位名臣只限恢复一次)\n\n需要花费3元宝", game.Box());
			game.Reply(405, Reply("406", ",\"recoverList\":" + S("[\"302,1\"]"), F("ps", "10"), F("gold", "497")));
			game.Run("click btn_sure");
			Assert.Equal(497, GameMain.GetInstance().Me.m_Gold);
			Assert.Null(Commands.Find("2/btn_huifu"));
			Assert.Null(Commands.Find("2/btn_chuzhan"));

			game.Run("call UILM_FuBenPanel ActiveFBMainPanel");
			game.Run("click 2/btn_chakan");
			game.Reply(366, Reply("367", ",\"dzInfo\":" + S("[\"龙帝,1200,12,1\",\"示例帝,600,6,0\"]")));
			game.Run("call UILM_FuBenPanel AskInfo");
			string info = game.Run("show");
			Assert.Contains("killBoss \"2级BOSS\"", info);
			Assert.Contains("gainExp \"+200\"", info);
			Assert.Contains("finaler \"龙帝\"", info);
			Assert.Contains("value \"600\"", info);

			game.Run("call UILM_FuBenPanel ActiveGuangHuangPanel");
			string aura = game.Run("show");
			Assert.Contains("txt_name \"1级兵马俑光环\"", aura);
			Assert.Contains("txt_guanghuanxiaoguo \"名臣战斗力加成 +2%\"", aura);
			Assert.Contains("jc_sum \"7%\"", aura);
		}
	}

	// On the drill ground with minister 李白 (301) to send out; 杜甫 (302) also serves.
	static Harness DrillGround(Harness game, string mine = null)
	{
		mine = mine ?? "[" + Dc(301) + "," + Dc(302) + "]";
		game.Table("linshishuxing.txt", "id\tconsume\tsx\tvalue\tlevel\n1\t1,20\t1\t10\t1\n2\t2,5\t2\t30\t2\n3\t2,10\t3\t15\t3\n");
		game.Reply(259, Reply("260", F("position", "9"), F("click", "1"), F("isNeed", "1"), F("unlockInfo", "[1]")));
		game.Reply(134, Reply("135", ",\"DaChenInfo\":" + S("[" + Dc(301) + "," + Dc(302) + "]")));
		game.Reply(199, Reply("200", F("csChenZi", "301"), F("time", "0"), ",\"dcInfo\":" + S(mine), F("lastInfo", "[]"), F("csType", "0")));
		game.Reply(201, Opponent("202", "虎帝", "0,0,0", ""));
		SignIn(game);
		game.Run("click btn_jiaochang");
		game.Run("call UIMainMenu_JiaoChang AskJiaoChangChuShi");
		return game;
	}

	static string Opponent(string code, string name, string lssx, string gold)
	{
		return Reply(code, F("PlayerName", name), F("PlayerChenziCount", "2"), F("Playerfeushu", "30"), F("bloods", "750"), F("lssx", lssx),
			",\"PlayerChenzi\":" + S("[" + Dc(303) + "," + Dc(302, ",\"hualing\":3") + "]"), F("myJifen", "12"), ",\"myChenzi\":" + S(Dc(301)), gold);
	}

	// C1: dispatch (201 -> 202) shows the opponent's ministers; the unbought temporary attributes warn before the
	// duel (191 -> 192), which plays on the shared duel panel; the win after a third straight win opens the
	// lottery, a pick (431 -> 432) shows its prize and then a new opponent comes (466 -> 467).
	[Fact]
	public void C1_DispatchDuelAndWinStreakLottery()
	{
		using (Harness game = DrillGround(new Harness()))
		{
			game.Run("call UIMainMenu_JiaoChang ActiveZhunZouPanel");
			Assert.Contains("dc_name \"李白\"", game.Run("show"));
			game.Run("call UIMainMenu_JiaoChang AskChuShi");
			string field = game.Run("show");
			Assert.Contains("player_Name \"虎帝(分数：30)\"", field);
			Assert.Contains("303 [7]", field);
			Assert.Contains("icon [7]", field);
			Assert.Contains("my_dc_blood \"750/750\"", field);
			Assert.Contains("my_dc_zizhi \"76\"", field);

			game.Reply(191, Reply("192", F("ps", "9"), F("winner", "0"), F("hzNum", "5"), F("skillInfo", "[1,0,1,0,1,1,0,0]"), F("shInfo", "[100,100,100,100,50,50,50,50]"),
				",\"dachen\":" + S(Dc(301, ",\"jc_curWincount\":3")), F("awInfo", "2")));
			game.Run("click jiaochangPanel/302");
			Assert.Equal("临时属性尚未购买，\n\n是否继续开始战斗？", game.Box());
			game.Run("click btn_sure");
			string duel = game.Run("show");
			Assert.Contains("enemy_name \"杜甫\"", duel);
			Assert.Contains("enemy_qizhu \"虎帝\"", duel);
			Assert.Contains("my_lab_bloods \"700\"", duel);
			Assert.Equal(5, GameMain.GetInstance().Me.hzCount);
			game.Run("call UIYXD_LZ_DuiZhan QuickFinish");
			game.Run("frames 30");
			string result = game.Run("show");
			Assert.Contains("jieguo [text_shengli]", result);
			Assert.Contains("lbl_chengzhangdian \"农业成长点\"", result);

			game.Run("frames 110");
			Assert.True(UIMainMenu_JiaoChang.Instance.liansPanel.activeSelf);
			game.Reply(431, Reply("432", F("ps", "9"), F("type", "1"), F("value", "60")));
			game.Run("click liansPanel/2");
			string prize = game.Run("show");
			Assert.Contains("dmContext \"获得功勋60\"", prize);
			Assert.Contains("成长点\\n\\n+", prize);
			game.Reply(466, Opponent("467", "狼帝", "0,0,0", F("gold", "490")));
			game.Run("frames 50");
			Assert.Contains("player_Name \"狼帝(分数：30)\"", game.Run("show"));
			Assert.Equal(490, GameMain.GetInstance().Me.m_Gold);
		}
	}

	// C1: the temporary attributes: one of each tier from the table, a purchase (429 -> 430) raises skill, a
	// second look is refused; the drill-ground ranking (347 ps 9 -> 348) with the player's own place, and a
	// shorter one drops the rows it no longer has.
	[Fact]
	public void C1_TemporaryAttributesAndRanking()
	{
		using (Harness game = DrillGround(new Harness()))
		{
			game.Run("call UIMainMenu_JiaoChang AskChuShi");
			game.Run("call UIMainMenu_JiaoChang SetLinShiInfo");
			string shop = game.Run("show");
			Assert.Contains("l_gold \"500\"", shop);
			Assert.Contains("m_name \"低级攻击加成\"", shop);
			Assert.Contains("l_xiaoguo \"回复最大血量值+30%\"", shop);
			Assert.Contains("l_consume \"10\"", shop);
			game.Reply(429, Reply("430", F("gold", "480"), F("hzNum", "3"), F("lssx", "0,0,15"), F("bloods", "750")));
			Assert.Contains("dcID=301&id=3", game.Logged("click 3/btn_buy"));
			Assert.Contains("my_dc_skill \"15%\"", game.Run("show"));
			Assert.False(UIMainMenu_JiaoChang.Instance.linshiPanel.activeSelf);
			Assert.Equal(480, GameMain.GetInstance().Me.m_Gold);
			game.Run("call UIMainMenu_JiaoChang SetLinShiInfo");
			Assert.Equal("已购买,请开战", Box(game));

			game.Reply(347, Reply("348", F("ps", "9"), F("value", "12"), ",\"pdInfo\":" + S("[\"虎帝,30\",\"示例帝,12\"]")));
			game.Run("call UIMainMenu_JiaoChang AskBangdanInfo");
			string ranking = game.Run("show");
			Assert.Contains("my_zhi \"12\"", ranking);
			Assert.Contains("my_pm \"2\"", ranking);
			Assert.Contains("m_name \"虎帝\"", ranking);
			game.Reply(347, Reply("348", F("ps", "9"), F("value", "12"), ",\"pdInfo\":" + S("[\"虎帝,30\"]")));
			game.Run("call UIMainMenu_JiaoChang AskBangdanInfo");
			Assert.DoesNotContain("m_name \"示例帝\"", game.Run("show"));
		}
	}

	// C3: ministers with merit are listed against the next rank; one with enough (the second) is promoted
	// (417 -> 418); the ranks overview puts each minister's head in its rank's row.
	[Fact]
	public void C3_AppointmentsAndRanks()
	{
		using (Harness game = new Harness())
		{
			game.Table("DiWeiData.txt", "id\ttype\tstatusId\tname\tcond\tr1\tr2\tlimit\n1\t3\t28\t县令\t100\t5\t0\t0\n2\t3\t29\t知府\t300\t10\t0\t0\n3\t1\t28\t才人\t0\t0\t0\t0\n");
			DrillGround(game, "[" + Dc(301, ",\"gongxun\":50,\"guanzhi\":28") + "," + Dc(302, ",\"gongxun\":120") + "," + Dc(303) + "]");
			game.Run("call UIMainMenu_JiaoChang ActiveGuanZhiRenMingPanel");
			string list = game.Run("show");
						Assert.Contains("value \"120/100\"", list);
			Assert.Contains("dc_guanzhi \"官职:县令\"", list);
			Assert.Contains("value \"50/300\"", list);
			Assert.DoesNotContain("王维", list);
			Assert.Null(Commands.Find("301/btn_fj"));

			game.Run("click 302/btn_fj");
			string tip = game.Run("show");
			Assert.Contains("t_juewi \"县令\"", tip);
			Assert.Contains("t_bus \"300\"", tip);
			Assert.Contains("t_bus_add \"+5\"", tip);
			game.Reply(417, Reply("418", F("type", "9"), ",\"info\":" + S(Dc(302, ",\"gongxun\":120,\"guanzhi\":28,\"xx_bus\":305"))));
			game.Run("call UIJC_GZRM_FengGuan AskFengGuan");
			string done = game.Run("show");
			Assert.Contains("c_juewi \"县令\"", done);
			Assert.Contains("value \"120/300\"", done);
			Assert.Equal(28, GameMain.GetInstance().Me.GetMyChenZi(302).guanzhi);

			game.Run("call UIMainMenu_JiaoChang ActiveGuanWei");
			string ranks = game.Run("show");
			Assert.Contains("m_guanwei [guanwei_1]", ranks);
			Assert.Contains("m_condition \"300\"", ranks);
			Assert.Contains("txt_name \"李白\"", ranks);
			Assert.Contains("txt_name \"杜甫\"", ranks);
		}
	}

	// A minister with any dungeon entry is in use (no deploy button); its recovery mark is the entry's second value.
	[Theory]
	[InlineData(302, true, 0)]
	[InlineData(303, true, 1)]
	[InlineData(301, false, 0)]
	public void DungeonMinisterUse(int id, bool used, int recovered)
	{
		UILM_FuBenPanel panel = new GameObject("fb").AddComponent<UILM_FuBenPanel>();
		panel.Init();
		foreach (string entry in new string[] { "302,0", "303,1", "303,0" })
		{
			string[] pair = entry.Split(',');
			panel.m_dcInfo.Add(new PairData { m_First = int.Parse(pair[0]), m_Second = int.Parse(pair[1]) });
		}
		Assert.Equal(used, panel.isChuZhan(id));
		Assert.Equal(recovered, panel.isRecover(id));
	}

	// The rank table keeps only type-3 rows for ministers, looked up by status id; the attribute table's tiers are
	// its level column, its cost "type,value".
	[Theory]
	[InlineData(28, "县令", 100)]
	[InlineData(29, "知府", 300)]
	[InlineData(30, null, 0)]
	public void MinisterRanksAndAttributeTiers(int status, string name, int condition)
	{
		GameData data = GameData.GetInstance();
		data.ReadStatusData("id\ttype\tstatusId\tname\tcond\tr1\tr2\tlimit\n1\t3\t28\t县令\t100\t5\t0\t0\n2\t3\t29\t知府\t300\t10\t0\t0\n3\t1\t30\t才人\t0\t0\t0\t0\n");
		Status found = data.GetDaChenStatus(status);
		Assert.Equal(name, found == null ? null : found.statusName);
		Assert.Equal(condition, found == null ? 0 : found.condition);
		data.ReadLinSSXData("id\tconsume\tsx\tvalue\tlevel\n7\t2,15\t3\t20\t2\n");
		LSSX tier = data.GetLssxInfoOfTypeRandom(2);
		Assert.Equal(7, tier.id);
		Assert.Equal(15, tier.consumeValue);
	}
}
