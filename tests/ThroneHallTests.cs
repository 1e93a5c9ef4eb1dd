using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Jobs J1-J7 (the throne hall) through the start's scenes, as a player walks them.</summary>
public class ThroneHallTests
{
	const string ItemData = "id\tname\ticon\tobj\ttype\tvalue\tfujia\tconsume\tdetail\n101\t人参\t11\t0\t1\t0\t0\t0\t补气\n102\t灵芝\t12\t0\t1\t0\t0\t0\t养神\n107\t银两\t17\t0\t1\t0\t0\t0\t银两\n108\t元宝\t18\t0\t1\t0\t0\t0\t元宝\n109\t砖石\t19\t0\t1\t0\t0\t0\t扩国库\n110\t粮食\t20\t0\t1\t0\t0\t0\t粮食\n";
	// Goods: limited packs 3 (from 100 gold charged) and 7 (from 500), activity-point pack items 5 and 6.
	const string Goods = "id\ttype\tpropId\tpropNum\tauthority\tlimitNum\tprePrice\tcurPrice\n3\t5\t0,101,102\t5,5\t充值100元宝,100\t1\t0\t0\n7\t5\t0,109\t1\t充值500元宝,500\t1\t0\t0\n5\t4\t101\t8\t0\t1\t0\t0\n6\t4\t102\t3\t0\t1\t0\t0\n";
	// Tasks: 1 and 4 daily, 2 consort, 3 minister, 14 the main line ("0|10": target 10).
	const string Tasks = "id\ttype\tname\tx\tvalueType\tvalue\tnotPropInfo\treward\tawardNum\trequire\n1\t3\t勤政\t0\t1\t3\t1,0,0,5\t101\t2\t征收三次\n4\t3\t勤学\t0\t5\t2\t0,0,0,5\t102\t1\t培养两次\n2\t1\t宠妃\t0\t2\t2\t0,0,0,0\t102\t1\t亲密两次\n3\t2\t贤臣\t0\t5\t1\t0,1,0,0\t0\t0\t召见一次\n14\t4\t初登大宝\t0\t1\t0|10\t2,0,0,10\t101,102\t1,2\t征收十次\n";
	const string Memorials = "{\"ErrorCode\":\"138\",\"ZouZhangCount\":\"2\",\"recoverTime\":\"754\",\"isJieShuan\":\"true\",\"wjdInfo\":\"80,20\",\"taskInfo\":\"0,1,0,0\",\"haveActive\":\"true\"}";

	// Signs in (granary level 1, silver store 2, a notice), enters the throne hall and waits for its replies.
	static Harness Hall(int points = 120, int charged = 100, string props = "")
	{
		Harness game = new Harness();
		foreach (int request in new int[] { 394, 312 })
		{
			game.Reply(request, File.ReadAllText(Path.Combine(game.Replies, request + ".json")).Replace("\"gonggao\": \"\"", "\"gonggao\": \"大赦天下\"")
				.Replace("\\\"guokuLevel\\\":\\\"1|1\\\"", "\\\"guokuLevel\\\":\\\"1|2\\\"").Replace("\\\"czHuoYueDian\\\":0", "\\\"czHuoYueDian\\\":" + points)
				.Replace("\\\"total_czGold\\\":0", "\\\"total_czGold\\\":" + charged));
		}
		game.Reply(63, "{\"ErrorCode\":\"64\",\"props\":\"" + props + "\",\"isneed\":\"0\"}");
		game.Reply(137, Memorials);
		game.Reply(159, LevyCount("5,5,5", "0,0,0", 1000, 1000));
		game.Table("ItemData.txt", ItemData);
		game.Table("shangcheng.txt", Goods);
		game.Table("renwu.txt", Tasks);
		game.Table("GuoKuData.txt", "type\tlevel\tlimit\ttoUp_money\n1\t1\t10000\t50\n1\t2\t20000\t100\n1\t3\t40000\t0\n");
		game.Table("DaChenData.txt", "id\theadId\tname\tzz\tdetail\tspeciality\t6\t7\t8\trecruit\n3\t3\t张丞相\t0,1\t忠臣\t政\t0\t0\t0\t无\n");
		game.Table("FeiZiAbilityData.txt", "headId\tdetail\ts1\ts2\ts3\ts4\tunlock\tname\n5\t才女\t1\t2\t3\t4\t0\t林妃\n");
		game.Table("VIP.txt", "levelID\ttequan\tgoldLimit\thougong\n1\t10,8,1,1,1,1,1\t100\t1\n");
		game.Table("chongzhi.txt", "id\tmoney\tgold\tfujia\n1\t6\t60\t0\n");
		game.Start();
		game.Run("click btn_login");
		game.Run("click btn_start");
		return game;
	}

