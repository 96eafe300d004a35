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
        // Where the phone keeps what the game saved (account, settings, the guide's place); deleting it starts as a new phone.
        string prefs = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify),
            "sanguo", "prefs.json");
        PlayerHost host = new PlayerHost(login, prefs);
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
