using System;
using UnityEngine;
using Xunit;

/// <summary>Jobs L1-L6 (alliance) and C1-C3 (drill ground) through the start's scenes, as a player walks them.</summary>
public class AllianceTests
{
	/// <summary>
	/// Quotes are written \\\" so the text holds \", because this object travels as a string field
	/// inside each reply's JSON.
	/// </summary>
	const string LmInfo = "{\\\"id\\\":7,\\\"level\\\":2,\\\"exp\\\":9500,\\\"name\\\":\\\"青龙盟\\\",\\\"money\\\":300,\\\"xuanyan\\\":\\\"同心\\\",\\\"completeValue\\\":0,\\\"qjLevel\\\":\\\"1,500|0,0\\\",\\\"mc_bus\\\":1,\\\"mc_agr\\\":2,\\\"mc_mol\\\":3,\\\"mc_pol\\\":4,\\\"combatAbility\\\":100,\\\"gonggao\\\":\\\"明日建设\\\"}";
	const string Members = "\"LmMemberInfo\":\"[{\\\"jiansheType\\\":3,\\\"playerName\\\":\\\"示例帝\\\",\\\"lmPosition\\\":1,\\\"lmContribution\\\":50,\\\"todayConsume\\\":0,\\\"totalConsume\\\":5000},{\\\"jiansheType\\\":0,\\\"playerName\\\":\\\"龙帝\\\",\\\"lmPosition\\\":3,\\\"lmContribution\\\":20,\\\"todayConsume\\\":0,\\\"totalConsume\\\":0}]\",\"npInfo\":\"[1000,500]\",\"timeInfo\":\"[\\\"\\\",\\\"\\\"]\"";

	static string MyLm(int position)
	{
		// Same escaping as LmInfo, because it is embedded as the myLmInfo string. Only position
		// varies: 1 shows 盟主 and 2 shows 副盟主 in the tests below.
		return "{\\\"lmPosition\\\":" + position + ",\\\"lmContribution\\\":50,\\\"jZCount\\\":2}";
	}

	// The map's locked alliance icon: the unlock reply (260) opens it and asks for the alliance (209 -> 210).
	static Harness Enter(Harness game, string findReply)
	{
		// Position 10 picks the alliance icon; the drill-ground test uses 9 with the same reply
		// shape. Replies must be queued before the click that sends their request.
		game.Reply(259, "{\"ErrorCode\":\"260\",\"position\":\"10\",\"click\":\"1\",\"isNeed\":\"1\",\"unlockInfo\":\"[1]\"}");
		game.Reply(209, findReply);
		game.Start();
		game.Run("click btn_login");
		game.Run("click btn_start");
		game.Run("click btn_lianmeng");
		return game;
	}

	static Harness EnterMine(Harness game, int position)
	{
		// The caller's position goes into myLmInfo. The notice list holds one "龙帝,7,10:00" row,
		// which the home panel shows as 进入联盟 at 10:00.
		return Enter(game, "{\"ErrorCode\":\"210\",\"type\":\"0\",\"myLmInfo\":\"" + MyLm(position) + "\",\"lmInfo\":\"" + LmInfo
			+ "\",\"money\":\"1000\",\"mz\":\"示例帝\",\"memberNum\":\"2\",\"ggInfo\":\"[\\\"龙帝,7,10:00\\\"]\"}");
	}

	static string Box(Harness game)
	{
		// The text is read before the box is dismissed, so the next step starts with no box
		// covering the panel.
		string text = game.Box();
		game.Run("click btn_sure");
		return text;
	}