	static string NP(int money, int rice, int counts)
	{
		return "{\\\"business\\\":1,\\\"agriculture\\\":1,\\\"politics\\\":1,\\\"military\\\":1,\\\"hougongNum\\\":0,\\\"combatAbility\\\":1,\\\"combatWinCount\\\":0,\\\"bus_base_income\\\":1,\\\"agr_base_income\\\":1,\\\"pol_base_income\\\":1,\\\"combat_base\\\":1,\\\"money\\\":"
			+ money + ",\\\"rice\\\":" + rice + ",\\\"solider\\\":1000,\\\"levyMoneyCount\\\":" + counts + ",\\\"levyRiceCount\\\":" + counts + ",\\\"levySoliderCount\\\":0,\\\"bus_jc_income\\\":0,\\\"agr_jc_income\\\":0,\\\"pol_jc_income\\\":0,\\\"combat_jc\\\":0}";
	}

	static string LevyCount(string counts, string times, int money, int rice)
	{
		return "{\"ErrorCode\":\"160\",\"levyCount\":\"[" + counts + "]\",\"recoverTime\":\"[" + times + "]\",\"money\":\"" + money + "\",\"rice\":\"" + rice + "\",\"solider\":\"300\"}";
	}

	// J1: the hall shows gold, the memorial count and its timer, the notice, the task and achievement lights;
	// closing the notice shows the LiBu report (loss 20, remainder 80); the timer counts down.
	[Fact]
	public void HallShowsGoldMemorialsNoticeAndReport()
	{
		using (Harness game = Hall())
		{
			string hall = game.Run("show");
			Assert.Contains("m_gold \"500\"", hall);
			Assert.Contains("m_zouzhangNum \"X2\"", hall);
			Assert.Contains("gg_context \"大赦天下\"", hall);
			Assert.Matches("m_curTime \"00:12:3[0-5]\"", hall);
			UIMainMenu_JinLuanDian jld = UIMainMenu_JinLuanDian.Instance;
			Assert.True(jld.btn_rw_light.activeSelf);
			Assert.True(jld.myLight.activeSelf);
			Assert.False(jld.libuPanel.activeSelf);

			game.Run("call UIMainMenu_JinLuanDian CloseGongGaoPanel");
			hall = game.Run("show");
			Assert.DoesNotContain("gg_context", hall);
			Assert.Contains("ss_num \"20\"", hall);
			Assert.Contains("sy_num \"80\"", hall);
			int left = jld.startTime;
			game.Run("frames 60");
			Assert.InRange(left - jld.startTime, 3, 4);
		}
	}

