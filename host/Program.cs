// The host's start: `dotnet run --project host [resources root]`, then one command a line on standard input.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;

public static class Program
{
    public static void Main(string[] args)
    {
        // With no argument, the resources root is a path relative to the current working
        // directory.
        string resources = args.Length > 0 ? args[0] : Path.Combine("003_NetInterface", "Resources");
        var lines = new BlockingCollection<string>();
        // Standard input is read on its own thread so that frames keep running while no command
        // arrives; when input ends, the line "quit" is queued.
        new Thread(() =>
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
                lines.Add(line);
            lines.Add("quit");
        }) { IsBackground = true }.Start();

        Host.Start(resources);
        while (true)
        {
            string line;
            // This waits at most 33 milliseconds for a command. If none arrives, one frame runs
            // instead, and a false result from either call ends the loop.
            if (lines.TryTake(out line, 33))
            {
                if (!Host.Execute(line, Console.Out))
                    break;
            }
            else if (!Host.Frame())
                break;
        }
    }
}
