using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs M1 (main map), M2 (heavenly soldiers), X5 (message box, tips, item detail, shenji tip, help),
/// X6 (recharge, VIP, first charge) and X7 (cost dialog), through the start's scenes and the server stand-in.
/// </summary>
public class MainScreenTests
{
	const string Items = "id\tname\ticon\tobj\ttype\tvalue\tfujia\tconsume\tdetail\n" +
		"101\t人参\t11\t0\t1\t10\t0\t1\t补气\n102\t灵芝\t12\t0\t1\t10\t0\t1\t安神\n108\t元宝\t8\t0\t1\t0\t0\t0\t货币\n" +
		"109\t库银令\t19\t0\t1\t0\t0\t1\t扩建国库\n28\t急召令\t28\t0\t1\t0\t0\t1\t召见\n";

	// Signs in and enters the main screen with the test's tables (and whatever the setup writes).
	static Harness Enter(Action<Harness> setup = null)
	{
		Harness game = new Harness();
		game.Table("ItemData.txt", Items);
		game.Table("newSkillData.txt", "id\tx\tvalue\tname\teffect\n103\t0\t0.1\t天兵下凡\t兵力\n");
		game.Table("ShenXianLevelData.txt", "id\tlevel\tyuanbao\teffect\n2\t0\t100\t+28%\n2\t1\t200\t+3%\n2\t17\t900\t+3%\n2\t25\t0\t+0%\n");
		game.Table("chongzhi.txt", "id\tmoney\tgold\tfujia\n1\t6\t60\t0\n2\t30\t300\t30\n");
		game.Table("VIP.txt", "level\tvalue\tgoldLimit\thg\n1\t1,2,3,5,6,10,7,8\t60\t100\n2\t2,3,4,10,7,20,8,9\t300\t200\n");
		game.Table("shenjiData.txt", "id\tname\ta\tb\tc\td\tinfo\ttime\n1\t神机一\t0\t0\t0\t0\t农业加成\t60\n");
		game.Table("ZhenBaoData.txt", "id\tname\ttype\tvalue\tdetail\n5\t玉玺\t3\t50\t镇国之宝\n");
		game.Table("GuoKuData.txt", "type\tlevel\tlimit\ttoUp\n1\t1\t1000\t50\n1\t2\t2000\t80\n");
		if (setup != null) setup(game);
		game.Start();
		game.Run("click btn_login");
		game.Run("click btn_start");
		return game;
	}

	static mainManage Main { get { return mainManage.Instance; } }