	// J2: the levy tab shows counts and cooldowns; a silver levy adds its gain and starts the cooldown; full
	// grain store shows its message; no soldier levies left offers to pay 3 gold, and paying asks for the speed-up.
	[Fact]
	public void LevyCollectsAndPaysToSkipTheCooldown()
	{
		using (Harness game = Hall())
		{
			game.Reply(159, LevyCount("2,1,0", "0,0,125", 1000, 20000));
			game.Reply(146, "{\"ErrorCode\":\"147\",\"npData\":\"" + NP(1500, 20000, 1) + "\",\"type\":\"1\",\"recoverTime\":\"60\",\"value\":\"[\\\"1|500|0\\\"]\"}");
			game.Reply(222, "{\"ErrorCode\":\"223\",\"position\":\"19\",\"gold\":\"497\"}");
			game.Run("call UIMainMenu_JinLuanDian CloseGongGaoPanel");
			game.Run("call UIMainMenu_JinLuanDian ActiveQinZhengPanel");
			string levy = game.Run("show");
			Assert.Contains("m_money \"1000/20000\"", levy);
			Assert.Contains("money_count \"2/ 5\"", levy);
			Assert.Contains("solider_count \"0/ 5\"", levy);
			Assert.Contains("solider_time \"( 冷却中: 00:02:05 )\"", levy);
			Assert.DoesNotContain("money_time", levy);

			Assert.Contains("ErrorCode=146&account=player1_1&token=***&type=1", game.Logged("call UIJLD_QZ_ZhengShou AskGrainTax"));
			game.Run("frames 5");
			levy = game.Run("show");
			Assert.Contains("m_money \"1500/20000\"", levy);
			Assert.Contains("money_count \"1/ 5\"", levy);
			Assert.Contains("money_time \"( 冷却中: 00:01:0", levy);
			Assert.Contains("xiaoguo(Clone) \"金钱 +500\"", levy);

			Assert.DoesNotContain("ErrorCode=146", game.Logged("call UIJLD_QZ_ZhengShou AskGrainRice"));
			Assert.Equal("粮库已达上限", game.Box());
			game.Run("click btn_sure");

			game.Run("call UIJLD_QZ_ZhengShou AskGrainSolider");
			Assert.Equal("需要花费3元宝加速", game.Box());
			string paid = game.Logged("click btn_sure");
			Assert.Contains("ErrorCode=222&account=player1_1&token=***&position=19&objID=3", paid);
			Assert.Contains("ErrorCode=159", paid);
			Assert.Equal(497, GameMain.GetInstance().Me.m_Gold);
			Assert.Contains("m_gold \"497\"", game.Run("show"));
		}
	}

	// J3: the stores show their current and next capacity; upgrading the granary with the item sends method 1 and
	// the reply raises it; with no item left the silver store's upgrade shows the code's message.
	[Fact]
	public void StoreUpgradeWithTheItem()
	{
		using (Harness game = Hall(props: "109|1"))
		{
			game.Reply(125, "{\"ErrorCode\":\"126\",\"guokuInfo\":\"2|2\",\"playerGold\":\"450\"}");
			game.Reply(63, "{\"ErrorCode\":\"64\",\"props\":\"\",\"isneed\":\"0\"}");
			game.Run("call UIMainMenu_JinLuanDian ActiveQinZhengPanel");
			game.Run("call qinzhengManage ActiveGuoKuPanel");
			game.Run("call qinzhengManage SelectButton tab_guoku");
			string store = game.Run("show");
			Assert.Contains("m_liangkuLimit \"10000\"", store);
			Assert.Contains("m_liangkuLimit_next \"20000\"", store);
			Assert.Contains("m_yinkuLimit \"20000\"", store);
			Assert.Contains("m_yinkuLimit_next \"40000\"", store);
			Assert.True(game.Find<qinzhengManage>().m_Buttons[1].transform.Find("Background1").gameObject.activeSelf);

			game.Run("call UIJLD_QZ_GuoKu AskUpGuoku");
			store = game.Run("show");
			Assert.Contains("m_name \"砖石\"", store);
			Assert.Contains("m_name \"消耗50元宝\"", store);
			Assert.Contains("ErrorCode=125&account=player1_1&token=***&type=1&method=1", game.Logged("click item_1"));
			store = game.Run("show");
			Assert.Contains("m_liangkuLimit \"20000\"", store);
			Assert.Contains("m_liangkuLimit_next \"40000\"", store);
			Assert.Contains("m_gold \"450\"", store);
			Assert.Null(game.Find<UiSelectItemPanel>());

			game.Run("call UIJLD_QZ_GuoKu AskUpYinku");
			Assert.DoesNotContain("ErrorCode=125", game.Logged("click item_1"));
			Assert.Equal("道具不足", game.Box());
		}
	}

