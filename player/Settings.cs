// The start: the player's settings - the game server's address, the data folder and the sign-in account.
using System;
using UnityEngine;

public static class Settings
{
	public static string Server = Environment.GetEnvironmentVariable("GAME_SERVER") ?? "127.0.0.1:8090";
	public static string DataDir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
	public static string Account = Environment.GetEnvironmentVariable("GAME_ACCOUNT");

	// Options --server HOST:PORT, --data DIR, --account NAME (else the environment).
	public static void Parse(string[] args)
	{
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			switch (args[i])
			{
				case "--server": Server = args[i + 1]; break;
				case "--data": DataDir = args[i + 1]; break;
				case "--account": Account = args[i + 1]; break;
			}
		}
	}

	// Points the code's fixed hosts at the server and sets the engine's data folder and account.
	public static void Apply()
	{
		ToServer.GetInstance().ServerHost = Server;
		foreach (string host in new string[] { "hd.game-server.example:8080", "data.example:8080", "resources.example:8080" })
		{
			Engine.HostMap[host] = Server;
		}
		if (DataDir != null) Engine.PersistentDataPath = DataDir;
		if (Account != null) Engine.SignInAccount = Account;
		Engine.ExtraWaiting = () => Net.GetInstance().m_MsgThread.GetSendQueCount() > 0;
		Engine.ExtraBusy = () => Net.GetInstance().m_MsgThread.GetResultQueCount() > 0;
	}
}
