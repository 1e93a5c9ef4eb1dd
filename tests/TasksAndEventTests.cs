using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Harness;

/// <summary>
/// The parts of jobs H5 (JiaoTaiDian tasks and rivalry) and E1 (monster invasion: exchange shop and
/// leaderboards) that their first tests leave open, through the start's scenes.
/// </summary>
public class TasksAndEventTests
{
	// 林妃 (id 1, head 101) with one grade-1 and one grade-2 maid; 赵妃 (id 2, head 102) without maids.
	static string Consort(int id, string name, int power, string maids)
	{
		return "{\"id\":" + id + ",\"feiwei\":2,\"meili\":80,\"headId\":\"" + (100 + id) + "\",\"power\":" + power + ",\"qinmidu\":60,\"maidNum\":\"" + maids
			+ "\",\"name\":\"" + name + "\",\"ability\":3,\"state\":1,\"liyiValue\":5,\"studyCount\":1,\"headState\":\"0,0\",\"fzTagID\":" + (100 + id) + "}";
	}

	static readonly string Lin = Consort(1, "林妃", 12000, "1|1|0");
	static readonly string Zhao = Consort(2, "赵妃", 300, "0|0|0");

	static string Hall(string taskId, string taskTime, string gd = null)
	{
		return "{\"ErrorCode\":\"158\",\"feiziID\":\"1\",\"position\":\"1\",\"taskID\":\"" + taskId + "\",\"taskTime\":\"" + taskTime + "\",\"count\":\"2\",\"isTaggerGD\":\""
			+ (gd != null ? "true\",\"gdInfo\":" + S(gd) : "false\"") + "}";
	}

	static string Task(string time)
	{
		return "{\"ErrorCode\":\"162\",\"feiziID\":\"1\",\"taskID\":\"5\",\"taskTime\":\"" + time + "\",\"position\":\"1\"}";
	}

	// Signed in, in the harem, JiaoTaiDian opened on its main hall with the given hall reply.
	static Harness JiaoTaiDian(string hall)
	{
		Harness game = new Harness();
		game.Reply(128, "{\"ErrorCode\":\"129\",\"ps\":\"0\",\"jingli\":\"2\",\"propNum\":\"0\",\"FeiZiInfo\":" + S("[" + Lin + "," + Zhao + "]") + "}");
		game.Reply(131, "{\"ErrorCode\":\"132\",\"type\":\"4\",\"HuangZiInfo\":\"[]\"}");
		game.Reply(259, "{\"ErrorCode\":\"260\",\"position\":\"14\",\"click\":\"1\",\"isNeed\":\"1\",\"unlockInfo\":\"[1]\"}");
		game.Reply(157, hall);
		game.Reply(161, Task("120"));
		game.Table("DiWeiData.txt", "id\ttype\tstatusId\tname\tcondition\tr1\tr2\tlimit\n1\t1\t2\t贵妃\t80\t8\t5\t8\n");
		game.Table("FeiZiTask.txt", "id\tx\treward\tdetail\n5\t0\t10\t清点内务府账目\n");
		game.Start();
		game.Run("click btn_login");
		game.Run("click btn_start");
		game.Run("call mainManage ActiveHouGong");
		game.Run("frames 260");
		game.Run("click btn_jiaotaidian");
		return game;
	}

	// H5: the hall with no task asks for one (161); appointing 林妃 (167) starts its countdown, and when
	// it runs out the task is asked again and comes back done, offering the review.
	[Fact]
	public void H5_AppointAConsortToATask()
	{
		using (Harness game = JiaoTaiDian(Hall("0", "0")))
		{
			Assert.True(UIHG_JTD_WeiRenPanel.instance.tip_wenren.activeSelf);
			Assert.Equal(120, UIHG_JTD_ZhiXingPanel.instance.m_data[0].taskTime);
			game.Run("call UIHG_JiaoTaiDianPanel ActiveWeiRenPanel");
			string appoint = game.Run("show");
			Assert.Contains("UIHG_JTD_WeiRenPanel", appoint);
			Assert.Contains("maidNum \"2\"", appoint);
			game.Reply(167, "{\"ErrorCode\":\"168\",\"time\":\"2\",\"ps\":\"1\",\"feiziID\":\"1\",\"taskID\":\"5\"}");
			game.Reply(161, Task("0"));
			Assert.Contains("ErrorCode=167&account=player1_1&token=***&feiziId=1&position=1&taskId=5", game.Logged("click btn_wenren"));
			string running = game.Run("show");
			Assert.Contains("taskDetail \"清点内务府账目\"", running);
			Assert.Contains("taskTime \"( 时间 :00:00:0", running);
			Assert.DoesNotContain("UIHG_JTD_WeiRenPanel", running);
			Assert.Contains("ErrorCode=161&account=player1_1&token=***&position=1&feiziID=1", game.Logged("frames 80"));
			Assert.Contains("taskTime \"( 时间 :00:00:00 )\"", game.Run("show"));
			Assert.True(UIHG_JTD_WeiRenPanel.instance.btn_chayue.activeSelf);
			Assert.True(UIHG_JTD_WeiRenPanel.instance.tip_finish.activeSelf);
		}
	}