	// L1: no alliance yet: the join screen with its countdown; a search without an id asks for one, for a
	// missing id shows the code's message, a found one its row; creating without a name is refused, then
	// creates; the ranking lists alliances.
	[Fact]
	public void L1_JoinSearchCreateAndRanking()
	{
		// A time of 3725 seconds is 1 h 2 min 5 s. The assert checks only the "01:02:0" prefix, so
		// a tick between frames does not fail it.
		using (Harness game = Enter(new Harness(), "{\"ErrorCode\":\"210\",\"type\":\"0\",\"myLmInfo\":\"0\",\"lmInfo\":\"0\",\"time\":\"3725\"}"))
		{
			Assert.Contains("lab_time \"剩余时间:01:02:0", game.Run("show"));
			game.Run("call UILM_JiaRuPanel ActiveSelectPanel");
			// No id is typed yet, so the check is made without sending anything and only the
			// prompt box appears.
			game.Run("call UILM_JiaRuPanel AskSelectLm");
			Assert.Equal("请输入联盟ID", Box(game));
			game.Run("type input_lmid 8");
			// A type 1 reply with lmInfo "0" is the not-found case; the next reply, with a real
			// lmInfo, is the found row.
			game.Reply(209, "{\"ErrorCode\":\"210\",\"type\":\"1\",\"lmInfo\":\"0\"}");
			game.Run("call UILM_JiaRuPanel AskSelectLm");
			Assert.Equal("查询失败,该联盟ID不存在", Box(game));
			game.Reply(209, "{\"ErrorCode\":\"210\",\"type\":\"1\",\"lmInfo\":\"" + LmInfo + "\",\"mz\":\"龙帝\",\"memberNum\":\"3\"}");
			game.Run("call UILM_JiaRuPanel AskSelectLm");
			string found = game.Run("show");
			Assert.Contains("result_lmName \"青龙盟\"", found);
			Assert.Contains("result_mengzhu \"龙帝\"", found);

			game.Run("call UILM_JiaRuPanel ActiveCreatePanel");
			game.Run("call UILM_JiaRuPanel AskCreateLM");
			Assert.Equal("请输入联盟名称", Box(game));
			game.Run("type input_lmname 白虎盟");
			game.Run("type input_xuanyan 一起");
			// The create reply carries gold 200, and the player's gold must follow it, not keep
			// its earlier value.
			game.Reply(215, "{\"ErrorCode\":\"216\",\"gold\":\"200\",\"myLmInfo\":\"" + MyLm(1) + "\",\"lmInfo\":\"" + LmInfo.Replace("青龙盟", "白虎盟") + "\",\"mz\":\"示例帝\",\"memNum\":\"1\"}");
			game.Run("call UILM_JiaRuPanel AskCreateLM");
			string home = game.Run("show");
			Assert.Contains("lm_name \"白虎盟\"", home);
			Assert.Contains("my_position \"我的职位:盟主\"", home);
			Assert.Equal(200, GameMain.GetInstance().Me.m_Gold);

			// The row's 3500000 power shows as 350万 (3500000 / 10^4).
			game.Reply(347, "{\"ErrorCode\":\"348\",\"ps\":\"10\",\"value\":\"0\",\"pdInfo\":\"[\\\"青龙盟,3500000,2,龙帝,3,7\\\"]\"}");
			game.Run("call UIMainMenu_LianMeng AskBDInfo");
			string ranking = game.Run("show");
			Assert.Contains("lmName \"[u]青龙盟[/u](lv.2)\"", ranking);
			Assert.Contains("lmNpValue \"联盟总国力：350万\"", ranking);
		}
	}

	// L1: in an alliance: the home panel, its notice list, an empty then a sent notice edit (358), and another
	// alliance's detail (457).
	[Fact]
	public void L1_HomeNoticesAndDetail()
	{
		using (Harness game = EnterMine(new Harness(), 2))
		{
			game.Run("call UIMainMenu_LianMeng ActiveMorePanel");
			string home = game.Run("show");
			// 9500 is the exp in LmInfo.
			Assert.Contains("lm_exp \"9500 / 19000\"", home);
			Assert.Contains("my_position \"我的职位:副盟主\"", home);
			Assert.Contains("last_event \"进入联盟\"", home);
			Assert.Contains("t_time \"时间：10:00\"", home);
			game.Run("call UILM_MainPanel ShowEditPanel");
			game.Run("call UILM_MainPanel AskModify");
			Assert.Equal("请输入信息", Box(game));
			game.Run("type m_input 今晚集合");
			game.Reply(358, "{\"ErrorCode\":\"359\",\"gold\":\"500\",\"lmInfo\":\"" + LmInfo.Replace("明日建设", "今晚集合") + "\"}");
			// Logged returns the request the action sent. The notice goes URL-encoded in context,
			// and type=3 marks it as a notice edit.
			Assert.Contains("ErrorCode=358&account=player1_1&token=***&context=%E4%BB%8A%E6%99%9A%E9%9B%86%E5%90%88&type=3", game.Logged("call UILM_MainPanel AskModify"));
			game.Reply(456, "{\"ErrorCode\":\"457\",\"lmInfo\":\"" + LmInfo + "\",\"memberInfo\":\"[\\\"龙帝,1\\\",\\\"张三,4\\\"]\",\"totalPower\":\"12345\"}");
			game.Run("call UILM_MainPanel AsklmInfo");
			string detail = game.Run("show");
			Assert.Contains("lm_power \"12345\"", detail);
			Assert.Contains("lm_count \"2/13\"", detail);
			Assert.Contains("value2 \"精英\"", detail);
		}
	}

