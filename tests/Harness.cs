using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One run of the game for a test: a temp folder with replies/, tables/ and data/, the game-server stand-in on
/// a free port, fresh engine and project singletons, and the start's scenes loaded up to scene G.
/// </summary>
public sealed class Harness : IDisposable
{
	public readonly string Dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
	public string Replies { get { return Path.Combine(Dir, "replies"); } }
	public string Tables { get { return Path.Combine(Dir, "tables"); } }
	public string Data { get { return Path.Combine(Dir, "data"); } }
	readonly GameServer server;

	// The example set shipped beside the server stand-in is the starting point; a test overwrites what it needs.
	public Harness()
	{
		string example = Example();
		foreach (string sub in new string[] { "replies", "tables" })
		{
			Directory.CreateDirectory(Path.Combine(Dir, sub));
			foreach (string file in Directory.GetFiles(Path.Combine(example, sub)))
			{
				File.Copy(file, Path.Combine(Dir, sub, Path.GetFileName(file)));
			}
		}
		Directory.CreateDirectory(Data);
		server = new GameServer(Replies, Tables, 0);
		server.Start();
	}

	static string Example()
	{
		for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
		{
			string path = Path.Combine(d.FullName, "stubs", "GameServer", "example");
			if (Directory.Exists(path)) return path;
		}
		throw new DirectoryNotFoundException("stubs/GameServer/example");
	}

	public void Reply(int request, string json)
	{
		File.WriteAllText(Path.Combine(Replies, request + ".json"), json);
	}

	public void NoReply(int request)
	{
		File.Delete(Path.Combine(Replies, request + ".json"));
	}

	public void Table(string name, string text)
	{
		File.WriteAllText(Path.Combine(Tables, name), text);
	}

	/// <summary>Fresh engine and singletons, settings pointed here, scenes registered.</summary>
	public Harness Prepare()
	{
		Engine.Clear();
		Reset();
		Settings.Server = "127.0.0.1:" + server.Port;
		Settings.DataDir = Data;
		Settings.Account = "player1";
		Settings.Apply();
		Commands.Ended = false;
		Scenes.Register();
		return this;
	}

	/// <summary>Loads and runs to scene G, as the program does.</summary>
	public Harness Start()
	{
		Prepare();
		Program.Start();
		return this;
	}

	public string Run(string command)
	{
		StringWriter output = new StringWriter();
		Commands.Run(command, output);
		return output.ToString();
	}

	// The text of the open message box, or null when none is open.
	public string Box()
	{
		UIMsgTipBox box = Find<UIMsgTipBox>();
		return box == null ? null : box.lab_msg.text;
	}

	// What the command prints, with the requests the server stand-in prints meanwhile.
	public string Logged(string command)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(TextWriter.Synchronized(log));
		try
		{
			Run(command);
		}
		finally
		{
			Console.SetOut(console);
		}
		return log.ToString();
	}

	// A JSON text as a JSON string value (replies nest JSON in strings).
	public static string S(string json)
	{
		return "\"" + json.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
	}

	// Panels that open by the device clock: the tests run at 15 o'clock local time.
	public sealed class Afternoon : IDisposable
	{
		readonly string old = Environment.GetEnvironmentVariable("TZ");
		public Afternoon()
		{
			int offset = 15 - DateTime.UtcNow.Hour;
			if (offset > 11) offset -= 24;
			Environment.SetEnvironmentVariable("TZ", offset == 0 ? "Etc/GMT" : "Etc/GMT" + (offset > 0 ? "-" : "+") + Math.Abs(offset));
			TimeZoneInfo.ClearCachedData();
		}
		public void Dispose()
		{
			Environment.SetEnvironmentVariable("TZ", old);
			TimeZoneInfo.ClearCachedData();
		}
	}

	public T Find<T>() where T : UnityEngine.Object
	{
		return UnityEngine.Object.FindObjectOfType<T>();
	}

	// The project's static singletons and published panels start empty, as in a new process; the old
	// message thread is stopped first.
	static void Reset()
	{
		FieldInfo net = typeof(Net).GetField("Instance", BindingFlags.NonPublic | BindingFlags.Static);
		if (net.GetValue(null) != null) Net.GetInstance().CloseMsgThread();
		foreach (Type type in typeof(UIManager).Assembly.GetTypes())
		{
			if (type.IsGenericTypeDefinition) continue;
			foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.DeclaredOnly))
			{
				if (field.IsLiteral || field.IsInitOnly) continue;
				if (field.FieldType == type || field.FieldType == typeof(GameObject)) field.SetValue(null, null);
			}
		}
	}

	public void Dispose()
	{
		if (!Commands.Ended) Run("quit");
		server.Dispose();
		try { Directory.Delete(Dir, true); } catch (IOException) { }
	}
}
