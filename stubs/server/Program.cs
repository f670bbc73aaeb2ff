/*
 * Stand-in for the game's web service: the command line of the console program.
 *   dotnet run --project stubs/server -- --port 5080 [--app-version 2.4] [--turn-limit n] [--block email]...
 */
namespace ServerStandIn;

public static class Program
{
    public static void Main(string[] args)
    {
        int port = 5080;
        for (int i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--port") port = int.Parse(args[++i]);
            else if (args[i] == "--app-version") Service.AppVersion = args[++i];
            else if (args[i] == "--turn-limit") Service.TurnLimit = int.Parse(args[++i]);
            else if (args[i] == "--block") Service.BlockedEmails.Add(args[++i]);
        }
        Service.Start(port);
        Console.WriteLine("Game web service stand-in on http://127.0.0.1:" + port + "/ (app version " + Service.AppVersion + ")");
        Thread.Sleep(Timeout.Infinite);
    }
}