	// L2: members and a position change (the leader's own row has no button), a rename (empty first), the second
	// of two join requests accepted, leaving.
	[Fact]
	public void L2_MembersAndManagement()
	{
		using (Harness game = EnterMine(new Harness(), 1))
		{
			// Members lists the leader (position 1) first and 龙帝 (position 3) second. The second
			// row's button is the one that can be clicked.
			game.Reply(211, "{\"ErrorCode\":\"212\"," + Members + "}");
			game.Run("call UIMainMenu_LianMeng ActiveLMDetail");
			game.Run("call UILM_DetailPanel ActiveLMMember");
			// The member rows are read only after 30 frames have run.
			game.Run("frames 30");
			string members = game.Run("show");
			Assert.Contains("m_name \"龙帝(成员)\"", members);
			// 1500 is the sum of npInfo's 1000 and 500.
			Assert.Contains("totalNP \"1500\"", members);
			game.Run("click 2/btn_update");
			game.Reply(462, "{\"ErrorCode\":\"463\"}");
			// After 463 the panel asks 211 again. This reply moves 龙帝 from position 3 to 4, which
			// the row shows as 精英.
			game.Reply(211, "{\"ErrorCode\":\"212\"," + Members.Replace("lmPosition\\\":3", "lmPosition\\\":4") + "}");
			game.Run("call UILM_MemberPanel AskSetJinYing");
			Assert.Contains("m_name \"龙帝(精英)\"", game.Run("show"));

			game.Run("call UILM_DetailPanel ActiveLMManager");
			game.Run("call UILM_ManagerPanel ActiveModifyPanel");
			game.Run("call UILM_ManagerPanel ActiveModifyName");
			game.Run("call UILM_ManagerPanel AskModifyName");
			Assert.Equal("请输入联盟名称", Box(game));
			game.Run("type m_nameInput 玄武盟");
			game.Reply(358, "{\"ErrorCode\":\"359\",\"gold\":\"400\",\"lmInfo\":\"" + LmInfo.Replace("青龙盟", "玄武盟") + "\"}");
			game.Run("call UILM_ManagerPanel AskModifyName");
			Assert.Contains("m_lmName \"玄武盟\"", game.Run("show"));

			// Two requests; the click on row 2 below must accept 李四, not 张三.
			game.Reply(458, "{\"ErrorCode\":\"459\",\"sqInfo\":\"[\\\"张三,12000\\\",\\\"李四,8000\\\"]\",\"lmCount\":\"2\"}");
			game.Run("call UILM_ManagerPanel AskJoinInfo");
			Assert.Contains("value1 \"张三\"", game.Run("show"));
			game.Reply(460, "{\"ErrorCode\":\"461\"}");
			// Accepting re-asks 458. The empty list shows tip_wu, and lmCount 3 shows as 3/13.
			game.Reply(458, "{\"ErrorCode\":\"459\",\"sqInfo\":\"[]\",\"lmCount\":\"3\"}");
			Assert.Contains("playerName=" + Uri.EscapeDataString("李四") + "&type=1", game.Logged("click 2/btn_confirm"));
			string joined = game.Run("show");
			Assert.Contains("lm_count \"3/13\"", joined);
			Assert.Contains("tip_wu", joined);

			game.Run("call UILM_DetailPanel ShowExitLmTip");
			// Box() only reads here, because the box's own sure button is what sends 345.
			Assert.Equal("您确定解散联盟吗？", game.Box());
			game.Reply(345, "{\"ErrorCode\":\"346\"}");
			// After leaving, 209 is asked again. A reply with no alliance brings back the join
			// panel.
			game.Reply(209, "{\"ErrorCode\":\"210\",\"type\":\"0\",\"myLmInfo\":\"0\",\"lmInfo\":\"0\",\"time\":\"0\"}");
			game.Run("click btn_sure");
			Assert.True(UILM_JiaRuPanel.jiaruPanel.activeSelf);
		}
	}