	// M1: gold and sex icon, the page arrows, and the first-charge gift: icons, item detail, its recharge button
	// (a recharge, 57 -> 58, turns it into the claim button), the claim (324 -> 325 type 6) that closes the panel
	// and plays the reward tips.
	[Fact]
	public void MainMapPagesAndFirstChargeGift()
	{
		using (Harness game = Enter(g => g.Reply(324, "{\"ErrorCode\":\"325\",\"gold\":\"520\",\"type\":\"6\"}")))
		{
			string screen = game.Run("show");
			Assert.Contains("m_GoldText \"500\"", screen);
			Assert.Contains("my_sex [touxiang_nan]", screen);
			game.Run("click arrow_right");
			Assert.Equal(-540f, Main.mainView.GetComponent<SpringPanel>().target.x);
			game.Run("click arrow_right");
			Assert.Equal(-1080f, Main.mainView.GetComponent<SpringPanel>().target.x);
			Assert.False(Main.arrow_right.activeSelf);
			game.Run("click arrow_left");
			Assert.Equal(-540f, Main.mainView.GetComponent<SpringPanel>().target.x);
			Assert.True(Main.arrow_left.activeSelf && Main.arrow_right.activeSelf);
			// A drag that springs onto the third page: the left arrow then goes back to the second.
			SpringPanel.Begin(Main.mainView, new Vector3(-1080, 0, 0), 540);
			game.Run("frames 1");
			game.Run("click arrow_left");
			Assert.Equal(-540f, Main.mainView.GetComponent<SpringPanel>().target.x);

			Assert.True(Main.btn_shouChong.activeSelf);
			game.Run("click btn_shouChong");
			screen = game.Run("show");
			Assert.Contains("101 [11]", screen);
			Assert.Contains("102 [12]", screen);
			Assert.True(Main.btn_cz.activeSelf);
			Assert.False(Main.btn_lq.activeSelf);
			game.Run("click scPanel/102");
			Assert.Contains("m_detail_Name \"灵芝\"", game.Run("show"));
			game.Run("call UIDetail_ZhenBao ClosePanel");

			game.Run("click btn_cz");
			Assert.False(Main.scPanel.activeSelf);
			game.Reply(57, "{\"ErrorCode\":\"58\",\"gold\":\"560\",\"vipLevel\":\"0\",\"total_czGold\":\"60\",\"today_czGold\":\"60\"}");
			game.Run("click 1/btn_recharge");
			game.Run("call UIMainMenu_ChongZhi ClosePanel");
			game.Run("click btn_shouChong");
			Assert.True(Main.btn_lq.activeSelf && !Main.btn_cz.activeSelf);
			Assert.Contains("ErrorCode=324&account=player1_1&orderID=4", game.Logged("click btn_lq"));
			screen = game.Run("show");
			Assert.Contains("m_GoldText \"520\"", screen);
			Assert.Contains("oneItemTip(Clone) \"美人  小乔\"", screen);
			Assert.False(Main.scPanel.activeSelf);
			Assert.False(Main.btn_shouChong.activeSelf);
			game.Run("frames 40");
			Assert.DoesNotContain("itemTip(Clone)", game.Run("show"));
		}
	}

	// M1: a locked map building asks the server (259 with its position) and shows the code's condition; an
	// unlocked answer restyles the icon and opens the building.
	[Theory]
	[InlineData("btn_jiaochang", "9", "开启条件：征服世界1-9")]
	[InlineData("btn_lianmeng", "10", "开启条件：征服世界1-7")]
	[InlineData("btn_yanxindian", "12", "开启条件：征服世界1-2")]
	[InlineData("btn_linyange", "11", "开启条件：征服世界2-9")]
	[InlineData("btn_waiwufu", "27", "开启条件：征服世界1-1")]
	public void LockedBuildingShowsItsCondition(string button, string position, string message)
	{
		using (Harness game = Enter())
		{
			game.Reply(259, "{\"ErrorCode\":\"260\",\"position\":\"" + position + "\",\"click\":\"1\",\"isNeed\":\"1\",\"unlockInfo\":\"[0]\"}");
			Assert.Contains("position=" + position + "&click=1", game.Logged("click " + button));
			Assert.Equal(message, game.Box());
			game.Run("click btn_sure");
			Assert.Null(game.Find<UIMsgTipBox>());
		}
	}

	[Fact]
	public void UnlockedBuildingOpens()
	{
		using (Harness game = Enter())
		{
			game.Reply(259, "{\"ErrorCode\":\"260\",\"position\":\"11\",\"click\":\"1\",\"isNeed\":\"1\",\"unlockInfo\":\"[1]\"}");
			game.Run("click btn_linyange");
			Assert.Equal("icon_12", Main.btn_linyange.GetComponent<UISprite>().spriteName);
			Assert.NotNull(game.Find<UIMainMenu_LingYanGe>());
		}
	}

	// M1: the guide masks of a new player: mk1, then mk2, then closed for good.
	[Fact]
	public void GuideMasksShowOnceForANewPlayer()
	{
		using (Harness game = Enter())
		{
			UIManager.Instance.isFirst = true;
			game.Run("call UIManager ActiveMainPanel");
			Assert.True(Main.mk1.activeSelf);
			game.Run("call mainManage ShowNext");
			Assert.True(Main.mk2.activeSelf && !Main.mk1.activeSelf);
			game.Run("call mainManage CloseMk");
			game.Run("call UIManager ActiveMainPanel");
			Assert.False(Main.mk1.activeSelf || Main.mk2.activeSelf);
		}
	}

