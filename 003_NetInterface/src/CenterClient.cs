 /*
  * Singleton connection to the center server. BaseClient posts these callbacks to the Unity main
  * thread, and only login success does real work, handing off to LoginMgr.onLoginCenter to request
  * the server list.
  */
 using UnityEngine;
using System.Net.Sockets;

public class CenterClient : BaseClient
{

    public CenterClient()
    {
    }

    private static CenterClient _instance = null;
    public static CenterClient getInstance()
    {
        if (_instance == null)
        {
            _instance = new CenterClient();
        }
        return _instance;
    }

    public override void onLogout()
    {
    }

    public override void onLoginSuc()
    {
        CommLog.debug("CenterClient onLoginSuc", "Unity");
        LoginMgr.getInstance().onLoginCenter();
    }

    public override void onConnectFail()
    {
    }

    public override void onLoginFail()
    {
        CommLog.debug("CenterClient onLoginFail", "Unity");
    }
}