	// H5: a finished task opens the review of her maids' rewards; claiming it (165) brings back her
	// stronger self and the hall again.
	[Fact]
	public void H5_ReviewAndClaimAFinishedTask()
	{
		using (Harness game = JiaoTaiDian(Hall("5", "0")))
		{
			Assert.True(UIHG_JTD_WeiRenPanel.jtdWeiRenPanel.activeSelf);
			game.Run("click btn_chayue");
			string review = game.Run("show");
			Assert.Contains("total_reward \"35\"", review);
			Assert.Contains("item_name \"林妃( 贵妃 )\"", review);
			Assert.Contains("taskDetail \"派遣宫女(百里挑一）清点内务府账目\"", review);
			Assert.Contains("taskDetail \"派遣宫女(千里挑一）清点内务府账目\"", review);
			game.Reply(165, "{\"ErrorCode\":\"166\",\"ps\":\"1\",\"feizi\":" + S(Consort(1, "林妃", 12035, "1|1|0")) + "}");
			string log = game.Logged("click chayuePanel/btn_lingqu");
			Assert.Contains("ErrorCode=165&account=player1_1&token=***&feiziId=1&position=1&taskId=5", log);
			Assert.False(UIHG_JTD_ChaYue.chayuePanel.activeSelf);
			Assert.Equal(12035, GameMain.GetInstance().Me.GetMyFeiZi(1).power);
			Assert.Contains("hougongshili \"12035\"", game.Run("show"));
		}
	}

	// H5: a pending rivalry takes the appoint button; after its intro the choices show, the item choice
	// without enough wine asks for gold instead, and choosing 林妃 (454) shows the result, then the hall.
	[Fact]
	public void H5_RivalryChoice()
	{
		using (Harness game = JiaoTaiDian(Hall("0", "0", "{\"type\":2,\"eventID\":1,\"fzOne\":1,\"fzTwo\":2,\"maidType\":2}")))
		{
			game.Run("call UIHG_JiaoTaiDianPanel ActiveWeiRenPanel");
			Assert.True(UIHG_JiaoTaiDianPanel.instance.gdStart.activeInHierarchy);
			game.Run("frames 41");
			string choice = game.Run("show");
			Assert.Contains("lab_vs \"林妃 VS 赵妃\"", choice);
			Assert.Contains("r_choose_a \"(林妃宫女：千里挑一)\"", choice);
			Assert.Contains("r_choose_c \"（消耗合欢酒*2）\"", choice);
			game.Run("click r_choose_c");
			Assert.Equal("合欢酒数量不足！\n\n是否花费18元宝化解宫斗？", game.Box());
			game.Run("click m_msgBox(Clone)/btn_quxiao");
			game.Reply(454, "{\"ErrorCode\":\"455\",\"propInfo\":\"46|1\",\"mFzId\":\"1\"}");
			string log = game.Logged("click r_choose_a");
			Assert.Contains("ErrorCode=454&account=player1_1&token=***&type=2&maidType=2&fzId=1", log);
			Assert.Contains("ErrorCode=128", log);
			string result = game.Run("show");
			Assert.Contains("maidHead [xuanxiu2]", result);
			Assert.Contains("danmu", result);
			Assert.Equal(1, GameMain.GetInstance().Me.GetNumOfProp(46));
			Assert.False(UIHG_JiaoTaiDianPanel.instance.isHaveGongDou);
			game.Run("frames 41");
			Assert.False(UIHG_JiaoTaiDianPanel.instance.gdPanel.activeSelf);
			Assert.DoesNotContain("maidHead", game.Run("show"));
		}
	}

