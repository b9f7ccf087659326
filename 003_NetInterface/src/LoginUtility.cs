/*
 * Moves login settings between PlayerPreference storage, the shared LoginData in
 * GameData.globalData.windowData.loginData and the LoginManager singleton. ReadLoginInfo loads
 * stored values into LoginData and LoginManager, with LoginDef defaults for an empty server
 * address, and SaveLoginInfo writes LoginData back. The LoginAs methods copy the server address
 * and credentials from LoginData into LoginManager; only the guest and Mechanist paths also
 * disconnect and call login2Center. The Is predicates classify the account by
 * LoginData.platformType, so that field must be filled first.
 */
using UnityEngine;

public class LoginUtility
{
	public LoginUtility ()
	{
	}
	
	/// <summary>
	/// Logs in as a guest whatever platform type was stored; ReadLoginInfo runs first so
	/// LoginAsGuest sees the stored server address.
	/// </summary>
	public static void LoginForAlphaVersion()
	{
		// if alpha or babystep version, read login info from playerPreference and login
		ReadLoginInfo();
		LoginAsGuest();
	}
	
	/// <summary>
	/// An empty platformType also counts as guest, so an account with nothing stored is treated as
	/// guest; a null value matches neither test and returns false.
	/// </summary>
	public static bool IsGuest()
	{
		LoginData data = GameData.globalData.windowData.loginData;
		if(data.platformType == LoginDef.GuestLoginType || data.platformType == string.Empty)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	
	public static bool IsGoogleUser()
	{
		LoginData data = GameData.globalData.windowData.loginData;
		if(data.platformType == LoginDef.GoogleLoginType)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	
	public static bool IsMechanistUser()
	{
		LoginData data = GameData.globalData.windowData.loginData;
		if(data.platformType == LoginDef.MivitoLoginType)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	
	public static bool IsWebUser()
	{
		LoginData data = GameData.globalData.windowData.loginData;
		if(data.platformType == LoginDef.WebLoginType)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	
	/// <summary>
	/// Only an empty stored value falls back to the LoginDef default; a null one is returned as is.
	/// </summary>
	private static string GetServerIp()
	{
		string ip = PlayerPreference.CenterServerIP;
		if(ip == string.Empty)
			ip = LoginDef.CenterServerIP;
		return ip;
	}
	
	/// <summary>
	/// Same fallback as GetServerIp. ReadLoginInfo passes the result to int.Parse, so a stored
	/// value must be a decimal integer or that call throws.
	/// </summary>
	private static string GetServerPort()
	{
		string port = PlayerPreference.CenterServerPort;
		if(port == string.Empty)
			port = LoginDef.CenterServerPort.ToString();
		return port;
	}
	
	private static string GetPlatformType()
	{
		string data = PlayerPreference.PlatformType;
		return data;
	}

	private static string GetPlatformUserName()
	{
		string data = PlayerPreference.PlatformUserName;
		return data;
	}
	
	private static string GetUserName()
	{
		string data = PlayerPreference.UserName;
		return data;
	}
	
	private static string GetPassword()
	{
		string data = PlayerPreference.Password;
		return data;
	}
	
	/// <summary>
	/// Tries three sources in order and keeps the first non-empty one: the stored preference, the
	/// plugin call, then the UTC time and a random number from 1 to 9999 joined by an underscore.
	/// The generated value is not stored here; RestoreDefaultLoginUser and SaveLoginInfo persist
	/// it.
	/// </summary>
	private static string GetMacAddress()
	{
		string mac = string.Empty;
		mac = PlayerPreference.MacAddress;
		if(mac == null || mac == string.Empty)
		{
			// try to call java plugin to get mac address
			mac = Singleton<PluginInterface>.Instance.CallStatic<string>("getLocalMacAddress");
		}
		
		if(mac == null || mac == string.Empty)
		{
			// try to use time and random number
			mac = string.Format("{0}_{1}", TimeUtil.ToUTC(System.DateTime.Now), Random.Range(1, 10000));
		}
		return mac;
	}
	
	private static string GetGameServerName()
	{
		string data = PlayerPreference.GameServerName;
		return data;
	}
	
	private static bool GetScreenLog()
	{
		bool value = PlayerPreference.ScreenLog;
		return value;
	}

	/// <summary>
	/// Requires a GameObject named SceneRoot with a StageManager. When its ClearGuestAccount flag
	/// is set, preferences are reset before the reads below, so every read sees the guest defaults.
	/// accessToken is neither read nor changed.
	/// </summary>
	public static void ReadLoginInfo()
	{
		if(GameObject.Find ("SceneRoot").GetComponent<StageManager>().ClearGuestAccount)
		{
			RestoreDefaultLoginUser();
		}
		
		string serverIp = GetServerIp();
		string serverPort = GetServerPort();
		string platformType = GetPlatformType();
		string userName = GetUserName();
		string platformUserName = GetPlatformUserName();
		string password = GetPassword();
		string macAddress = GetMacAddress();
		string gameServerName = GetGameServerName();
		bool screenLog		= GetScreenLog();
		
		LoginData loginData = GameData.globalData.windowData.loginData;
		loginData.userName 			= userName;
		loginData.platformType 		= platformType;
		loginData.platformUserName = platformUserName ;
		loginData.password 			= password;
		loginData.macAddress 		= macAddress;
		loginData.gameServerName 	= gameServerName;
		
		loginData.centerServerIP 	= serverIp;
		// The port is parsed once for LoginData and again for LoginManager, so both receive the
		// same value.
		loginData.centerServerPort = int.Parse(serverPort);
		loginData.screenLog 		= screenLog;
		
		// also set them to LoginManager
		LoginManager manager = LoginManager.Instance;
		manager.CenterServerIp = serverIp;
		manager.CenterServerPort = int.Parse(serverPort);
	}
	
	/// <summary>
	/// Reverses ReadLoginInfo for the same nine fields; accessToken is not persisted. Save commits
	/// the assignments.
	/// </summary>
	public static void SaveLoginInfo()
	{
		LoginData loginData = GameData.globalData.windowData.loginData;
		PlayerPreference.CenterServerIP 	= loginData.centerServerIP;
		PlayerPreference.CenterServerPort 	= loginData.centerServerPort.ToString();
		PlayerPreference.UserName 			= loginData.userName;
		PlayerPreference.PlatformType 		= loginData.platformType;
		PlayerPreference.PlatformUserName 	= loginData.platformUserName;
		PlayerPreference.MacAddress 		= loginData.macAddress;
		PlayerPreference.Password 			= loginData.password;
		PlayerPreference.GameServerName		= loginData.gameServerName;
		PlayerPreference.ScreenLog 			= loginData.screenLog;
		PlayerPreference.Save();
	}
	
	/// <summary>
	/// Password and access token print as six asterisks when set and as empty otherwise, so the log
	/// never shows their contents.
	/// </summary>
	public static void PrintLoginInfo()
	{
		LoginData loginData 					= GameData.globalData.windowData.loginData;
		ScreenLog.LogMessage(string.Format("[Login Data] CenterServerIP={0}", loginData.centerServerIP));
		ScreenLog.LogMessage(string.Format("[Login Data] CenterServerPort={0}", loginData.centerServerPort));
		ScreenLog.LogMessage(string.Format("[Login Data] UserName={0}", loginData.userName));
		ScreenLog.LogMessage(string.Format("[Login Data] PlatformType={0}", loginData.platformType));
		ScreenLog.LogMessage(string.Format("[Login Data] PlatformUser={0}", loginData.platformUserName));
		ScreenLog.LogMessage(string.Format("[Login Data] Mac Address={0}", loginData.macAddress));
		ScreenLog.LogMessage(string.Format("[Login Data] Password={0}", string.IsNullOrEmpty(loginData.password) ? string.Empty : "******"));
		ScreenLog.LogMessage(string.Format("[Login Data] Game Server Name={0}", loginData.gameServerName));
		ScreenLog.LogMessage(string.Format("[Login Data] Access Token={0}", string.IsNullOrEmpty(loginData.accessToken) ? string.Empty : "******"));
	}
	
	/// <summary>
	/// Only configures LoginManager and does not connect. The user name gets a "web:" prefix, e.g.
	/// "abc" becomes "web:abc".
	/// </summary>
	public static void LoginAsWebUser()
	{
		ScreenLog.LogMessage("[Login As Web User]");
		PrintLoginInfo();
		LoginData loginData = GameData.globalData.windowData.loginData;
		
		LoginManager manager = LoginManager.Instance;
		manager.CenterServerIp = loginData.centerServerIP;
		manager.CenterServerPort = loginData.centerServerPort;
		manager.UserName = string.Format("web:{0}", loginData.userName);
		manager.Password = loginData.password;
	}
	
	public static void LoginAsGuest()
	{
		Debug.Log("Login As Guest");
		ScreenLog.LogMessage("[Login As Guest]");
		PrintLoginInfo();
		LoginData loginData = GameData.globalData.windowData.loginData;
		
		LoginManager manager = LoginManager.Instance;
		manager.CenterServerIp = loginData.centerServerIP;
		manager.CenterServerPort = loginData.centerServerPort;
		// The stored userName is ignored; every guest login uses this fixed name with an empty
		// password.
		manager.UserName = "1429087291";
		manager.Password = string.Empty;
		// Any existing connection is closed before login2Center is called with the values just set
		// on LoginManager.
		LoginMgr.getInstance().disConnect();
		LoginMgr.getInstance().login2Center(manager.UserName, manager.Password);
	}
	
	/// <summary>
	/// Same sequence as LoginAsGuest, but it uses the stored user name and password.
	/// </summary>
	public static void LoginAsMechanistUser()
	{
		Debug.Log("LoginAsMechanistUser");  
        ScreenLog.LogMessage("[1. Login As Mechanist User]");
		PrintLoginInfo();
		LoginData loginData = GameData.globalData.windowData.loginData;
		
		LoginManager manager = LoginManager.Instance;
		manager.CenterServerIp = loginData.centerServerIP;
		manager.CenterServerPort = loginData.centerServerPort;
		manager.UserName = loginData.userName;
		manager.Password = loginData.password;
		LoginMgr.getInstance().disConnect();
		LoginMgr.getInstance().login2Center(manager.UserName, manager.Password);
	}
	
	/// <summary>
	/// Configures LoginManager without connecting: the platform user name is prefixed with
	/// "google:" and the access token is sent as the password.
	/// </summary>
	public static void LoginAsGoogleUser()
	{
		LoginData loginData = GameData.globalData.windowData.loginData;
		ScreenLog.LogMessage(string.Format("[Login As Google User] gmail={0}, access token={1}", loginData.platformUserName, string.IsNullOrEmpty(loginData.accessToken) ? string.Empty : "******"));
		PrintLoginInfo();
		LoginManager manager = LoginManager.Instance;
		manager.CenterServerIp = loginData.centerServerIP;
		manager.CenterServerPort = loginData.centerServerPort;
		manager.UserName = string.Format("google:{0}", loginData.platformUserName);
		manager.Password = loginData.accessToken;
	}
	
	/// <summary>
	/// Resets stored credentials to a guest account and keeps the MAC value, creating one if none
	/// exists. Server address, game server name and screen log setting stay as stored.
	/// </summary>
	public static void RestoreDefaultLoginUser()
	{
		PlayerPreference.MacAddress = GetMacAddress();
		PlayerPreference.Password = string.Empty;
		PlayerPreference.PlatformType = LoginDef.GuestLoginType;
		PlayerPreference.PlatformUserName = string.Empty;
		PlayerPreference.UserName = string.Empty;
		PlayerPreference.Save();
	}
}
