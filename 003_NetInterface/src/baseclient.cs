/*
 * Shared client for one server link. login starts a ClientRecvThread that connects and sends the
 * login packet, and the first packet received while not yet connected counts as login success.
 * Incoming packets queue in _recvList and are dispatched on the Unity main thread. Send queues
 * outgoing data and registers the client with ClientSendMgr, so ClientSendThread frames and writes
 * it in _realSend. Subclass callbacks are posted to the main thread through UnityMainThread, and a
 * disconnect that was not requested can trigger reconnect.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using System.Text;

public abstract class BaseClient
{
    public abstract void onLoginSuc();
    public abstract void onLogout();
    public abstract void onConnectFail();
    public abstract void onLoginFail();

    /// <summary>
    /// Filled by Send on any thread and emptied by _realSend on the send thread.
    /// </summary>
    private Queue<byte[]> _sendList = new Queue<byte[]>();
    /// <summary>
    /// Holds messages whose write failed; sendCache resends them after the next login success.
    /// </summary>
    private Queue<byte[]> _cacheSendList = new Queue<byte[]>();
    /// <summary>
    /// Filled by the receive thread and drained by onMessage on the main thread.
    /// </summary>
    private Queue<byte[]> _recvList = new Queue<byte[]>();

    /// <summary>
    /// Connecting lasts from login until the first packet or a disconnect. Connected lasts from
    /// that packet until logout.
    /// </summary>
    private bool _isConnecting = false;
    private bool _isConnected = false;

    private TcpClient _socket = null;
    private readonly object _socketLock = new object();
    private string ip;
    private int port;
    private int type;
    private string user;
    private string psw;

    private int cishu = 0;

    private const int MAX_READ = 0x100000;

    //断开以后是否自动重连
    //内网链接用不到
    protected bool _autoReconnect = true;

    #region base
    protected BaseClient()
    {
    }

    public void login(string ip, int port, int type, string user, string psw)
    {
        if (UnityEngine.Application.platform != RuntimePlatform.WindowsEditor && ip.Equals("127.0.0.1"))
        {
            ip = LoginMgr.IP;
        }

        CommLog.system( string.Format("login to {0}:{1}, type:{2}, user:{3}", ip, port, type, user) );

        // A second call while connecting or connected is logged and ignored, and it starts no new
        // receive thread.
        if (_isConnected || _isConnecting)
        {
            CommLog.debug(string.Format("login, but connected:{0}, connecting:{1}", _isConnected, _isConnecting));
            return;
        }

        this.ip = ip;
        this.port = port;
        this.type = type;
        this.user = user;
        this.psw = psw;

        _isConnecting = true;

        //尝试连接
        ClientRecvThread thread = new ClientRecvThread( this, ip, port, type, user, psw);
        thread.start();
    }

    public void setSoket(TcpClient _socket)
    {
        lock (_socketLock)
        {
            this._socket = _socket;
        }
    }

    public void disconnect()
    {
        _disconnect(true);
    }

    public void _disconnect(bool isInitiative)
    {
        //保存登陆状态
        bool isInLogin = _isConnecting || _isConnected;

        // isInLogin is read before this call because logout clears both state flags.
        logout();

        //主动调用则放弃数据
        if (isInitiative)
        {
            // A requested disconnect drops queued sends and receives, but failed writes kept in
            // _cacheSendList remain.
            _sendList.Clear();
            _recvList.Clear();
        }

        //非主动调用则尝试重新链接
        if (!isInitiative)
        {
            //曾经处于登陆状态
            if( isInLogin && _autoReconnect )
                reconnect();
        }
    }

    /// <summary>
    /// Blocks the calling thread, usually the failing receive thread, for one second, then logs in
    /// again with the saved target. logout has already cleared the flags, so login does not reject
    /// the call.
    /// </summary>
    private void reconnect()
    {

        CommLog.error( string.Format("reconnect to {0}:{1}", ip, port) );

        Thread.Sleep(1000);
        login(ip, port, type, user, psw);
    }

    /// <summary>
    /// Callbacks fire only when a socket was set, and the state picks which one: connected gives
    /// onLogout, still connecting gives onConnectFail, and neither gives onLoginFail.
    /// </summary>
    private void logout()
    {
        lock (_socketLock)
        {
            if (_socket != null)
            {
                try
                {
                    _socket.Close();
                }
                catch (Exception e)
                {
                    CommLog.error( string.Format("_socket.Close Error: {0}", e.ToString()) );
                }

                if (_isConnected)
                {
                    _onLogout();
                }
                else if (_isConnecting)
                {
                    _onConnectFail();
                }
                else
                {
                    _onLoginFail();
                }
                _socket = null;
            }

            _isConnecting = false;
            _isConnected = false;
        }
    }

    /// <summary>
    /// sendCache is posted before onLoginSuc, so messages from failed writes go out before anything
    /// the subclass sends on login.
    /// </summary>
    public void _onLoginSuc()
    {
        _isConnecting = false;
        _isConnected = true;

        UnityMainThread.getInstance().addAsynEvent(sendCache);
        UnityMainThread.getInstance().addAsynEvent(onLoginSuc);
    }

	/// <summary>
	/// Runs on the main thread. Each message goes back through Send, which drops it with an error
	/// log if the socket is null again.
	/// </summary>
	public void sendCache(){
		lock(_cacheSendList){
			while(_cacheSendList.Count > 0){
				byte[] cmd = _cacheSendList.Dequeue();
                Send(cmd);
			}
		}
	}

	private void addCache(byte[] _data){
		lock(_cacheSendList){
			_cacheSendList.Enqueue(_data);
		}
	}

    public void _onLogout()
    {
        UnityMainThread.getInstance().addAsynEvent(onLogout);
    }

    public void _onConnectFail()
    {
        UnityMainThread.getInstance().addAsynEvent(onConnectFail);
    }

    public void _onLoginFail()
    {
        UnityMainThread.getInstance().addAsynEvent(onLoginFail);
    }

    public void _onMessage(List<byte[]> _tempMessage)
    {

        //前连接成功后的一条
        if (!_isConnected && _tempMessage.Count >= 1)
        {
            // The first packet after connecting is taken as the login reply and dropped without
            // being read. For example, a first batch of 3 packets marks login success and queues
            // the other 2.
            _tempMessage.RemoveAt(0);
            _onLoginSuc();
        }

        lock (_recvList)
        {
            foreach (byte[] bytes in _tempMessage)
            {
                _recvList.Enqueue(bytes);
            }
        }

        // One onMessage pass is posted per batch, and it drains whatever is queued by the time it
        // runs.
        UnityMainThread.getInstance().addAsynEvent(onMessage);
    }
    #endregion

    #region handle
    //被动消息实在非主线程里发过来的，需要
    public void onMessage()
    {
        while (true)
        {
            byte[] buff = GetRecvPacket();
            if (buff == null)
                break;

            // Each buffer is decoded into a NetworkPacket and dispatched by its MainId and SubId
            // through MessageDispatchManager.
            NetworkPacket packet = new NetworkPacket();
            packet.Unserialize(buff);

            MessageDispatchManager.Instance.FireEvent(packet.MainId, packet.SubId, packet);
        }

    }
    #endregion

    #region _realsend
    //真实的发送
    //被动接触会触发发送，在线程里发送，防止被主线程阻塞
    public void _realSend(string threadID)
    {
        byte[] msg = null;
        byte[] tempBuffer = new byte[MAX_READ];

        // The socket lock keeps setSoket and logout from swapping or closing the socket during a
        // write.
        lock (_socketLock)
        {
            if (_socket == null)
            {
                CommLog.debug("[Socket Send Error] Socket is Null !", threadID);
                return;
            }

            if (!_socket.Connected)
            {
                CommLog.debug("[Socket Send Error] Socket is Diconnected !", threadID);
                return;
            }

            if (_socket.GetStream() == null)
            {
                CommLog.debug("[Socket Send Error] Socket NetworkStream is Null !", threadID);
                return;
            }

            if (!_socket.GetStream().CanWrite)
            {
                CommLog.debug("[Socket Send Error] Socket NetworkStream Can Not Write !", threadID);
                return;
            }

            // Drains the whole queue in one pass, including messages that Send adds meanwhile.
            while (( msg = GetSendPacket() ) != null)
            {
				if( !_socket.GetStream().CanWrite ){
					addCache( msg );
					continue;
				}

                //发送
                System.BitConverter.GetBytes(EndianUtility.GetBigEndian(msg.Length)).CopyTo(tempBuffer, 0);
                // Each frame is a 4-byte length from EndianUtility.GetBigEndian followed by the
                // payload. It is built in a MAX_READ-byte buffer, so a payload must fit in
                // MAX_READ minus 4 bytes.
                msg.CopyTo(tempBuffer, 4);

                try
                {
                    _socket.GetStream().Write(tempBuffer, 0, msg.Length + 4);
                }
                catch (Exception e)
                {
                    CommLog.error(string.Format("Send Socket Error, msgNeed PushBack: {0}", e.ToString()), threadID);
					// A failed write is moved to the cache, to be resent by sendCache after the
					// next login success.
					addCache( msg );
                }
            }
        }

        //补发
        if (HasSendPacket())
        {
            // Re-registers the client if data is still queued, so the send thread picks it up
            // again.
            ClientSendMgr.getInstance().addSendSocket( this );
        }
    }

    //发送
    //主动调用，
    //在非主线程channel调用，则发到线程里执行
    public void Send(byte[] data, bool pushBack = false, string threadID = "Unity")
    {
        if (_socket == null)
        {
            CommLog.error(string.Format("Send but soket == null"), threadID);
            return;
        }

        if (data == null)
        {
            CommLog.error(string.Format("Send but data == null"), threadID);
            return;
        }

        lock (_sendList)
        {
            _sendList.Enqueue(data);
        }

        // Only queues the data; the actual write happens later on ClientSendThread.
        ClientSendMgr.getInstance().addSendSocket( this );
    }

    private bool HasSendPacket()
    {
        return _sendList.Count != 0;
    }

    /// <summary>
    /// Returns null on an empty queue, which ends the loop in _realSend.
    /// </summary>
    private byte[] GetSendPacket()
    {
        if (!HasSendPacket())
            return null;

        byte[] ret = null;
        lock (_sendList)
        {
            ret = _sendList.Dequeue();
        }

        return ret;
    }

    public bool HasRecvPacket()
    {
        return _recvList.Count != 0;
    }

    /// <summary>
    /// Returns null on an empty queue, which ends the loop in onMessage.
    /// </summary>
    public byte[] GetRecvPacket()
    {
        if (!HasRecvPacket())
            return null;

        byte[] ret = null;

        lock (_recvList)
        {
            ret = _recvList.Dequeue();
        }

        return ret;
    }
    #endregion
}
