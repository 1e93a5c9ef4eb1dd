// Stand-in for the game server and its data hosts: the console start.
// Options: --port N (GAME_SERVER_PORT, default 8090), --replies DIR (GAME_SERVER_REPLIES),
// --tables DIR (GAME_SERVER_TABLES); the folders default to example/replies and example/tables
// under the current directory, else under the program's directory. Runs until Ctrl+C or SIGTERM.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

public partial class GameServer
{
    public static void Main(string[] args)
    {
        string port = Environment.GetEnvironmentVariable("GAME_SERVER_PORT") ?? "8090";
        string replies = Environment.GetEnvironmentVariable("GAME_SERVER_REPLIES") ?? Example("replies");
        string tables = Environment.GetEnvironmentVariable("GAME_SERVER_TABLES") ?? Example("tables");
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--port":
                    port = args[i + 1];
                    break;
                case "--replies":
                    replies = args[i + 1];
                    break;
                case "--tables":
                    tables = args[i + 1];
                    break;
            }
        }

        ManualResetEvent done = new ManualResetEvent(false);
        Console.CancelKeyPress += (sender, e) => { e.Cancel = true; done.Set(); };
        using PosixSignalRegistration term = PosixSignalRegistration.Create(PosixSignal.SIGTERM, context => { context.Cancel = true; done.Set(); });

        using (GameServer server = new GameServer(replies, tables, int.Parse(port)))
        {
            server.Start();
            Console.WriteLine("listening on 127.0.0.1:" + server.Port);
            done.WaitOne();
        }
    }

    private static string Example(string name)
    {
        string here = Path.Combine("example", name);
        return Directory.Exists(here) ? Path.GetFullPath(here) : Path.Combine(AppContext.BaseDirectory, "example", name);
    }
}
