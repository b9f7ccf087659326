// Stand-in for the game's center server and game server: one process, one in-memory state, on loopback.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public delegate void Handler(Session session, byte[] body);

public partial class Server
{
    public readonly string Ip;
    public readonly int CenterPort;
    public readonly int GamePort;

    readonly Dictionary<int, Handler> centerHandlers = new Dictionary<int, Handler>();
    readonly Dictionary<int, Handler> gameHandlers = new Dictionary<int, Handler>();
    readonly List<TcpListener> listeners = new List<TcpListener>();
    readonly List<Session> sessions = new List<Session>();
    volatile bool stopped;

    public readonly object Lock = new object();

    public Server(string ip, int centerPort)
    {
        Ip = ip;
        CenterPort = centerPort;
        GamePort = centerPort + 1;
        RegisterLogin();
        RegisterFeatures();
    }

    partial void RegisterFeatures();

    void On(Dictionary<int, Handler> table, int main, int sub, Handler handler)
    {
        table[(main << 8) | sub] = handler;
    }

    public void OnCenter(int main, int sub, Handler handler) { On(centerHandlers, main, sub, handler); }
    public void OnGame(int main, int sub, Handler handler) { On(gameHandlers, main, sub, handler); }

    public void Start()
    {
        Listen(CenterPort, false);
        Listen(GamePort, true);
        Console.Error.WriteLine("GameServer: center {0}:{1}, game {0}:{2}", Ip, CenterPort, GamePort);
    }

    void Listen(int port, bool game)
    {
        var listener = new TcpListener(IPAddress.Parse(Ip), port);
        listener.Start();
        listeners.Add(listener);
        new Thread(() =>
        {
            while (!stopped)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch { return; }
                var session = new Session(this, client, game);
                lock (sessions) sessions.Add(session);
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }) { IsBackground = true }.Start();
    }

    public void Stop()
    {
        stopped = true;
        foreach (var listener in listeners) listener.Stop();
        lock (sessions)
        {
            foreach (var session in sessions.ToArray()) session.Close();
            sessions.Clear();
        }
    }

    internal void Dispatch(Session session, int main, int sub, byte[] body)
    {
        Handler handler;
        var table = session.IsGame ? gameHandlers : centerHandlers;
        if (!table.TryGetValue((main << 8) | sub, out handler))
        {
            Console.Error.WriteLine("GameServer: no reply for {0}/{1}", main, sub);
            return;
        }
        lock (Lock)
        {
            try { handler(session, body); }
            catch (Exception e) { Console.Error.WriteLine("GameServer: {0}/{1} failed: {2}", main, sub, e); }
        }
    }

    public IEnumerable<Session> GameSessions()
    {
        lock (sessions) return sessions.FindAll(s => s.IsGame && s.Role != null);
    }

    internal void Closed(Session session)
    {
        lock (sessions) sessions.Remove(session);
    }

    public static T Decode<T>(byte[] body)
    {
        return (T)new ProtobufSerializer().Deserialize(new MemoryStream(body), null, typeof(T));
    }
}

public class Session
{
    readonly Server server;
    readonly TcpClient client;
    readonly NetworkStream stream;
    public readonly bool IsGame;
    public Account Account;
    public Role Role;

    public Session(Server server, TcpClient client, bool isGame)
    {
        this.server = server;
        this.client = client;
        stream = client.GetStream();
        IsGame = isGame;
    }

    byte[] ReadFrame()
    {
        byte[] head = ReadExactly(4);
        if (head == null) return null;
        int length = (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3];
        return ReadExactly(length);
    }

    byte[] ReadExactly(int count)
    {
        byte[] buffer = new byte[count];
        int read = 0;
        while (read < count)
        {
            int n = stream.Read(buffer, read, count - read);
            if (n <= 0) return null;
            read += n;
        }
        return buffer;
    }

    public void Run()
    {
        try
        {
            byte[] login = ReadFrame();
            if (login == null || !server.Login(this, ParseLogin(login))) { Close(); return; }
            byte[] frame;
            while ((frame = ReadFrame()) != null)
            {
                if (frame.Length < 2) continue;
                byte[] body = new byte[frame.Length - 2];
                Array.Copy(frame, 2, body, 0, body.Length);
                server.Dispatch(this, frame[0], frame[1], body);
            }
        }
        catch (IOException) { }
        catch (ObjectDisposedException) { }
        Close();
    }

    // int 1, int 1, int type, u16 length + user, u16 length + password, all big-endian
    static string[] ParseLogin(byte[] frame)
    {
        int index = 12;
        string user = ReadString(frame, ref index);
        string password = ReadString(frame, ref index);
        return new[] { user, password };
    }

    static string ReadString(byte[] frame, ref int index)
    {
        int length = (frame[index] << 8) | frame[index + 1];
        string text = Encoding.UTF8.GetString(frame, index + 2, length);
        index += 2 + length;
        return text;
    }

    public void Send(int main, int sub, object message)
    {
        var body = new MemoryStream();
        body.WriteByte((byte)main);
        body.WriteByte((byte)sub);
        if (message != null) new ProtobufSerializer().Serialize(body, message);
        int length = (int)body.Length;
        byte[] frame = new byte[length + 4];
        frame[0] = (byte)(length >> 24); frame[1] = (byte)(length >> 16); frame[2] = (byte)(length >> 8); frame[3] = (byte)length;
        body.ToArray().CopyTo(frame, 4);
        lock (this)
        {
            try { stream.Write(frame, 0, frame.Length); }
            catch (Exception) { }
        }
    }

    public void Close()
    {
        client.Close();
        server.Closed(this);
    }
}