	// J4: a memorial is drawn (the count drops), shown with its minister and gain, and stamped: the seal's copy
	// goes after five seconds, then the stamp shows and the panel closes a second later; with no memorial left
	// nothing is asked.
	[Fact]
	public void MemorialIsDrawnAndStamped()
	{
		using (Harness game = Hall())
		{
			game.Reply(140, "{\"ErrorCode\":\"141\",\"ZouZhangInfo\":\"{\\\"id\\\":1,\\\"head_id\\\":3,\\\"content\\\":\\\"江南水患\\\",\\\"type\\\":1,\\\"value\\\":100}\",\"gainValue\":\"-300\"}");
			game.Reply(137, Memorials.Replace("\"2\"", "\"1\""));
			game.Run("call UIMainMenu_JinLuanDian CloseGongGaoPanel");
			Assert.Contains("ErrorCode=140", game.Logged("call UIMainMenu_JinLuanDian OnclickZouzhang"));
			string memorial = game.Run("show");
			Assert.Contains("m_zouzhangNum \"X1\"", memorial);
			Assert.Contains("m_content \"江南水患\\n银两 -300\"", memorial);
			Assert.Contains("m_name \"张丞相\"", memorial);
			Assert.Contains("m_head [3]", memorial);

			zouzhangManage zz = zouzhangManage.Instance;
			game.Run("click btn_zz");
			Assert.NotNull(zz.newObj);
			Assert.False(zz.btn_zz.GetComponent<BoxCollider>().enabled);
			game.Run("frames 80");
			Assert.True(zz.newObj);
			Assert.False(zz.yingZhang.activeSelf);
			game.Run("frames 10");
			Assert.False(zz.newObj);
			Assert.True(zz.yingZhang.activeSelf);
			Assert.True(zouzhangManage.zouzhangPanel.activeSelf);
			game.Run("frames 20");
			Assert.False(zouzhangManage.zouzhangPanel.activeSelf);
			Assert.True(zz.btn_zz.GetComponent<BoxCollider>().enabled);

			game.Reply(137, Memorials.Replace("\"2\"", "\"0\""));
			game.Run("call UIMainMenu_JinLuanDian OnclickZouzhang");
			Assert.DoesNotContain("ErrorCode=140", game.Logged("call UIMainMenu_JinLuanDian OnclickZouzhang"));
		}
	}