	// M1: building buttons that open their screen straight away; the event one is closed in this version.
	[Theory]
	[InlineData("ActiveJinLuanDian", typeof(UIMainMenu_JinLuanDian))]
	[InlineData("ActiveShangShuFang", typeof(UIMainMenu_ShangShuFang))]
	[InlineData("ActiveQiFuPanel", typeof(UIMainMenu_QiFu))]
	public void BuildingButtonOpensItsScreen(string method, Type screen)
	{
		using (Harness game = Enter())
		{
			game.Run("call mainManage " + method);
			Assert.NotNull(UnityEngine.Object.FindObjectOfType(screen));
		}
	}

	[Fact]
	public void EventBuildingIsForTheNextVersion()
	{
		using (Harness game = Enter())
		{
			game.Run("call mainManage ActiveYaoZuLaiXi");
			Assert.Equal("下版本开放", game.Box());
			Assert.Null(game.Find<UIMainMenu_JiangShiFuBen>());
		}
	}

	// M2: level, effect, cost and count; the upgrade (368 -> 369) raises the level and takes the gold.
	[Fact]
	public void TianBingUpgrade()
	{
		using (Harness game = Enter(g => g.Reply(368, "{\"ErrorCode\":\"369\",\"levelInfo\":\"0|1|0\",\"gold\":\"400\"}")))
		{
			game.Run("call mainManage ActiveTianBingPanel");
			string panel = game.Run("show");
			Assert.Contains("skill_name \"天兵下凡\"", panel);
			Assert.Contains("skill_effect \"10%\"", panel);
			Assert.Contains("consumeGold \"100\"", panel);
			Assert.Contains("tbCount \"天兵数量：0\"", panel);
			Assert.True(Main.btn_qingshen.activeSelf && !Main.btn_up.activeSelf);
			Assert.Contains("ErrorCode=368", game.Logged("click btn_qingshen"));
			panel = game.Run("show");
			Assert.Contains("m_GoldText \"400\"", panel);
			Assert.Contains("bg_lv [1]", panel);
			Assert.Contains("skill_effect \"28%\"", panel);
			Assert.Contains("up_effect \"(+3%)\"", panel);
			Assert.True(Main.btn_up.activeSelf && !Main.btn_qingshen.activeSelf);
		}
	}

	// M2 rules: two-digit levels use two digit sprites; levels above 25 count as 25 (100%).
	[Theory]
	[InlineData("0|17|0", "1", "7", "76%")]
	[InlineData("0|30|0", "2", "5", "100%")]
	public void TianBingLevelDigitsAndCap(string levelInfo, string tens, string ones, string effect)
	{
		using (Harness game = Enter(g => g.Reply(368, "{\"ErrorCode\":\"369\",\"levelInfo\":\"" + levelInfo + "\",\"gold\":\"10\"}")))
		{
			game.Run("call mainManage ActiveTianBingPanel");
			game.Run("click btn_qingshen");
			Assert.Equal(tens, Main.bg_lv.spriteName);
			Assert.Equal(ones, Main.bg_lv_2.spriteName);
			Assert.True(Main.bg_lv_2.gameObject.activeSelf);
			Assert.Equal(effect, Main.skill_effect.text);
		}
	}

	// M2 / X5: the server refuses with a message of its own (59), shown in the box; nothing changes.
	[Fact]
	public void ServerMessageBoxAnswersAnUpgrade()
	{
		using (Harness game = Enter(g => g.Reply(368, "{\"ErrorCode\":\"59\",\"msg\":\"元宝不足\"}")))
		{
			game.Run("call mainManage ActiveTianBingPanel");
			game.Run("click btn_qingshen");
			Assert.Equal("元宝不足", game.Box());
			Assert.False(game.Find<UIMsgTipBox>().btn_quxiao.activeSelf);
			Assert.Equal(0, (int)GameMain.GetInstance().Me.m_shenxianLevel[1]);
			Assert.Equal(500, GameMain.GetInstance().Me.m_Gold);
		}
	}