	// The rivalry result by kind: a gift (type 1) shows the chosen consort; a suspicion (type 2) shows the
	// maid for a chosen consort, or both consorts when neither was chosen (the item choice, 0), which also
	// closes the confirmation box.
	[Theory]
	[InlineData(1, "1", "fzHead [101-2]", "s_fz1Head")]
	[InlineData(2, "2", "maidHead [xuanxiu3]", "fzHead")]
	[InlineData(2, "0", "s_fz2Head [102-2]", "maidHead")]
	public void RivalryResultByKind(int type, string chosen, string shown, string hidden)
	{
		using (Harness game = JiaoTaiDian(Hall("0", "0", "{\"type\":" + type + ",\"eventID\":2,\"fzOne\":1,\"fzTwo\":2,\"maidType\":3}")))
		{
			game.Run("call UIHG_JiaoTaiDianPanel ActiveWeiRenPanel");
			game.Run("frames 41");
			Assert.Contains(type == 1 ? "t_choose_b \"赵妃势力+25\"" : "r_choose_b \"(赵妃宫女：万里挑一)\"", game.Run("show"));
			game.Reply(454, "{\"ErrorCode\":\"455\",\"propInfo\":\"\",\"mFzId\":\"" + chosen + "\"}");
			if (chosen == "0")
			{
				game.Run("click r_choose_c");
				Assert.Contains("fzId=0", game.Logged("click m_msgBox(Clone)/btn_sure"));
				Assert.Null(game.Find<UIMsgTipBox>());
			}
			else
			{
				game.Run("click " + (chosen == "1" ? "t_choose_a" : "r_choose_b"));
			}
			string result = game.Run("show");
			Assert.Contains(shown, result);
			Assert.DoesNotContain(hidden, result);
		}
	}

	// The review adds each maid's reward by her grade (+10, +25, +60), counted afresh on every opening.
	[Theory]
	[InlineData("1|1|0", "35")]
	[InlineData("0|0|2", "120")]
	[InlineData("3|0|1", "90")]
	public void ReviewRewardByMaidGrade(string maids, string total)
	{
		using (Harness game = JiaoTaiDian(Hall("5", "0")))
		{
			GameMain.GetInstance().Me.GetMyFeiZi(1).maid_1_Num = int.Parse(maids.Split('|')[0]);
			GameMain.GetInstance().Me.GetMyFeiZi(1).maid_2_Num = int.Parse(maids.Split('|')[1]);
			GameMain.GetInstance().Me.GetMyFeiZi(1).maid_3_Num = int.Parse(maids.Split('|')[2]);
			game.Run("click btn_chayue");
			game.Run("click btn_chayue");
			Assert.Equal(total, UIHG_JTD_ChaYue.Instance.total_reward.text);
		}
	}

	const string DaChenTable = "id\thead\tname\tmj\tdetail\tspec\ta\tb\tc\tcond\n1\t11\t张良\t0,2\t谋士\t政\t0\t0\t0\t无\n2\t12\t萧何\t0,1\t相国\t商\t0\t0\t0\t无\n";

	// Signed in with 150 event points and the event panel opened as ActiveJSFBPanel does past its
	// "next version" check.
	static Harness Event()
	{
		Harness game = new Harness();
		game.Reply(394, File.ReadAllText(Path.Combine(game.Replies, "394.json")).Replace("\\\"fubenjifen\\\":0", "\\\"fubenjifen\\\":150"));
		game.Reply(134, "{\"ErrorCode\":\"135\",\"DaChenInfo\":\"[]\"}");
		game.Table("DaChenData.txt", DaChenTable);
		game.Table("ItemData.txt", "id\tname\ticon\tobj\ttype\tvalue\tfujia\tconsume\tdetail\n30\t胭脂\t31\t4\t8\t20\t0\t0\t魅力+20\n");
		game.Table("ZhenBaoData.txt", "id\tname\ttype\tvalue\tdetail\n5\t玉犁\t1\t5\t农具\n");
		game.Start();
		game.Run("click btn_login");
		game.Run("click btn_start");
		UIManager.isNextOpen = false;
		try
		{
			game.Run("call mainManage ActiveYaoZuLaiXi");
		}
		finally
		{
			UIManager.isNextOpen = true;
		}
		return game;
	}