	// L3: the exchange list by alliance level (rows are all named by their data's type); an exchange (275) on the
	// second row sends its item and lowers the contribution, then too little is refused; the premium
	// (minister) list shows without the normal rows and refuses above the alliance level.
	[Fact]
	public void L3_Exchange()
	{
		using (Harness game = new Harness())
		{
			game.Table("ItemData.txt", "id\tname\ticon\tobj\ttype\tvalue\tfujia\tconsume\tdetail\n5\t人参\t3\t0\t1\t10\t0\t2\t补气\n6\t灵芝\t4\t0\t1\t10\t0\t2\t延寿\n7\t夜明珠\t6\t0\t1\t10\t0\t2\t明珠\n");
			game.Table("DaChenData.txt", "id\thead\tname\tzd\tdetail\tspec\ta\tb\tc\trecruit\n301\t5\t李白\t0,10\t诗人\t1\t0\t0\t0\t联盟3级\n");
			// The third row asks alliance level 3 while LmInfo's level is 2, so it shows the
			// unlock text rather than an exchange.
			game.Reply(272, "{\"ErrorCode\":\"273\",\"ps\":\"10\",\"info\":\"[\\\"6,30,2,1\\\",\\\"5,40,2,1\\\",\\\"7,50,2,3\\\"]\"}");
			EnterMine(game, 1);
			game.Run("call UIMainMenu_LianMeng ActiveLMDetail");
			game.Run("call UILM_DetailPanel ActiveLMDuiHuan");
			string list = game.Run("show");
			Assert.Contains("consume \"40贡献\"", list);
			Assert.Contains("lab_limit \"联盟3级解锁\"", list);
			// The contribution falls from 50 to 10 (the second row costs 40), and that row's
			// remaining count falls from 2 to 1.
			game.Reply(274, "{\"ErrorCode\":\"275\",\"ps\":\"10\",\"value\":\"10\",\"propInfo\":\"5|1\",\"info\":\"[\\\"6,30,2,1\\\",\\\"5,40,1,1\\\",\\\"7,50,2,3\\\"]\"}");
			Assert.Contains("position=10&itemID=5", game.Logged("click lowerPanel/ThreeData#2/btn_dh"));
			string after = game.Run("show");
			Assert.Contains("myContribution \"10\"", after);
			Assert.Contains("count \"1\"", after);
			// propInfo "5|1" puts item 5 at the head of the prop list.
			Assert.Equal(5, GameMain.GetInstance().Me.m_propNumList[0].m_First);
			// No reply is queued: 10 is below the cost of 40, so the refusal comes from the code's
			// own check.
			game.Run("click lowerPanel/ThreeData#2/btn_dh");
			Assert.Equal("贡献度不足", Box(game));

			// ps 34 selects the minister list. Its row needs alliance level 3, above level 2, so
			// it is refused without a request.
			game.Reply(272, "{\"ErrorCode\":\"273\",\"ps\":\"34\",\"info\":\"[\\\"301,5,0,3\\\"]\"}");
			game.Run("call UILM_DuiHuanPanel AskGaoJiDuiHuanInfo");
			string premium = game.Run("show");
			Assert.Contains("prop_name \"李白\"", premium);
			Assert.DoesNotContain("人参", premium);
			game.Run("click highterPanel/ThreeData/btn_duihuan");
			Assert.Equal("条件不足", Box(game));
		}
	}

