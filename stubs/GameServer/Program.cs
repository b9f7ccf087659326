// Stand-in server's start: listens where the client's version table points the center server.
using System;
using System.IO;
using System.Threading;

public static class Program
{
    public static void Main(string[] args)
    {
        string resources = args.Length > 0 ? args[0] : Path.Combine("003_NetInterface", "Resources");
        string ip = "127.0.0.2";
        int port = 8501;
        string[] lines = File.ReadAllLines(Path.Combine(resources, "RefData", "version.txt"));
        string[] names = lines[1].Split('\t');
        string[] row = lines[2].Split('\t');
        for (int i = 0; i < names.Length && i < row.Length; i++)
        {
            if (names[i] == "CenterServerIP") ip = row[i];
            if (names[i] == "CenterServerPort") port = int.Parse(row[i]);
        }
        Server.Resources = resources;
        var server = new Server(ip, port);
        server.Start();
        Thread.Sleep(Timeout.Infinite);
    }
}