	// J5: the task panel opens on the main line (progress, rewards in their own slots); the daily tab lists its
	// tasks, the second one's claim is sent and answered; the main line's claim below target shows the code's
	// message and its 'go' opens the levy.
	[Fact]
	public void TasksListProgressClaimAndGo()
	{
		using (Harness game = Hall())
		{
			game.Reply(320, "{\"ErrorCode\":\"321\",\"type\":\"4\",\"taskInfo\":\"[\\\"14,0,4,0\\\"]\"}");
			game.Run("call UIMainMenu_JinLuanDian CloseGongGaoPanel");
			game.Run("call UIMainMenu_JinLuanDian ActiveRenWuPanel");
			string tasks = game.Run("show");
			Assert.Contains("txt_renwu \"1.初登大宝\"", tasks);
			Assert.Contains("txt_renwujindu \"(4/10)\"", tasks);
			Assert.Contains("jiangli1 [11]", tasks);
			Assert.Contains("jiangli2 [12]", tasks);
			Assert.Contains("jiangli3 [301]", tasks);
			Assert.Contains("jiangli4 [award_open]", tasks);
			Assert.True(UIJLD_RenWu.Instance.m_buttons[1].transform.Find("light").gameObject.activeSelf);
			Assert.False(UIJLD_RenWu.Instance.m_buttons[0].transform.Find("mask").gameObject.activeSelf);

			Assert.DoesNotContain("ErrorCode=318", game.Logged("call UIJLD_RW_ZhuXian AskGetAward"));
			Assert.Equal("任务未完成", game.Box());
			game.Run("click btn_sure");

			game.Reply(320, "{\"ErrorCode\":\"321\",\"type\":\"3\",\"taskInfo\":\"[\\\"4,0,1,0\\\",\\\"1,0,3,0\\\"]\"}");
			game.Reply(318, "{\"ErrorCode\":\"319\",\"type\":\"3\",\"taskInfo\":\"0,0,0,0\"}");
			game.Run("call UIJLD_RenWu AskDayTask");
			tasks = game.Run("show");
			Assert.Contains("rw_name \"勤政\"", tasks);
			Assert.Contains("rw_requieValue \"3/3\"", tasks);
			Assert.Contains("reward2 [17]", tasks);
			Assert.Contains("txt_count \"1万\"", tasks);
			Assert.Contains("btn_lingqu", tasks);
			Assert.Contains("ErrorCode=318&account=player1_1&token=***&taskId=1&objId=0", game.Logged("click 1/btn_lingqu"));
			Assert.Equal("领取成功", game.Box());
			Assert.True(Commands.Find("m_grid/1/btn_finish").activeSelf);
			Assert.False(UIJLD_RenWu.Instance.m_buttons[1].transform.Find("light").gameObject.activeSelf);
			Assert.False(UIMainMenu_JinLuanDian.Instance.btn_rw_light.activeSelf);
			game.Run("click btn_sure");

			game.Run("call UIJLD_RenWu ActiveRenWuForZhuXian");
			game.Run("click UIJLD_RW_ZhuXian/m_zxTask/btn_qw");
			Assert.True(qinzhengManage.qinzhengPanel.activeInHierarchy);
			Assert.False(UIJLD_RenWu.rwPanel.activeSelf);
		}
	}

	// J6: the activity-point pack shows its two items and the points; claiming sends both items with the pack's
	// counts and shows the gained ones.
	[Fact]
	public void ActivityPackShowsItemsAndClaims()
	{
		using (Harness game = Hall())
		{
			game.Reply(349, "{\"ErrorCode\":\"350\",\"type\":\"4\",\"INFO\":\"\"}");
			game.Reply(306, "{\"ErrorCode\":\"307\",\"ps\":\"19\",\"propInfo\":\"101|10,102|10\",\"gainInfo\":\"101,10|102,10\"}");
			game.Run("call UIMainMenu_JinLuanDian AskLiBaoInfo");
			string pack = game.Run("show");
			Assert.Contains("hyd \"120/100\"", pack);
			Assert.Contains("101 [11]", pack);
			Assert.Contains("item_name \"灵芝\"", pack);
			Assert.Contains("item_count \"X 3\"", pack);
			Assert.True(UIJLD_LiBao.Instance.btn.GetComponent<UIButton>().isEnabled);

			Assert.Contains("ErrorCode=306&account=player1_1&token=***&propInfo=101,8%7C102,3&position=19", game.Logged("click UIJLD_LiBao/btn"));
			Assert.Equal(10, GameMain.GetInstance().Me.GetNumOfProp(102));
			Assert.Contains("oneItemTip(Clone) \"人参\"", game.Run("show"));
			Assert.True(UIJLD_LiBao.Instance.tip2.activeSelf);
			Assert.False(UIJLD_LiBao.Instance.btn.activeSelf);
		}
	}

