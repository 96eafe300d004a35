using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// A game as a person plays it: the game server stand-in on a free port answering from the shipped replies
// (with a test's own in their place), and the player start on it from the Logo.
public sealed class Play : IDisposable
{
    public readonly GameServer Server;
    public readonly PlayerHost Player;
    readonly string replies;
    public string RepliesDir { get { return replies; } }
    public string Screen;

    // Each reply: (path under replies without .json, e.g. "sanguo/start360", JSON text).
    public Play(params (string path, string json)[] own) : this(null, own)
    {
    }

    // prefsFile: the phone's PlayerPrefs kept in that file, as the player keeps them between starts.
    public Play(string prefsFile, params (string path, string json)[] own)
    {
        // Each Play writes to its own temp copy of the replies, so one test's overrides never
        // reach the shipped files. Dispose deletes the copy.
        replies = Directory.CreateTempSubdirectory("sanguo-replies").FullName;
        Server = new GameServer(replies);
        // Port 0 lets the system pick a free port. Server.Port and Server.Url report the chosen
        // one.
        Server.Start(0);
        foreach (string file in Directory.GetFiles(GameServer.DefaultRepliesDir, "*.json", SearchOption.AllDirectories))
            Reply(Path.GetRelativePath(GameServer.DefaultRepliesDir, file)[..^5], File.ReadAllText(file));
        // A test's own replies are written last and overwrite shipped files with the same path.
        foreach ((string path, string json) in own)
            Reply(path, json);

        EngineHost.Reset();
        NetMessage.ResetInstance();
        // Clearing the static field makes the next Instance access build a new GamePlayer. This
        // must happen before the next line reads Instance.
        typeof(GamePlayer).GetField("_gameplayer", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        NetDataAnalysisBase.urlbase = "http://" + GamePlayer.Instance.serverIP + ":" + GamePlayer.Instance.serverPort;
        Player = new PlayerHost(Server.Url, prefsFile);
        Screen = Player.Boot();
    }

    // Writes a reply; the server reads it at the next request. server_port values and 127.0.0.1:8500 addresses point at this server.
    public void Reply(string path, string json)
    {
        string file = Path.Combine(replies, path + ".json");
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        // The replacement uses ${1} rather than $1 because port digits follow it. With "$1" and
        // port 54321 the pattern would become "$154321", a group number that doesn't exist.
        json = Regex.Replace(json, "(\"server_port\"\\s*:\\s*\"?)8500", "${1}" + Server.Port);
        // Only addresses followed by "/" are rewritten.
        File.WriteAllText(file, json.Replace("127.0.0.1:8500/", "127.0.0.1:" + Server.Port + "/"));
    }

    // Runs a player command (click PATH, type PATH TEXT, tap NAME, key escape, wait SECONDS, screen) and keeps the screen.
    public string Do(string command)
    {
        Screen = Player.Run(command);
        return Screen;
    }

    // The label's text on the screen, by the end of its path; null when no such label is shown.
    public string Label(string path)
    {
        // The path may be preceded by any parent segments. The greedy group takes the text up to
        // the last quote on the line.
        Match m = Regex.Match(Screen, "^label   (?:.*/)?" + Regex.Escape(path) + " \"(.*)\"$", RegexOptions.Multiline);
        return m.Success ? m.Groups[1].Value : null;
    }

    public bool Shows(string path)
    {
        // The path must end at a space or at the end of the line, so "OnlyButton" doesn't match a
        // longer name. Repeated entries need their "#n" written out.
        return Regex.IsMatch(Screen, "^\\w+ +(?:.*/)?" + Regex.Escape(path) + "( |$)", RegexOptions.Multiline);
    }

    // The bodies of the requests sent to a path, e.g. "/sanguo/start360".
    public string[] Sent(string path)
    {
        return Server.Requests.FindAll(r => r.Path == path).ConvertAll(r => r.Body).ToArray();
    }

    public void NothingThrown()
    {
        Assert.DoesNotContain("thrown  ", Screen);
    }

    public void Dispose()
    {
        // The server is stopped before its replies directory is deleted.
        Server.Dispose();
        Directory.Delete(replies, true);
    }
}
