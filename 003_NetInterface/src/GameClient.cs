 /*
  * Singleton connection to the game server with auto-reconnect turned off. A lost game link falls
  * back to a fresh center login instead, and login success asks for the role list.
  */
 using UnityEngine;
using System.Net.Sockets;

public class GameClient : BaseClient
{
    public GameClient()
    {
        _autoReconnect = false;
    }

    private static GameClient _instance = null;
    public static GameClient getInstance()
    {
        if (_instance == null)
        {
            _instance = new GameClient();
        }
        return _instance;
    }

    public override void onLogout()
    {
        CommLog.debug("GameClient onLogout", "Unity");

        LoginManager _loginInfo = LoginManager.Instance;

        // The center link is closed first because BaseClient.login returns early while a client is
        // still connected or connecting.
        CenterClient.getInstance().disconnect();
        LoginMgr.getInstance().login2Center(_loginInfo.UserName, _loginInfo.Password);
    }

    public override void onLoginSuc()
    {
        CommLog.debug("GameClient onLoginSuc", "Unity");

        NetInterface.client2game.p0111_askRoleList.Request();
    }

    public override void onConnectFail()
    {
        CommLog.debug("GameClient onConnectFail", "Unity");

    }

    public override void onLoginFail()
    {
        CommLog.debug("GameClient onLoginFail", "Unity");

    }
}