	// J7: the limited packs list both goods with their thresholds and a countdown (the claimed one disabled);
	// taking the second sends its id and the reply shows the notice and the new gold.
	[Fact]
	public void LimitedPacksCountDownAndBuy()
	{
		using (Harness game = Hall(charged: 600))
		{
			game.Reply(349, "{\"ErrorCode\":\"350\",\"type\":\"5\",\"INFO\":\"[\\\"3|1\\\"]\"}");
			game.Reply(324, "{\"ErrorCode\":\"325\",\"type\":\"5\",\"gold\":\"480\"}");
			game.Run("call UIMainMenu_JinLuanDian AskXianShiLiBaoInfo");
			string packs = game.Run("show");
			Assert.Contains("m_name \"充值100元宝即送：\"", packs);
			Assert.Contains("value \"120/500\"", packs);
			Assert.Contains("109 [19]", packs);
			Assert.Contains("lab_time \"距结束时间：", packs);
			Transform grid = UIMainMenu_JinLuanDian.Instance.m_template.transform.parent;
			Assert.False(grid.Find("7").GetComponent<UiSlotXianShiLBItem>().isGet);
			Assert.False(grid.Find("3").GetComponent<UiSlotXianShiLBItem>().btn_lq.GetComponent<UIButton>().isEnabled);

			Assert.Contains("ErrorCode=324&account=player1_1&orderID=7", game.Logged("click 7/btn_lq"));
			Assert.Equal("领取成功", game.Box());
			Assert.Contains("m_gold \"480\"", game.Run("show"));
			Assert.Equal(3, grid.childCount);
		}
	}

	// J7: below the pack's threshold the code asks to recharge, and its button opens the recharge panel.
	[Fact]
	public void LimitedPackBelowItsThresholdGoesToRecharge()
	{
		using (Harness game = Hall(charged: 0))
		{
			game.Reply(349, "{\"ErrorCode\":\"350\",\"type\":\"5\",\"INFO\":\"\"}");
			game.Run("call UIMainMenu_JinLuanDian AskXianShiLiBaoInfo");
			Assert.DoesNotContain("ErrorCode=324", game.Logged("click 7/btn_lq"));
			Assert.Equal("请充值", game.Box());
			game.Run("click btn_sure");
			Assert.NotNull(game.Find<UIMainMenu_ChongZhi>());
			Assert.Equal(28, UIMainMenu_ChongZhi.Instance.curPs);
		}
	}

	// The memorial timer, once past zero, asks for the count again exactly once; no time left hides it.
	[Fact]
	public void MemorialTimerAsksAgainOnceWhenItRunsOut()
	{
		using (Harness game = Hall())
		{
			game.Reply(137, Memorials.Replace("\"754\"", "\"1\""));
			game.Run("call UIManager ActiveJinLuanDian");
			game.Reply(137, Memorials.Replace("\"754\"", "\"0\""));
			string log = game.Logged("frames 100");
			Assert.Equal(2, log.Split("ErrorCode=137").Length);
			Assert.False(UIMainMenu_JinLuanDian.Instance.m_curTime.gameObject.activeSelf);
			Assert.DoesNotContain("ErrorCode=137", game.Logged("frames 60"));
		}
	}

	// The levy buttons' own checks, with counts a, b, c and silver/grain as the count reply gives them.
	[Theory]
	[InlineData("AskGrainTax", "1,1,1", 20000, 0, "银库已达上限")]
	[InlineData("AskQuickLevy", "0,0,0", 0, 0, "等待冷却....")]
	[InlineData("AskLevyAccelerate", "2,5,3", 0, 0, "需要花费15元宝")]
	[InlineData("AskLevyAccelerate", "5,5,5", 0, 0, "无需加速")]
	public void LevyChecks(string button, string counts, int money, int rice, string message)
	{
		using (Harness game = Hall())
		{
			game.Reply(159, LevyCount(counts, "0,0,0", money, rice));
			game.Run("call UIMainMenu_JinLuanDian CloseGongGaoPanel");
			game.Run("call UIMainMenu_JinLuanDian ActiveQinZhengPanel");
			Assert.DoesNotContain("ErrorCode=146", game.Logged("call UIJLD_QZ_ZhengShou " + button));
			Assert.Equal(message, game.Box());
		}
	}

