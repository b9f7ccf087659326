using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

// Starts the server stand-in in this process on a free loopback port and the program (host) as a
// child process in its own working directory, pointed at that server by the saved login settings.
public sealed class Play : IDisposable
{
    public readonly Server Server;
    public readonly string Directory;

    public static string Root
    {
        get
        {
            string dir = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Client.csproj")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }
    }

    public Play()
    {
        var probe = new TcpListener(IPAddress.Parse("127.0.0.2"), 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Server.Resources = Path.Combine(Root, "003_NetInterface", "Resources");
        Server = new Server("127.0.0.2", port);
        Server.Start();
        Directory = System.IO.Directory.CreateTempSubdirectory("play").FullName;
        Prefs("CenterServerIp", "127.0.0.2");
        Prefs("CenterServerPort", port.ToString());
    }

    // the commands that log the guest in, create the role "Hero" and reach the main scene, then the others
    public static string[] NewRole(params string[] then)
    {
        return new[] { "wait 60", "click UIRoot/Login_Start/Start", "wait 90",
            "type UIRoot/Login_SelectPlayer/Window/Name Hero", "click UIRoot/Login_SelectPlayer/Window/Create", "wait 200" }
            .Concat(then).ToArray();
    }

    // the commands that log the guest straight into its role, then the others
    public static string[] Enter(params string[] then)
    {
        return new[] { "wait 60", "click UIRoot/Login_Start/Start", "wait 200" }.Concat(then).ToArray();
    }

    public void Prefs(string key, string value)
    {
        File.AppendAllText(Path.Combine(Directory, "PlayerPrefs.txt"), key + "\t" + value + "\n");
    }

    // Runs the program with the commands, one a line, and answers what it printed.
    public string Run(params string[] commands)
    {
        string hostDll = Path.Combine(Path.GetDirectoryName(typeof(Host).Assembly.Location), "Host.dll");
        var info = new ProcessStartInfo("dotnet", "\"" + hostDll + "\" \"" + Path.Combine(Root, "003_NetInterface", "Resources") + "\"")
        {
            WorkingDirectory = Directory,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        using (Process process = Process.Start(info))
        {
            string error = "";
            var errors = new Thread(() => error = process.StandardError.ReadToEnd());
            errors.Start();
            foreach (string command in commands)
                process.StandardInput.WriteLine(command);
            process.StandardInput.WriteLine("quit");
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit(120000);
            errors.Join();
            Log = error;
            return output;
        }
    }

    public string Log;

    public void Dispose()
    {
        Server.Stop();
    }
}

[CollectionDefinition("Play", DisableParallelization = true)]
public class PlayCollection { }