	// X5: the confirm box runs the caller's handler on sure and only closes on cancel; the gold and prop texts.
	[Fact]
	public void MessageBoxVariants()
	{
		using (Harness game = Enter(g => g.Reply(63, "{\"ErrorCode\":\"64\",\"props\":\"101|3\",\"isneed\":\"0\"}")))
		{
			bool sure = false;
			UIManager.Instance.ActiveMsgBox();
			game.Find<UIMsgTipBox>().SetDriectInfo("确定吗", go => sure = true);
			game.Run("click btn_quxiao");
			Assert.False(sure);
			Assert.Null(game.Find<UIMsgTipBox>());
			UIManager.Instance.ActiveMsgBox();
			game.Find<UIMsgTipBox>().SetDriectInfo("确定吗", go => sure = true);
			game.Run("click btn_sure");
			Assert.True(sure);
			game.Find<UIMsgTipBox>().ClosePanel(null);
			game.Run("frames 1");

			UIManager.Instance.ActiveMsgBox();
			game.Find<UIMsgTipBox>().SetGoldInfoToAccelete(30, "培养");
			Assert.Equal("需要花费30元宝加速培养", game.Box());
			game.Run("click btn_quxiao");
			UIManager.Instance.ActiveMsgBox();
			game.Find<UIMsgTipBox>().SetPropInfo(101, 9);
			Assert.Equal("需要消耗人参\n（拥有数量：3)", game.Box());
		}
	}

	// X5: item detail by id (201..216 are treasures, 108 has its fixed text), the help page by screen, and the
	// shenji tip that goes after two seconds.
	[Theory]
	[InlineData(205, "玉玺", "镇国之宝", "205", true)]
	[InlineData(108, "元宝", "金灿灿的元宝，大唐货币之一", "8", false)]
	[InlineData(101, "人参", "补气", "11", false)]
	public void ItemDetailCard(int id, string name, string detail, string icon, bool effect)
	{
		using (Harness game = Enter())
		{
			game.Run("call UIManager ActiveItemDetailTip " + id);
			UIDetail_ZhenBao card = game.Find<UIDetail_ZhenBao>();
			Assert.Equal(name, card.m_detail_Name.text);
			Assert.Equal(detail, card.m_detail_Detail.text);
			Assert.Equal(icon, card.m_icon.spriteName);
			Assert.Equal(effect, card.m_detail_Effect.gameObject.activeSelf);
			if (effect) Assert.Equal("政治+50", card.m_detail_Effect.text);
		}
	}

	[Fact]
	public void HelpPageAndShenjiTip()
	{
		using (Harness game = Enter())
		{
			game.Run("call mainManage ActiveShangShuFang");
			game.Run("call UIMainMenu_ShangShuFang ShowHelpPanel");
			UIHelpPanel help = game.Find<UIHelpPanel>();
			Assert.True(help.lab_content[7].activeSelf);
			Assert.Single(Array.FindAll(help.lab_content, c => c.activeSelf));
			help.SetContent(99);
			Assert.Empty(Array.FindAll(help.lab_content, c => c.activeSelf));

			game.Run("call UIManager ShowShenJiTip 1");
			string screen = game.Run("show");
			Assert.Contains("sj_name \"神机一\"", screen);
			Assert.Contains("txt \"农业加成\"", screen);
			game.Run("frames 45");
			Assert.Null(game.Find<UITipShenJi>());
		}
	}