	// Paying for a speed-up with too little gold asks nothing (its message box comes up again).
	[Fact]
	public void LevySpeedUpNeedsTheGold()
	{
		using (Harness game = Hall())
		{
			game.Reply(159, LevyCount("0,0,0", "0,0,0", 0, 0));
			game.Run("call UIMainMenu_JinLuanDian CloseGongGaoPanel");
			game.Run("call UIMainMenu_JinLuanDian ActiveQinZhengPanel");
			GameMain.GetInstance().Me.m_Gold = 10;
			game.Run("call UIJLD_QZ_ZhengShou AskLevyAccelerate");
			Assert.Equal("需要花费45元宝", game.Box());
			Assert.DoesNotContain("ErrorCode=222", game.Logged("click btn_sure"));
			Assert.NotNull(game.Find<UIMsgTipBox>());
			Assert.Equal(10, GameMain.GetInstance().Me.m_Gold);
		}
	}

	// The store at the table's top level hides its next capacity; the server's "top level" reply shows its box.
	[Theory]
	[InlineData("1|3", true, false)]
	[InlineData("3|1", false, true)]
	public void StoreTopLevel(string levels, bool granaryNext, bool silverNext)
	{
		using (Harness game = Hall(props: "109|1"))
		{
			game.Reply(125, "{\"ErrorCode\":\"127\"}");
			string[] level = levels.Split('|');
			GameMain.GetInstance().Me.m_liangkuLevel = int.Parse(level[0]);
			GameMain.GetInstance().Me.m_yinkuLevel = int.Parse(level[1]);
			game.Run("call UIMainMenu_JinLuanDian ActiveQinZhengPanel");
			game.Run("call qinzhengManage ActiveGuoKuPanel");
			UIJLD_QZ_GuoKu store = UIJLD_QZ_GuoKu.Instance;
			Assert.Equal(granaryNext, store.m_liangkuLimit_next.gameObject.activeSelf);
			Assert.Equal(granaryNext, store.arrow_l.activeSelf);
			Assert.Equal(silverNext, store.m_yinkuLimit_next.gameObject.activeSelf);
			Assert.Equal(silverNext, store.arrow_y.activeSelf);
			game.Run("call UIJLD_QZ_GuoKu AskUpGuoku");
			game.Run("click item_1");
			Assert.Equal("国库等级已达上限", game.Box());
		}
	}

	// The activity-point pack: a claimed flag (first entry of the buy info, whatever its id) shows the claimed
	// marker; below 100 points the claim button is disabled, so a tap asks nothing (the code's own message for
	// it, "活跃点不足，请充值", is out of a player's reach).
	[Theory]
	[InlineData(120, "[\\\"9|1\\\"]", true)]
	[InlineData(99, "", false)]
	[InlineData(100, "[\\\"9|0\\\"]", false)]
	public void ActivityPackRules(int points, string info, bool claimed)
	{
		using (Harness game = Hall(points: points))
		{
			game.Reply(349, "{\"ErrorCode\":\"350\",\"type\":\"4\",\"INFO\":\"" + info + "\"}");
			game.Reply(306, "{\"ErrorCode\":\"307\",\"ps\":\"19\",\"propInfo\":\"\",\"gainInfo\":\"101,10\"}");
			game.Run("call UIMainMenu_JinLuanDian AskLiBaoInfo");
			UIJLD_LiBao pack = UIJLD_LiBao.Instance;
			Assert.Equal(claimed, pack.tip_ylq.activeSelf);
			Assert.Equal(!claimed, pack.btn.activeSelf);
			Assert.Equal(points >= 100, pack.btn.GetComponent<UIButton>().isEnabled);
			if (claimed) return;
			string log = game.Logged("click UIJLD_LiBao/btn");
			Assert.Equal(points >= 100, log.Contains("ErrorCode=306"));
			Assert.Null(game.Box());
		}
	}

