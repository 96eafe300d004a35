// Stands in for launching the game on a phone: `dotnet run --project player -- --login http://127.0.0.1:8500`, then commands on standard input.
using System;

public static class Program
{
    public static int Main(string[] args)
    {
        string login = null;
        for (int i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--login")
                login = args[i + 1];
        }
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        PlayerHost host = new PlayerHost(login);
        Console.Write(host.Boot());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            string screen = host.Run(line);
            if (screen == null)
                break;
            Console.Write(screen);
        }
        return 0;
    }
}