	// E1: the exchange shop lists an item and a treasure with their points and counts; exchanging the
	// item (274) takes the points and redraws the list; the treasure then costs more than is left.
	[Fact]
	public void E1_ExchangeShop()
	{
		using (Harness game = Event())
		{
			game.Reply(272, "{\"ErrorCode\":\"273\",\"ps\":\"17\",\"info\":" + S("[\"30,2,100\",\"205,1,300\"]") + "}");
			Assert.Contains("ErrorCode=272&account=player1_1&token=***&position=17", game.Logged("call UIMainMenu_JiangShiFuBen ShowDuiHuanPanel"));
			string shop = game.Run("show");
			Assert.Contains("la_jifen \"您目前可用积分：150\"", shop);
			Assert.Contains("prop_name \"胭脂\"", shop);
			Assert.Contains("techang \"魅力+20\"", shop);
			Assert.Contains("icon [31]", shop);
			Assert.Contains("count \"可兑换次数：2\"", shop);
			Assert.Contains("prop_name \"玉犁\"", shop);
			Assert.Contains("techang \"(农业 +5)\"", shop);
			Assert.Contains("jifen \"300\"", shop);
			game.Reply(274, "{\"ErrorCode\":\"275\",\"ps\":\"17\",\"value\":\"50\",\"propInfo\":\"30|1\",\"info\":" + S("[\"30,1,100\",\"205,1,300\"]") + "}");
			Assert.Contains("ErrorCode=274&account=player1_1&token=***&position=17&itemID=30", game.Logged("click fb_duihuanPanel/grid/30/btn_duihuan"));
			string after = game.Run("show");
			Assert.Contains("la_jifen \"您目前可用积分：50\"", after);
			Assert.Contains("count \"可兑换次数：1\"", after);
			Assert.Equal(1, GameMain.GetInstance().Me.GetNumOfProp(30));
			game.Run("click fb_duihuanPanel/grid/205/btn_duihuan");
			Assert.Equal("副本积分不足", game.Box());
		}
	}

	// E1: the leaderboard opens on the points board (347 position 34), then the kill board names the last
	// killer and the minister board shows each player's minister by name.
	[Fact]
	public void E1_Leaderboards()
	{
		using (Harness game = Event())
		{
			Assert.NotNull(UIYMLX_PangDan.Instance);
			game.Reply(347, "{\"ErrorCode\":\"348\",\"ps\":\"34\",\"value\":\"530\",\"pdInfo\":" + S("[\"燕王,900\",\"示例帝,530\"]") + "}");
			Assert.Contains("ErrorCode=347&account=player1_1&token=***&position=34", game.Logged("call UIMainMenu_JiangShiFuBen AskBangdanInfo"));
			string points = game.Run("show");
			Assert.Contains("my_zhi \"530\"", points);
			Assert.Contains("my_pm \"2\"", points);
			Assert.Contains("m_name \"燕王\"", points);
			Assert.Contains("value \"900\"", points);
			game.Reply(347, "{\"ErrorCode\":\"348\",\"ps\":\"35\",\"value\":\"0\",\"pdInfo\":" + S("[\"赵王,3\"]") + "}");
			Assert.Contains("position=35", game.Logged("call UIYMLX_PangDan AskJiShaPang"));
			string kills = game.Run("show");
			Assert.Contains("last_killer \"上次击杀者：  赵王\"", kills);
			Assert.DoesNotContain("my_zhi \"530\"", kills);
			game.Reply(347, "{\"ErrorCode\":\"348\",\"ps\":\"36\",\"value\":\"0\",\"pdInfo\":" + S("[\"燕王,2,9\"]") + "}");
			Assert.Contains("position=36", game.Logged("call UIYMLX_PangDan AskMingChenPang"));
			string ministers = game.Run("show");
			Assert.Contains("value \"萧何\"", ministers);
			Assert.Contains("value2 \"9\"", ministers);
			Assert.Contains("my_mc_pm \"100+\"", ministers);
		}
	}

	// An exchange row checks the points before the count left; with both enough it asks the server.
	[Theory]
	[InlineData(50, 0, "副本积分不足")]
	[InlineData(50, 2, "副本积分不足")]
	[InlineData(500, 0, "兑换次数已用完")]
	[InlineData(500, 2, null)]
	public void ExchangeChecksPointsThenCount(int points, int left, string message)
	{
		using (Harness game = Event())
		{
			game.Reply(272, "{\"ErrorCode\":\"273\",\"ps\":\"17\",\"info\":" + S("[\"30," + left + ",100\"]") + "}");
			game.Run("call UIMainMenu_JiangShiFuBen ShowDuiHuanPanel");
			GameMain.GetInstance().Me.m_fubenjifen = points;
			game.Reply(274, "{\"ErrorCode\":\"275\",\"ps\":\"17\",\"value\":\"400\",\"propInfo\":\"\",\"info\":" + S("[\"30,1,100\"]") + "}");
			string log = game.Logged("click fb_duihuanPanel/grid/30/btn_duihuan");
			Assert.Equal(message, game.Box());
			Assert.Equal(message == null, log.Contains("ErrorCode=274"));
		}
	}
}