	// The shop replies to a limited pack (type 5): taken, already taken, not enough charged.
	[Theory]
	[InlineData(325, "领取成功")]
	[InlineData(326, "已领取")]
	[InlineData(327, "请充值")]
	public void LimitedPackReplies(int reply, string message)
	{
		using (Harness game = Hall())
		{
			game.Reply(349, "{\"ErrorCode\":\"350\",\"type\":\"5\",\"INFO\":\"\"}");
			game.Reply(324, "{\"ErrorCode\":\"" + reply + "\",\"type\":\"5\",\"gold\":\"480\"}");
			game.Run("call UIMainMenu_JinLuanDian AskXianShiLiBaoInfo");
			string log = game.Logged("click 3/btn_lq");
			Assert.Equal(message, game.Box());
			Assert.Equal(reply == 325, log.Contains("ErrorCode=349"));
		}
	}

	// The claim reply for the main line (type 4) shows no notice and asks for the main line again.
	[Fact]
	public void MainLineClaimAsksForTheNextTask()
	{
		using (Harness game = Hall())
		{
			game.Reply(320, "{\"ErrorCode\":\"321\",\"type\":\"4\",\"taskInfo\":\"[\\\"14,0,10,0\\\"]\"}");
			game.Reply(318, "{\"ErrorCode\":\"319\",\"type\":\"4\",\"taskInfo\":\"0,0,0,0\"}");
			game.Run("call UIMainMenu_JinLuanDian CloseGongGaoPanel");
			game.Run("call UIMainMenu_JinLuanDian ActiveRenWuPanel");
			Assert.True(UIJLD_RenWu.Instance.m_Panels[3].GetComponent<UIJLD_RW_ZhuXian>().btn_lq.activeSelf);
			string log = game.Logged("click UIJLD_RW_ZhuXian/m_zxTask/btn_lq");
			Assert.Contains("ErrorCode=318&account=player1_1&token=***&taskId=14&objId=0", log);
			Assert.Contains("ErrorCode=320&account=player1_1&token=***&type=4", log);
			Assert.Null(game.Find<UIMsgTipBox>());
		}
	}

	// Consort and minister rows: a claimed task shows only 'finished'; below target 'go'; names from the tables.
	[Theory]
	[InlineData("AskMeiNvTask", "1", "[\\\"2,1,2,5\\\"]", "林妃", "btn_finish")]
	[InlineData("AskMingChenTask", "2", "[\\\"3,0,0,3\\\"]", "张丞相", "btn_qw")]
	public void ConsortAndMinisterRows(string tab, string type, string info, string name, string button)
	{
		using (Harness game = Hall())
		{
			game.Reply(320, "{\"ErrorCode\":\"321\",\"type\":\"4\",\"taskInfo\":\"[\\\"14,0,4,0\\\"]\"}");
			game.Run("call UIMainMenu_JinLuanDian CloseGongGaoPanel");
			game.Run("call UIMainMenu_JinLuanDian ActiveRenWuPanel");
			game.Reply(320, "{\"ErrorCode\":\"321\",\"type\":\"" + type + "\",\"taskInfo\":\"" + info + "\"}");
			game.Run("call UIJLD_RenWu " + tab);
			game.Run("frames 10");
			UiSlotRenWu row = game.Find<UiSlotRenWu>();
			Assert.Equal(name, row.rw_name.text);
			foreach (GameObject b in new GameObject[] { row.btn_finish, row.btn_lingqu, row.btn_qw })
			{
				Assert.Equal(b.name == button, b.activeSelf);
			}
		}
	}
}
