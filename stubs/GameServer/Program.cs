// Stand-in for the game's login and game servers (not rebuilt): `dotnet run --project stubs/GameServer -- --port 8500 --replies stubs/GameServer/replies`.
using System;
using System.IO;
using System.Threading;

static class Program
{
    static void Main(string[] args)
    {
        int port = 8500;
        string replies = GameServer.DefaultRepliesDir;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--port")
                port = int.Parse(args[i + 1]);
            else if (args[i] == "--replies")
                replies = Path.GetFullPath(args[i + 1]);
        }

        GameServer server = new GameServer(replies);
        server.Start(port);
        Console.WriteLine("game server stand-in on {0}, replies from {1}", server.Url, replies);
        Thread.Sleep(Timeout.Infinite);
    }
}
