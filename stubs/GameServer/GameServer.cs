// Stand-in for the game's login server (/common/...) and game server (/sanguo/...), which are not rebuilt: answers each request with a reply file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

public class GameServer : IDisposable
{
    /// <summary>stubs/GameServer/replies in the source tree.</summary>
    public static readonly string DefaultRepliesDir = Path.Combine(SourceDir(), "replies");

    static string SourceDir([CallerFilePath] string file = "")
    {
        return Path.GetDirectoryName(file);
    }

    readonly string repliesDir;
    readonly List<(string Path, string Body)> requests = new List<(string Path, string Body)>();
    readonly string session = "session=" + Guid.NewGuid().ToString("N");
    HttpListener listener;
    Thread thread;

    public GameServer(string repliesDir)
    {
        this.repliesDir = repliesDir;
    }

    public int Port { get; private set; }

    public string Url { get { return "http://127.0.0.1:" + Port; } }

    /// <summary>Every request so far: its path (e.g. "/sanguo/order") and its raw body.</summary>
    public List<(string Path, string Body)> Requests
    {
        get { lock (requests) return new List<(string Path, string Body)>(requests); }
    }

    /// <summary>Listens on 127.0.0.1:port; port 0 picks a free one.</summary>
    public void Start(int port)
    {
        for (int attempt = 0; ; attempt++)
        {
            Port = port != 0 ? port : FreePort();
            listener = new HttpListener();
            listener.Prefixes.Add(Url + "/");
            try
            {
                listener.Start();
                break;
            }
            catch (HttpListenerException)
            {
                listener.Close();
                if (port != 0 || attempt == 10)
                    throw;
            }
        }
        thread = new Thread(Serve) { IsBackground = true, Name = "GameServer" };
        thread.Start();
    }

    static int FreePort()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    void Serve()
    {
        while (true)
        {
            HttpListenerContext context;
            try
            {
                context = listener.GetContext();
            }
            catch (Exception)
            {
                return;
            }
            Answer(context);
        }
    }

    void Answer(HttpListenerContext context)
    {
        string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);
        string body;
        using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            body = reader.ReadToEnd();
        lock (requests)
            requests.Add((path, body));

        string cmd = null;
        foreach (string pair in body.Split('&'))
            if (pair.StartsWith("cmd="))
                cmd = pair.Substring(4);
        string name = cmd != null ? Path.Combine(repliesDir, path.Trim('/'), cmd) : Path.Combine(repliesDir, path.Trim('/'));
        string file = name + ".json";
        // One command answering several message classes by a field (subClick by subKind), or one path several accounts
        // (checkUser by username): <cmd>.<field>=<value>.json (<path>.<field>=<value>.json) first.
        foreach (string pair in body.Split('&'))
            if (!pair.StartsWith("cmd=") && File.Exists(name + "." + pair + ".json"))
            {
                file = name + "." + pair + ".json";
                break;
            }
        bool found = File.Exists(file);
        Console.WriteLine(found ? "{0} {1}" : "{0} {1}  -> 404", path, body);

        HttpListenerResponse response = context.Response;
        response.Headers.Add("Set-Cookie", session + "; Path=/");
        try
        {
            if (found)
            {
                byte[] bytes = File.ReadAllBytes(file);
                response.ContentType = "application/json; charset=utf-8";
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            else
            {
                response.StatusCode = 404;
            }
            response.Close();
        }
        catch (Exception)
        {
            response.Abort();
        }
    }

    public void Stop()
    {
        listener.Close();
        thread.Join();
    }

    public void Dispose()
    {
        Stop();
    }
}