	// X5: reward tips come one every half second, an amount of 0 hides its "+n"; the container goes at the end.
	[Fact]
	public void RewardTipsPlayInTurn()
	{
		using (Harness game = Enter())
		{
			UIManager.Instance.str = new System.Collections.Generic.List<string> { "元宝,50", "美人,0", "人参,2" };
			UIManager.Instance.ActiveItemTip();
			Transform tips = UnityEngine.Object.FindObjectOfType<UIRoot>().transform.Find("itemTip(Clone)");
			Assert.Equal(1, tips.childCount);
			Assert.Equal("+50", tips.GetChild(0).Find("c").GetComponent<UILabel>().text);
			int frames = 0;
			for (; tips.childCount < 2; frames++) Engine.Frame();
			Assert.InRange(frames, 10, 11);
			Assert.False(tips.GetChild(1).Find("c").gameObject.activeSelf);
			for (frames = 0; tips.childCount < 3; frames++) Engine.Frame();
			Assert.InRange(frames, 10, 11);
			Assert.Equal("人参", tips.GetChild(2).GetComponent<UILabel>().text);
			for (frames = 0; tips && frames < 12; frames++) Engine.Frame();
			Assert.False(tips);
		}
	}

	// X6: packs and VIP rows from the tables; a pack's button sends 57 with its id; the test's own 58 updates gold
	// (main screen and throne hall), VIP and the progress; closing destroys the panel.
	[Fact]
	public void RechargePacksVipRowsAndRechargeResult()
	{
		using (Harness game = Enter())
		{
			game.Run("call mainManage ActiveChongZhi");
			string panel = game.Run("show");
			Assert.Contains("vipLevel [vip0]", panel);
			Assert.Contains("nextLevel \"VIP1\"", panel);
			Assert.Contains("gold_toUp \"60\"", panel);
			Assert.Contains("money \"30\"", panel);
			Assert.Contains("fujia \"30\"", panel);
			game.Run("call UIMainMenu_ChongZhi ActiveTeQuanPanel");
			panel = game.Run("show");
			Assert.Contains("tq_4 \"+10%\"", panel);
			Assert.Contains("hgjifen \"后宫积分200点\"", panel);
			Assert.DoesNotContain("当前等级", panel);
			game.Run("call UIMainMenu_ChongZhi ActiveRechargePanel");

			game.Reply(57, "{\"ErrorCode\":\"58\",\"gold\":\"800\",\"vipLevel\":\"1\",\"total_czGold\":\"150\",\"today_czGold\":\"150\"}");
			Assert.Contains("ErrorCode=57&account=player1_1&token=***&orderID=2", game.Logged("click 2/btn_recharge"));
			panel = game.Run("show");
			Assert.Contains("m_GoldText \"800\"", panel);
			Assert.Equal("800", UIMainMenu_JinLuanDian.Instance.m_gold.text);
			Assert.Contains("vipLevel [vip1]", panel);
			Assert.Contains("gold_toUp \"150\"", panel);
			Assert.Equal(82, UIMainMenu_ChongZhi.Instance.jindu.GetComponent<UISlider>().foregroundWidget.width);
			game.Run("call UIMainMenu_ChongZhi ActiveTeQuanPanel");
			panel = game.Run("show");
			Assert.Contains("label \"当前等级\"", panel);
			Assert.Contains("label \"下一等级\"", panel);
			game.Run("call UIMainMenu_ChongZhi ClosePanel");
			Assert.Null(game.Find<UIMainMenu_ChongZhi>());
		}
	}

	// X6: the example set has no answer for 57, so a recharge times out (91) and changes nothing.
	[Fact]
	public void RechargeWithoutAnswerTimesOut()
	{
		using (Harness game = Enter())
		{
			game.Run("call mainManage ActiveChongZhi");
			game.Run("click 1/btn_recharge");
			Assert.Equal("请求超时", game.Box());
			Assert.Equal(500, GameMain.GetInstance().Me.m_Gold);
		}
	}

	// X6: the phone SDK's pay callback: only result 0 sends the order to the server; the top VIP level fills the
	// bar and hides the next-level texts; a panel opened from a limited pack (curPs 28) asks buy info 5 on close.
	[Theory]
	[InlineData("0,2", true)]
	[InlineData("1,0", false)]
	public void PayCallbackSendsOnlyAPaidOrder(string message, bool sends)
	{
		using (Harness game = Enter())
		{
			Assert.Equal(sends, game.Logged("call XiaoMi getXiaoMiPayMessage " + message).Contains("ErrorCode=57&account=player1_1&token=***&orderID=2"));
		}
	}

