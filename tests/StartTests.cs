using System;
using System.IO;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>Jobs X1-X4 through the start's scenes, as a player walks them.</summary>
public class StartTests
{
	// X1: the loading screen counts to 100, then scene G opens with the login panel.
	[Fact]
	public void LoadingCountsTo100ThenSceneGOpens()
	{
		using (Harness game = new Harness().Prepare())
		{
			Engine.LoadScene("Loading");
			string last = null;
			for (int i = 0; i < 1000 && UIManager.Instance == null; i++)
			{
				Loading loading = game.Find<Loading>();
				if (loading != null) last = loading.lab.text;
				Engine.Frame();
			}
			Assert.Contains("100%", last);
			Assert.Null(game.Find<Loading>());
			Assert.NotNull(UIManager.Instance);
			Assert.Contains("loginUI", game.Run("show"));
		}
	}

	// X2: version check, the table zip is downloaded, kept, unzipped and read into GameData.
	[Fact]
	public void VersionCheckDownloadsAndReadsTheTables()
	{
		using (Harness game = new Harness())
		{
			game.Reply(401, "{\"ErrorCode\":\"402\",\"version\":\"7\"}");
			game.Table("ItemData.txt", "id\tname\ticon\tobj\ttype\tvalue\tfujia\tconsume\tdetail\n5\t人参\t3\t0\t1\t10\t0\t2\t补气\n");
			game.Start();
			Assert.True(File.Exists(Path.Combine(game.Data, "Resources_7.zip")));
			Assert.Equal("人参", GameData.GetInstance().GetItemInfo(5).name);
			Assert.Equal(2, GameData.GetInstance().GetItemInfo(5).consume);
			Assert.Equal(2, GameData.GetInstance().GetGoosListForType(1).Count + GameData.GetInstance().GetGoosListForType(2).Count);
		}
	}

	// X3: sign-in through the platform SDK stand-in, pick a server, enter the game: main screen with gold and name.
	[Fact]
	public void SdkSignInEntersTheMainScreen()
	{
		using (Harness game = new Harness().Start())
		{
			game.Run("click btn_login");
			Assert.Equal("示例帝", GameMain.GetInstance().Me.m_PlayerName);
			Assert.Contains("昵称：示例帝", game.Run("show"));
			game.Run("click btn_select_server");
			game.Run("click serverList/server_2区");
			Assert.Equal("2区", UIManager.Instance.current_server);
			game.Run("click btn_start");
			Assert.NotNull(game.Find<mainManage>());
			Assert.NotNull(game.Find<UIMainMenu_JinLuanDian>());
			string screen = game.Run("show");
			Assert.Contains("m_GoldText \"500\"", screen);
		}
	}

	// X3: account and password where the code takes them: an empty field shows its box; the password goes out
	// URL-encoded; a reply with no name opens character creation, whose reply enters the game.
	[Fact]
	public void AccountLoginAndCreatePlayer()
	{
		int platform = UIManager.PlatformID;
		UIManager.PlatformID = 0;
		try
		{
			using (Harness game = new Harness().Start())
			{
				game.Run("click btn_login");
				Assert.Equal("请输入帐号密码", game.Box());
				game.Run("click btn_sure");
				Assert.Null(game.Find<UIMsgTipBox>());
				game.Reply(1, File.ReadAllText(Path.Combine(game.Replies, "1.json")).Replace("示例帝", ""));
				game.Reply(108, "{\"ErrorCode\":\"109\",\"PlayerName\":\"新帝\",\"sex\":\"1\"}");
				game.Run("type input_account a1");
				game.Run("type input_password p&1");
				Assert.Contains("&password=p%261", game.Logged("click btn_login"));
				Assert.True(game.Find<loginManage>().createPlayerInfo.activeSelf);
				game.Run("type input_name 新帝");
				game.Run("click btn_nan");
				game.Run("click btn_create");
				Assert.Equal("新帝", GameMain.GetInstance().Me.m_PlayerName);
				Assert.NotNull(game.Find<mainManage>());
			}
		}
		finally
		{
			UIManager.PlatformID = platform;
		}
	}

	// X4: ErrorCode 112 shows the re-login box and its button returns to login; three empty replies show the
	// time-out box (91), after which the next request goes out; AskGetGameInfo's worker-thread request reaches
	// the server; quit ends the thread.
	[Fact]
	public void NetworkLoop()
	{
		using (Harness game = new Harness().Start())
		{
			TextWriter console = Console.Out;
			StringWriter log = new StringWriter();
			Console.SetOut(TextWriter.Synchronized(log));
			try
			{
				game.Run("click btn_login");
				game.Run("click btn_start");
			}
			finally
			{
				Console.SetOut(console);
			}
			Assert.Contains("ErrorCode=312", log.ToString());

			game.NoReply(185);
			game.Run("call UIManager AskMyTiLi");
			Assert.Equal("请求超时", game.Box());
			game.Run("click btn_sure");

			game.Reply(185, "{\"ErrorCode\":\"112\"}");
			game.Run("call UIManager AskMyTiLi");
			Assert.Equal("重新登录", game.Box());
			game.Run("click btn_sure");
			Assert.Null(game.Find<UIMsgTipBox>());
			Assert.Null(game.Find<mainManage>());
			Assert.True(game.Find<loginManage>().accountPanel.activeInHierarchy);

			Thread worker = (Thread)typeof(MsgThread).GetField("MsgThead", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Net.GetInstance().m_MsgThread);
			game.Run("quit");
			Assert.True(worker.Join(2000));
		}
	}
}