	// L5: a construction tier (its parent's name is the tier) updates money and shows the done tip; 269 the refusal.
	[Fact]
	public void L5_DailyConstruction()
	{
		using (Harness game = EnterMine(new Harness(), 1))
		{
			game.Run("call UIMainMenu_LianMeng ActiveLMDetail");
			game.Run("call UILM_DetailPanel ActiveLMConstructForDay");
			// Contribution goes from 50 to 65 and exp from 9500 to 9515, both +15 as in the
			// low-tier event text. The only "50" in MyLm is the contribution.
			game.Reply(267, "{\"ErrorCode\":\"268\",\"money\":\"900\",\"gold\":\"480\",\"myInfo\":\"" + MyLm(1).Replace("50", "65") + "\",\"lmInfo\":\"" + LmInfo.Replace("9500", "9515") + "\"}");
			game.Run("click UILM_ConstructForDay/1/btn_jianshe");
			Assert.Equal("完成今日建设，请明日继续", Box(game));
			string shown = game.Run("show");
			Assert.Contains("m_gold \"480\"", shown);
			Assert.Contains("m_money \"900\"", shown);
			Assert.Equal(65, UILM_MainPanel.Instance.selfInfo.contribution);
			game.Reply(267, "{\"ErrorCode\":\"269\"}");
			// 269 is answered with the refusal box even for a different tier.
			game.Run("click UILM_ConstructForDay/3/btn_jianshe");
			Assert.Equal("操作失败，今日建设已完成", Box(game));
		}
	}

	// L6: the miracle rows from the building table and qjLevel; a donation (271) redraws them; donations used up
	// are refused; the donation detail list (211 -> 212).
	[Fact]
	public void L6_Miracles()
	{
		using (Harness game = new Harness())
		{
			game.Table("jianzhuLevelData.txt", "id\tjzType\tx\tbaseConsume\tx\tvalue\teffect\tname\n101\t2\t0\t100\t0\t0.01\t商业\t长城\n102\t2\t0\t100\t0\t0.02\t农业\t天坛\n");
			EnterMine(game, 1);
			game.Run("call UIMainMenu_LianMeng ActiveLMDetail");
			game.Run("call UILM_DetailPanel ActiveLMCreateMiracle");
			string rows = game.Run("show");
			Assert.Contains("m_name \"长城(Lv.1)\"", rows);
			Assert.Contains("jindu \"22.72%\"", rows);
			Assert.Contains("jxCount \"2\"", rows);
			game.Run("click grid/101/btn_qiji");
			// The clicked row's id becomes the target that the donation sends.
			Assert.Equal(101, UILM_CreateMiracle.Instance.targetQjId);
			// JXcount 0 leaves no donations, so the second click below is refused without a reply.
			game.Reply(270, "{\"ErrorCode\":\"271\",\"JXcount\":\"0\",\"qjLevel\":\"1,1650|0,0\",\"mcBus\":\"1\",\"mcAgr\":\"2\",\"mcMol\":\"3\",\"mcPol\":\"5\",\"CombatAbility\":\"120\",\"money\":\"800\"}");
			game.Run("click m_choosePanel/2/btn_juanxian");
			string after = game.Run("show");
			Assert.Contains("jindu \"75%\"", after);
			Assert.Contains("mc_pol \"5\"", after);
			Assert.Contains("m_money \"800\"", after);
			game.Run("click m_choosePanel/2/btn_juanxian");
			Assert.Equal("捐献次数已用完", Box(game));
			// The donation detail reuses the member reply (211 -> 212). totalConsume 5000 shows as
			// 5千.
			game.Reply(211, "{\"ErrorCode\":\"212\"," + Members + "}");
			game.Run("call UILM_CreateMiracle AskJianZhaoXiangQing");
			game.Run("call UILM_CreateMiracle ActiveInfoPanel");
			string detail = game.Run("show");
			Assert.Contains("totalConsume \"5千\"", detail);
			Assert.Contains("position \"( 成员 )\"", detail);
		}
	}