	[Fact]
	public void TopVipAndCloseFromLimitedPack()
	{
		using (Harness game = Enter())
		{
			GameMain.GetInstance().Me.m_VipLevel = 10;
			game.Run("call mainManage ActiveChongZhi");
			Assert.False(UIMainMenu_ChongZhi.Instance.nextLevel.gameObject.activeSelf);
			Assert.False(UIMainMenu_ChongZhi.Instance.gold_toUp.gameObject.activeSelf);
			Assert.Equal(165, UIMainMenu_ChongZhi.Instance.jindu.GetComponent<UISlider>().foregroundWidget.width);
			UIMainMenu_ChongZhi.Instance.curPs = 28;
			Assert.Contains("ErrorCode=349&account=player1_1&token=***&type=5", game.Logged("call UIMainMenu_ChongZhi ClosePanel"));
		}
	}

	// X7: the granary upgrade's cost dialog: too few props shows the code's message; gold sends 125 method 2 and
	// 126 raises the level.
	[Fact]
	public void CostDialogForTheGranary()
	{
		using (Harness game = Enter(g => g.Reply(125, "{\"ErrorCode\":\"126\",\"guokuInfo\":\"2|1\",\"playerGold\":\"450\"}")))
		{
			game.Run("call UIMainMenu_JinLuanDian GotoQinzheng");
			game.Run("call qinzhengManage ActiveGuoKuPanel");
			game.Run("call UIJLD_QZ_GuoKu AskUpGuoku");
			string dialog = game.Run("show");
			Assert.Contains("m_name \"库银令\"", dialog);
			Assert.Contains("m_name \"消耗50元宝\"", dialog);
			Assert.Contains("effect \"增加国库上限\"", dialog);
			game.Run("click item_1");
			Assert.Equal("道具不足", game.Box());
			game.Run("click btn_sure");
			game.Run("call UIJLD_QZ_GuoKu AskUpGuoku");
			Assert.Contains("ErrorCode=125&account=player1_1&token=***&type=1&method=2", game.Logged("click item_2"));
			Assert.Null(game.Find<UiSelectItemPanel>());
			Assert.Equal(2, GameMain.GetInstance().Me.m_liangkuLevel);
			Assert.Equal(450, GameMain.GetInstance().Me.m_Gold);
		}
	}

	// X7 rules: the envoy speed-up (ps 12) offers its prop or gold, both sending 222; gold short of the cost shows
	// "元宝不足".
	[Theory]
	[InlineData("item_1", 3, "ErrorCode=222&account=player1_1&token=***&position=12&objID=28", null)]
	[InlineData("item_2", 3, "ErrorCode=222&account=player1_1&token=***&position=12&objID=108", null)]
	[InlineData("item_2", 900, null, "元宝不足")]
	public void CostDialogForASpeedUp(string item, int consume, string request, string message)
	{
		using (Harness game = Enter(g => g.Reply(63, "{\"ErrorCode\":\"64\",\"props\":\"28|2\",\"isneed\":\"0\"}")))
		{
			UIManager.Instance.ActiveSelectPanel(12, consume);
			string dialog = game.Run("show");
			Assert.Contains("m_name \"急召令\"", dialog);
			Assert.Contains("num \"2\"", dialog);
			Assert.Contains("m_name \"消耗" + consume + "元宝\"", dialog);
			Assert.Contains("effect \"消除冷却\"", dialog);
			Assert.False(game.Find<UiSelectItemPanel>().item_3.activeSelf);
			string sent = game.Logged("click " + item);
			if (request != null)
			{
				Assert.Contains(request, sent);
				Assert.Null(game.Find<UiSelectItemPanel>());
			}
			else
			{
				Assert.DoesNotContain("ErrorCode=222", sent);
				Assert.Equal(message, game.Box());
			}
		}
	}
}
