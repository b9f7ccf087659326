/*
 * Owns one connection attempt and its receive loop. run connects, hands the socket to the
 * BaseClient and sends the login packet, then polls the stream every 10 ms, appends the bytes to a
 * buffer and splits it into length-prefixed packets. Each batch of complete packets goes to
 * BaseClient._onMessage. A connect, read or framing failure ends this thread and calls
 * _disconnect(false), which may start a new thread through reconnect.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.IO;
using System.Text;

public class ClientRecvThread : BaseThread
{
    private const int MAX_READ = 0x100000;

    private BaseClient client;
    private string ip = string.Empty;
    private int type;
    private string user = string.Empty;
    private string psw = string.Empty;
    private int port;

    private TcpClient socket;

    public ClientRecvThread(BaseClient client, string ip, int port, int type, string user, string psw)
    {
        this.client = client;
        this.ip = ip;
        this.port = port;

        this.type = type;
        this.user = user;
        this.psw = psw;
    }

    protected override void onExit()
    {
        if (socket != null)
        {
            socket.Close();
        }
    }

    /// <summary>
    /// Layout is two fields with value 1, then the account type, then user and password, each as a
    /// ushort byte count followed by its UTF-8 bytes; every number passes through
    /// EndianUtility.GetBigEndian.
    /// </summary>
    public byte[] makeLoginBuff()
    {
        MemoryStream stream = new MemoryStream();
        System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
        byte[] userBytes = System.Text.Encoding.UTF8.GetBytes(user);
        byte[] pswBytes = System.Text.Encoding.UTF8.GetBytes(psw);
        writer.Write(EndianUtility.GetBigEndian(1));
        writer.Write(EndianUtility.GetBigEndian(1));
        writer.Write(EndianUtility.GetBigEndian(type));
        writer.Write(EndianUtility.GetBigEndian((ushort)userBytes.Length));
        writer.Write(userBytes);
        writer.Write(EndianUtility.GetBigEndian((ushort)pswBytes.Length));
        writer.Write(pswBytes);
        return stream.ToArray();
    }

    public override void run()
    {
        try
        {
            IPAddress _ip = IPAddress.Parse(ip);

            socket = new TcpClient();
            socket.Connect(_ip, port);
            socket.ReceiveTimeout = 0;
            socket.SendTimeout = 0;

            // The socket must be set before Send, because Send drops data while the client's
            // socket is null.
            client.setSoket(socket);
            client.Send(makeLoginBuff(), true, getID());
        }
        catch
        {
            // Because login already set _isConnecting, _disconnect(false) treats this as a lost
            // login and reconnects when _autoReconnect is on.
            CommLog.error(string.Format("ClientRecvThread Connect To Host {0}:{1} Failed", ip, port), getID());
            client._disconnect(false);
            return;
        }

        byte[] tempBuffer = new byte[MAX_READ];
        // Holds received bytes that are not yet consumed. Its Position marks the end of the
        // buffered data, and ProcessReceiveStream rewrites any leftovers to the front.
        MemoryStream _readStream = new MemoryStream();

        int packetlen = 0;

        while (!isExit)
        {
            //网络断开
            if (!socket.Connected)
            {
                CommLog.debug(string.Format("socket.Connected false"), getID());
                // exit runs before _disconnect: it closes the socket through onExit and ends this
                // loop, while _disconnect may sleep and then start a fresh ClientRecvThread from
                // this thread.
                exit();
                client._disconnect(false);
                break;
            }

            //是否可以读
            if (!socket.GetStream().CanRead)
            {
                Thread.Sleep(10);
                continue;
            }

            //没有数据
            if (!socket.GetStream().DataAvailable)
            {
                Thread.Sleep(10);
                continue;
            }

            try
            {
                packetlen = socket.GetStream().Read(tempBuffer, 0, MAX_READ);
                if (packetlen == 0)
                {
                    Thread.Sleep(10);
                    continue;
                }
            }
            catch (Exception e)
            {
                CommLog.error(string.Format("ClientRecvThread run read err {0}", e.Message), getID());
                exit();
                client._disconnect(false);
                break;
            }


            if (packetlen <= 0)
            {
                continue;
            }

            _readStream.Write(tempBuffer, 0, packetlen);
            //获取待处理的网络包
            ProcessReceiveStream(_readStream);
        }
    }

    //解包
    private void ProcessReceiveStream(MemoryStream s)
    {
        int packetLen = 0;			// 包长（不包含包长的字段）
        List<byte[]> tempMessage = new List<byte[]>();

        // A length is read only when more than 4 bytes are buffered. For example, 10 buffered
        // bytes whose header says 6 yield one 6-byte packet, and the 0 leftover bytes end the
        // loop.
        while (s.Position > 4)
        {
            long position = s.Position;
            byte[] tempBuffer = s.ToArray();
            int index = 0;
            packetLen = Utility.GetInt(tempBuffer, ref index);

            if (packetLen < 0 || packetLen > MAX_READ)
            {
                CommLog.error(string.Format("ClientRecvThread invalid packet length {0}", packetLen), getID());
                exit();
                client._disconnect(false);
                return;
            }

            //满足一个完整包的基本长度：4个字节有效数据+有效数据,完整包
            if (position >= packetLen + 4)
            {
                // Reads the payload after the 4-byte header, then copies the bytes that follow
                // this packet back to offset 0, which leaves Position at the leftover count for
                // the next pass.
                s.Seek(4, SeekOrigin.Begin);
                BinaryReader binReader = new BinaryReader(s);
                byte[] buff = binReader.ReadBytes(packetLen);	// 除去包长后的内容

                tempMessage.Add(buff);

                s.Seek(0, SeekOrigin.Begin);
                s.Write(tempBuffer, packetLen + 4, (int)(position - packetLen - 4));
            }
            //不满足一个完整的包，写完流的指针，跳出循环
            else
            {
                // An incomplete packet stays buffered, and Position is restored so the next Write
                // appends after it.
                s.Seek(position, SeekOrigin.Begin);
                break;
            }
        }

        // Called even when no packet completed, in which case only an empty onMessage pass is
        // posted.
        client._onMessage(tempMessage);
    }
}
