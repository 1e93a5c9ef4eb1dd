// Stand-in for the game server and its data hosts: answers the client's HTTP GETs on 127.0.0.1
// from a folder of reply files and a folder of table files. It keeps no state.
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

public partial class GameServer : IDisposable
{
    private readonly string repliesDir;
    private readonly string tablesDir;
    private HttpListener listener;

    public int Port { get; private set; }

    /// <summary>
    /// repliesDir holds N.json, the whole reply to a request with ErrorCode=N; tablesDir holds the
    /// table files. Port 0 picks a free loopback port.
    /// </summary>
    public GameServer(string repliesDir, string tablesDir, int port = 0)
    {
        this.repliesDir = repliesDir;
        this.tablesDir = tablesDir;
        Port = port;
    }

    public void Start()
    {
        if (Port == 0)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
        }
        listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
        listener.Start();
        Task.Run(Loop);
    }

    public void Stop()
    {
        if (listener != null)
        {
            listener.Close();
            listener = null;
        }
    }

    public void Dispose()
    {
        Stop();
    }

    private async Task Loop()
    {
        HttpListener l = listener;
        while (l.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = await l.GetContextAsync();
            }
            catch (Exception)
            {
                // Stop closed the listener.
                return;
            }
            _ = Task.Run(() => Answer(context));
        }
    }

    private void Answer(HttpListenerContext context)
    {
        HttpListenerRequest request = context.Request;
        HttpListenerResponse response = context.Response;
        string path = request.Url.AbsolutePath;
        Console.WriteLine(path + Regex.Replace(request.Url.Query, "token=[^&]*", "token=***"));

        string[] parts = path.Split('/', StringSplitOptions.RemoveEmptyEntries);
        string last = parts.Length > 0 ? parts[parts.Length - 1] : string.Empty;
        byte[] body;
        string contentType;
        if (last.EndsWith(".do"))
        {
            // GET /<app>/<Servlet>.do?ErrorCode=N&... -> replies/N.json, or {} when there is none.
            string file = Path.Combine(repliesDir, request.QueryString["ErrorCode"] + ".json");
            body = File.Exists(file) ? File.ReadAllBytes(file) : Encoding.UTF8.GetBytes("{}");
            contentType = "application/json; charset=utf-8";
        }
        else if (parts.Length >= 2 && parts[parts.Length - 2] == "Value")
        {
            // GET /<app>/Value/<name> -> tables/<name>.
            string file = Path.Combine(tablesDir, last);
            if (!File.Exists(file))
            {
                response.StatusCode = 404;
                response.Close();
                return;
            }
            body = File.ReadAllBytes(file);
            contentType = "text/plain; charset=utf-8";
        }
        else if (last == "Resources.zip")
        {
            // GET /<app>/Resources.zip -> a zip made now from the files in tables/.
            body = MakeZip();
            contentType = "application/zip";
        }
        else
        {
            response.StatusCode = 404;
            response.Close();
            return;
        }
        response.ContentType = contentType;
        response.ContentLength64 = body.Length;
        response.OutputStream.Write(body, 0, body.Length);
        response.Close();
    }

    /// <summary>
    /// One entry per file in tablesDir, named as the file.
    /// </summary>
    private byte[] MakeZip()
    {
        MemoryStream stream = new MemoryStream();
        using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
        {
            foreach (string file in Directory.GetFiles(tablesDir))
            {
                zip.CreateEntryFromFile(file, Path.GetFileName(file));
            }
        }
        return stream.ToArray();
    }
}
