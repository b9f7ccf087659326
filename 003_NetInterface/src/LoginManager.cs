/*
 * Holds login state in one shared instance that is created on first access. It keeps the
 * center-server address and port (defaulting from LoginDef), the game-server address and port
 * (empty and zero until assigned), the account name and password, and a connected flag. The error
 * flag and text are static, so they exist apart from the instance.
 */
using UnityEngine;

/// <summary>
/// 登陆状态:中心服和游戏服的地址、账号(连接由LoginMgr负责)
/// </summary>
public class LoginManager
{
    private static LoginManager _instance = null;
    public static LoginManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new LoginManager();
            }
            return _instance;
        }
    }

    //登陆出错,由提示框显示loginErroContent
    public static bool loginErro = false;
    public static string loginErroContent = string.Empty;

    public bool IsConnectedToCenterServer = false;

    public string CenterServerIp = LoginDef.CenterServerIP;
    public int CenterServerPort = LoginDef.CenterServerPort;
    public string GameServerIp = string.Empty;
    public int GameServerPort = 0;

    public string UserName = string.Empty;
    public string Password = string.Empty;
}
