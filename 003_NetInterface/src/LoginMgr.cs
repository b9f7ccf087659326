/*
 * Drives a two-stage login. login2Center connects to the center server, and its login success
 * triggers a server-list request. The center's game-server-key reply then becomes a game-server
 * login, with the uid as user and the key as password. init must run before center packets arrive,
 * because it registers the two reply handlers that MessageDispatchManager calls from
 * BaseClient.onMessage on the main thread.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

using client2center.s2c;
using ProtoBuf;
using core.serverInfo;

public class LoginMgr
{
	public enum Login_State{
		None,
		Logined,
		Loging
	}
	
	public const string IP = "203.0.113.10";
	public const int PORT = 8501;

	/// <summary>
	/// Set by login2Game. While it is false, the server-login reply sends no server-info request.
	/// </summary>
	private bool needAutoLogin2Game = false;
	public Login_State state = Login_State.None;

	private List<data> servers;

    #region instance
    private static LoginMgr _instance = null;
    public static LoginMgr getInstance()
    {
        if (_instance == null)
        {
            _instance = new LoginMgr();
        }
        return _instance;
    }
    #endregion

    public void init()
    {

        MessageDispatchManager.Instance.RegisterHandler((int)EM_PROTOCOL_SORT.CL_CENTER, (int)EM_C_LOGIN.SC_LOGIN_SERVER, p0102_loginKey);
        MessageDispatchManager.Instance.RegisterHandler((int)EM_PROTOCOL_SORT.CL_CENTER, (int)EM_C_LOGIN.SC_GAME_SERVER_KEY, p0106_loginKey);
    }


    public void defaultLogin()
    {
    }

    public void loginByGuest()
    {
    }

    public void loginByGpp()
    {
    }

    public void loginByWeb()
    {
    }

    public void disConnect()
    {
        CenterClient.getInstance().disconnect();
        GameClient.getInstance().disconnect();
    }

    public void login2Center(string user, string psw)
    {
        CenterClient.getInstance().login(LoginManager.Instance.CenterServerIp, LoginManager.Instance.CenterServerPort, (int)ACCOUNT_TYPE.ACCOUNT_OPEN_FOR_GATE5X, user, psw);
    }

    public void login2Game(string ip, int port, string user, string psw)
    {
        GameClient.getInstance().login(ip, port, (int)ACCOUNT_TYPE.ACCOUNT_OPEN_FOR_WEB, user, psw);
        needAutoLogin2Game = true;
    }

    public void onLoginCenter()
    {
        // The list is requested only while no servers are cached.
        if (servers == null)
        {
            CenterClient.getInstance().Send(make_p0101_askServerList.Make(), false);
        }
    }

    public void p0102_loginKey(NetworkPacket packet)
    {
        if (needAutoLogin2Game)
        {
            // Uses the id of the server currently selected in GameData.
            CenterClient.getInstance().Send(make_p0103_askServerInfo.Make(GameData.globalData.windowData.loginData.curServerInfo.id));
        }
    }

    public void p0106_loginKey(NetworkPacket packet)
    {
        byte[] buff = packet.GetData();
        MemoryStream t_stream = new MemoryStream();
        t_stream.Write(buff, 0, buff.Length);
        // Rewinds so the deserializer reads from the first copied byte.
        t_stream.Seek(0, SeekOrigin.Begin);
        ProtobufSerializer _serializer = new ProtobufSerializer();

        client2center.s2c.p0106_loginKey.data _info = _serializer.Deserialize(t_stream, null, typeof(client2center.s2c.p0106_loginKey.data)) as client2center.s2c.p0106_loginKey.data;

        int uid = _info.uid;
        string key = _info.key;
        int serverId = _info.serverId;

        LoginManager _account = LoginManager.Instance;

        // The numeric uid is sent as text in the user field.
        this.login2Game(_account.GameServerIp, _account.GameServerPort, "" + uid, key);

    }
}