	// C1/C2: the locked drill-ground icon's unlock (260, position 9) opens the drill ground; its info (200) shows
	// the countdown and the notice list; the defence log (204) and the rival list (206) fill their panels.
	[Fact]
	public void C1_C2_DrillGroundInfoVisitorsAndRivals()
	{
		using (Harness game = new Harness())
		{
			game.Table("DaChenData.txt", "id\thead\tname\tzd\tdetail\tspec\ta\tb\tc\trecruit\n301\t5\t李白\t0,10\t诗人\t1\t0\t0\t0\t联盟3级\n");
			game.Reply(259, "{\"ErrorCode\":\"260\",\"position\":\"9\",\"click\":\"1\",\"isNeed\":\"1\",\"unlockInfo\":\"[1]\"}");
			game.Reply(134, "{\"ErrorCode\":\"135\",\"DaChenInfo\":\"[]\"}");
			// A time of 90 seconds shows as 00:01:30. Minister 301 in lastInfo is named from
			// DaChenData as 李白.
			game.Reply(199, "{\"ErrorCode\":\"200\",\"csChenZi\":\"0\",\"time\":\"90\",\"dcInfo\":\"[]\",\"lastInfo\":\"[\\\"龙帝,301,击败了,3,名,10:00\\\"]\",\"csType\":\"0\"}");
			game.Start();
			game.Run("click btn_login");
			game.Run("click btn_start");
			game.Run("click btn_jiaochang");
			Assert.NotNull(game.Find<UIMainMenu_JiaoChang>());
			game.Run("call UIMainMenu_JiaoChang AskJiaoChangChuShi");
			game.Run("call UIMainMenu_JiaoChang ActiveMorePanel");
			string main = game.Run("show");
			Assert.Contains("lab_time \"00:01:30\"", main);
			Assert.Contains("t_context \"属下名臣 李白 击败了[008000]3[-]名名大臣\"", main);

			game.Reply(203, "{\"ErrorCode\":\"204\",\"dzInfo\":\"[{\\\"playerName\\\":\\\"龙帝\\\",\\\"playerDachenId\\\":301,\\\"playerJifen\\\":12,\\\"time\\\":\\\"10:00\\\",\\\"playerNpvalue\\\":5000}]\"}");
			game.Run("call UIMainMenu_JiaoChang ActiveLaiFangXiaoXiPanel");
			Assert.Contains("player_name \"龙帝(分数:12)\"", game.Run("show"));
			game.Reply(205, "{\"ErrorCode\":\"206\",\"dzInfo\":\"[{\\\"playerName\\\":\\\"虎帝\\\",\\\"playerDachenId\\\":301,\\\"playerJifen\\\":30,\\\"time\\\":\\\"11:00\\\",\\\"playerNpvalue\\\":9000}]\"}");
			game.Run("call UIMainMenu_JiaoChang AskChouRenInfo");
			string rivals = game.Run("show");
			Assert.Contains("npValue \"国力：9000\"", rivals);
			// Filling the rival list must leave the search-info panel hidden.
			Assert.False(UIJC_LFXX_FangSouInfo.Instance.gameObject.activeSelf);
		}
	}

	// The alliance's event log: each type's text, unknown ones empty.
	[Theory]
	[InlineData(1, "进行了低级建设，联盟经验+15，联盟财富+15，个人贡献+15")]
	[InlineData(5, "进行了道具建设，联盟经验+600，联盟财富+600，个人贡献+600")]
	[InlineData(7, "进入联盟")]
	[InlineData(8, "退出联盟")]
	[InlineData(6, "")]
	public void AllianceEventText(int type, string text)
	{
		// Type 6 has no text, so unknown types must give an empty string, not throw.
		Assert.Equal(text, new GameObject("lm").AddComponent<UIMainMenu_LianMeng>().GetStr(type));
	}

	// Ranking power units: thousands, ten-thousands (up to 10^8) and hundred-millions.
	[Theory]
	[InlineData(5000, 3, "千")]
	[InlineData(3500000, 6, "万")]
	[InlineData(999999999, 8, "万")]
	public void AlliancePowerUnits(int value, int magnitude, string unit)
	{
		UiSlotlmpd slot = new GameObject("pd").AddComponent<UiSlotlmpd>();
		// The magnitude is the power of ten just below the value: 5000 -> 3, 3500000 -> 6,
		// 999999999 -> 8. Magnitude 8 still uses 万, not the hundred-millions unit.
		Assert.Equal(magnitude, slot.GetDanWei(value));
		Assert.Equal(unit, slot.GetDanWeiToString(Mathf.Pow(10, magnitude)));
	}
}
