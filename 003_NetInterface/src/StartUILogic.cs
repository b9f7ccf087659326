/*
 * Runs the start screen of the login flow. OnInitEvent wires four buttons, registers handlers for
 * the server-info, role-list and enter-game replies, and attaches LoginDataRefresh to the shared
 * login data. OnOpen shows a waiting box and registers the server-list handler. If no
 * center-server connection exists yet, it reads the saved login info and starts a guest,
 * Google-token or account login. Starting the game asks the center server for the chosen server's
 * details, and a valid reply sends a login request. The role-list reply then either enters the
 * game with a role or opens role selection.
 */
using UnityEngine;
using client2center.s2c;

public class StartUILogic : UILogic
{
	/// <summary>
	/// Shared login state holding the server list and the chosen server; several handlers re-read
	/// it from GameData before use.
	/// </summary>
	private LoginData loginData;

	protected UIImageButton toPlatformLogin; //去平台登录
	protected UIImageButton toMivitoLogin;//去MIVITO账号登录
	protected UIImageButton startGame;//开始游戏
	protected UILabel startGameLabel;//开始按钮的文字
	protected UILabel curServerLabel;//当前服务器
	protected UIImageButton curServer;//当前服务器按钮

	/// <summary>
	/// Set only in loginSuccess; when true, OnGetServerList enters the game as soon as the list is
	/// stored.
	/// </summary>
	private bool isAndroidLogin = false;
	private bool needAutoLogin = false;
	
	public StartUILogic():base()
	{
		
	}
	
	public override void OnInitEvent( Window _win  )
	{
		base.OnInitEvent(_win);
		
		toPlatformLogin = _win.GetComponent<UIImageButton>("ToLogin");
		toMivitoLogin = _win.GetComponent<UIImageButton>("Mivito");
		startGame = _win.GetComponent<UIImageButton>("Start");
		// The label is a child of the Start button, so startGame must be looked up first.
		startGameLabel = startGame.transform.FindChild("Label").GetComponent<UILabel>();
		startGameLabel.text = "开始";
		curServer = _win.GetComponent<UIImageButton>("Server");
		curServerLabel = _win.GetComponent<UILabel>("Server/Label");
		
		UIEventListener.Get(toPlatformLogin.gameObject).onClick = OnToPlatformLoginClick;
		UIEventListener.Get(toMivitoLogin.gameObject).onClick = OnToMivitoLoginClick;
		UIEventListener.Get(startGame.gameObject).onClick = OnToGame;
		UIEventListener.Get(curServer.gameObject).onClick = OnToServerListClick;
		
		// These three handlers are registered once at init, while the server-list handler (1, 2)
		// is registered in OnOpen.
		NetworkProtocol.RegisterHandler(1, 4, OnGetServerInfo);
		NetworkProtocol.RegisterHandler(1, 18, OnGetRoleList);
		NetworkProtocol.RegisterHandler(1, 21, OnGetEnterGameResults);
		
		loginData = GameData.globalData.windowData.loginData;
		// LoginDataRefresh redraws the server label and hides the waiting box when this data
		// changes.
		loginData.AddDelegate(LoginDataRefresh);
		
		// The platform plugin reports a successful platform login back through loginSuccess.
		Singleton<PluginInterface>.Instance.AddCallback("LoginSuccess",new PluginInterface.PluginCallback(loginSuccess));
	}
	
	public override void OnOpen(Window _win)
	{
		Debug.Log("OnOpen");
		base.OnOpen(_win);
		
		startGameLabel.text = "开始";
		// The waiting box stays up until LoginDataRefresh hides it.
		Singleton<TipBoxManager>.Instance.ShowWaitingBox(MessageUtility.ModifyMessage(125),null,TipAnimationType.NONE);	
	
		// Registered before the connection check, so the handler is in place even when OnOpen
		// returns early.
		NetworkProtocol.RegisterHandler(1, 2, OnGetServerList);//登中心成功时直接向ccs请求服务器列表

		// 检测是否连接到Center-Server
		
		if ( LoginManager.Instance.IsConnectedToCenterServer == true )
		{
			// Already connected: no new login is started here.
			return;
		}
		
		// 读取登陆信息
		LoginUtility.ReadLoginInfo();
		
		// 连接服务器并登陆不同账号
		if ( LoginUtility.IsGuest() == true )	// 1. 游客登陆
		{
			LoginUtility.LoginAsGuest();
		}
		else if ( LoginUtility.IsGoogleUser() == true )	// 2. Google登陆
		{
			// Google login takes two steps: the token arrives asynchronously through the
			// "GetToken" callback, which then performs the login.
			Singleton<PluginInterface>.Instance.AddCallback("GetToken",new PluginInterface.PluginCallback(OnGetTokenAndLoginAsGoogleUser));
			AndroidPlugin.plugin.getToken(loginData.platformUserName);
		}
		else if ( LoginUtility.IsMechanistUser() == true )	// 3. MIVITO账号登陆
		{
			LoginUtility.LoginAsMechanistUser();
		}
		else
		{
			Debug.LogError("[Login Error]");
		}
	}

	public void OnGetTokenAndLoginAsGoogleUser( ParameterSet paramSet )
	{
		// The callback removes itself, so a later token event does not trigger a second login.
		Singleton<PluginInterface>.Instance.RemoveCallback("GetToken",new PluginInterface.PluginCallback(OnGetTokenAndLoginAsGoogleUser));
		string accessToken = paramSet.GetParam<string>("token");
		LoginData loginData = GameData.globalData.windowData.loginData;
		loginData.accessToken = accessToken;
		LoginUtility.LoginAsGoogleUser();
	}
	
	public override void OnUpdateEvent(Window _win)
	{
		base.OnUpdateEvent(_win);
		if (LoginManager.loginErro)
		{
			// The static flag is cleared first, so each failure is handled once per update.
			LoginManager.loginErro = false;
			MessageUtility.ModifyMessage(126);//连接服务器失败,请重新连接
		}
	}
	
	public void OnStartWebGame ()
	{
		
	}
	
	public override void OnClose(Window _win)
	{
		base.OnClose(_win);
	}
	
	#region Handler
	/// <summary>
	///账户信息数据发生改变时
	/// </summary>
	/// <param name="_gameData"></param>
	private void LoginDataRefresh(GameData _gameData)
	{
		Singleton<TipBoxManager>.Instance.HideWaitingBox();
		loginData = _gameData as LoginData;
		// Builds a colour-prefixed label: colour "ff0000", name "S1" and state "New" give
		// "[ff0000]S1  (New)", while an empty state gives "[ff0000]S1".
		string _frontColor = "[" + loginData.curServerInfo.serverColor + "]";
		string _end = string.Empty;
		if (loginData.curServerInfo.serverState != string.Empty)
		{
			_end = "  (" + loginData.curServerInfo.serverState + ")";
		}
		curServerLabel.text = _frontColor + loginData.curServerInfo.name + _end;
		// Auto-entry needs the debug auto-login flag, a non-empty server list and a current server
		// whose state is not -1.
		if (DebugMonitor.IsAutoLogin() && loginData.serverListDic.Count > 0 && loginData.curServerInfo.state != -1)
		{
			EnterGame();
		}
	}
	
	/// <summary>
	/// 点击了平台登陆界面
	/// </summary>
	/// <param name="_obj"></param>
	protected void OnToPlatformLoginClick(GameObject _obj)
	{
		Singleton<WindowManager>.Instance.OpenWindow("Login_Account");
	}
	
	/// <summary>
	/// 点击了跳转到MIVITO账号登陆
	/// </summary>
	/// <param name="_obj"></param>
	protected void OnToMivitoLoginClick(GameObject _obj)
	{
		// On Android, when the plugin reports isShowLogin, the plugin switches accounts itself;
		// otherwise this window is swapped for Login_Platform.
		if ( Application.platform == RuntimePlatform.Android && Singleton<PluginInterface>.Instance.CallStatic<bool>("isShowLogin") )
		{
			Singleton<PluginInterface>.Instance.CallStatic("changeLogin");
		}
		else
		{
			Singleton<WindowManager>.Instance.CloseWindow( "Login_Start" );
			Singleton<WindowManager>.Instance.OpenWindow( "Login_Platform" );
		}
	}
	
	/// <summary>
	/// 点击了当前服务器按钮
	/// </summary>
	/// <param name="_obj"></param>
	protected void OnToServerListClick(GameObject _obj)
	{
		// Ignored until at least one server has been received.
		if (loginData.serverListDic.Count == 0)
		{
			return;
		}
		Singleton<WindowManager>.Instance.ToggleWindow(myWindow.WindowName, "Login_SelectServer");
	}
	
	/// <summary>
	/// 点击了开始游戏
	/// </summary>
	/// <param name="_obj"></param>
	protected void OnToGame(GameObject _obj)
	{
		// On the Android plugin path, entering the game is deferred: loginSuccess logs in to the
		// center server, and OnGetServerList then calls EnterGame.
		if ( Application.platform == RuntimePlatform.Android && Singleton<PluginInterface>.Instance.CallStatic<bool>("isShowLogin") )
		{
			login();
		}
		else
		{
			EnterGame();
			startGameLabel.text = "连接...";
			startGame.isEnabled = false;
			// After 10 seconds OnConnectionToServer restores the button, whether or not the
			// connection has succeeded.
			Singleton<ScheduleTimeManager>.Instance.AddDelayScheduleTime(10f, OnConnectionToServer);
		}
	}
	
	public void login(){
		Singleton<PluginInterface>.Instance.CallStatic("login");
	}
	
	public void loginSuccess(ParameterSet paramSet)
	{
		isAndroidLogin = true;
		string sAccount = paramSet.GetParam<string>("user_id");
		GameData.globalData.windowData.loginData.userName = sAccount;
		// Any existing connection is dropped before logging in to the center server with the
		// plugin's user id and an empty second argument.
		LoginMgr.getInstance().disConnect();
		LoginMgr.getInstance().login2Center(sAccount, string.Empty);
	}
	
	protected void OnConnectionToServer(int timerID)
	{
		startGameLabel.text = "开始";
		startGame.isEnabled = true;
	}
	
	private void EnterGame()
	{
		// The login info is saved before the request, so the next OnOpen reads the same account
		// type.
		LoginUtility.SaveLoginInfo();
		this.loginData = GameData.globalData.windowData.loginData;
		if ( this.loginData != null && this.loginData.curServerInfo != null )
		{
			// All three branches send the same server-info request and differ only in their log
			// output.
			if ( LoginUtility.IsGuest() == true )
			{
				OnRequestServerInfo( this.loginData.curServerInfo.id );
			}
			else if ( LoginUtility.IsGoogleUser() == true )
			{
				Debug.Log ("Google");
				OnRequestServerInfo( this.loginData.curServerInfo.id );
			}
			else
			{
				Debug.Log ("Mivito");
				OnRequestServerInfo( this.loginData.curServerInfo.id );
			}
		}
		else
		{
			Debug.Log("当前服务器信息有误..");
		}
	}
	#endregion
	
	#region LocalNetworkLogicInterface
	
	protected void OnLoginGameServerSuccessEvent( )
	{
		// Asks the game server for the roles once the game-server login has succeeded; the reply
		// arrives in OnGetRoleList.
		OnRequestRoleList();
		Debug.Log("LoginGameServerSuccessEvent");
	}
	
	protected void OnLoginCenterServerSuccess()
	{
		ScreenLog.LogMessage("[4. Ask Server List] p0101");
	}
	#endregion
	
	private void OnGetServerList( NetworkPacket packet )
	{
		CommLog.info("OnGetServerList", "Unity");
		client2center.s2c.p0102_serverList.data serverList = packet.GetPacketData<client2center.s2c.p0102_serverList.data>();
		loginData = GameData.globalData.windowData.loginData ;
		
		// Entries are keyed by server id, so a repeated id overwrites the earlier entry. The first
		// entry with state above -1 becomes current if none was chosen before.
		for ( int i = 0, count = serverList.servers.Count; i < count; ++i )
		{
			ServerInfo serverInfo = new ServerInfo();
			serverInfo.id = serverList.servers[i].gid;
			serverInfo.name = serverList.servers[i].gName;
			serverInfo.state = serverList.servers[i].gState;
			serverInfo.serverColor = serverList.servers[i].gColor;
			serverInfo.serverState = serverList.servers[i].gStatus;
			
			loginData.serverListDic[serverInfo.id] = serverInfo;
			if (loginData.curServerInfo == null && serverInfo.state > -1)
			{
				loginData.curServerInfo = new ServerInfo();
				loginData.curServerInfo = serverInfo;
			}
		}
		
		// Fallback when no listed server had state above -1: the first server in the packet is
		// chosen. For example, states [-1, 2] pick the second server through the loop, while [-1,
		// -1] pick the first one here.
		if (loginData.curServerInfo == null && loginData.serverListDic.Count > 0)
		{
			loginData.curServerInfo = new ServerInfo();
			loginData.curServerInfo = loginData.serverListDic[serverList.servers[0].gid];
		}
		
		// Refresh lets LoginDataRefresh redraw the label and possibly auto-enter.
		GameData.globalData.windowData.loginData.Refresh();
		
		if (isAndroidLogin)
		{
			EnterGame();
			startGameLabel.text = "连接...";
			startGame.isEnabled = false;
			Singleton<ScheduleTimeManager>.Instance.AddDelayScheduleTime(10f, OnConnectionToServer);
		}
	}
	
	private void OnGetServerInfo(NetworkPacket packet)
	{
		client2center.s2c.p0104_serverInfo.data serverInfo = packet.GetPacketData<client2center.s2c.p0104_serverInfo.data>();
		
		ScreenLog.LogMessage( string.Format("[7. OnGetServerInfo]") );
		// The reply is used only with a positive id, a non-empty ip, a positive port and a state
		// other than -1.
		if (serverInfo.serverId > 0 &&
			serverInfo.ip != string.Empty && serverInfo.port > 0 && serverInfo.state != -1)
		{
			loginData = GameData.globalData.windowData.loginData;
			loginData.curServerInfo.id = serverInfo.serverId;
			loginData.curServerInfo.ip = serverInfo.ip;
			loginData.curServerInfo.port = serverInfo.port;
			loginData.curServerInfo.state = serverInfo.state;
			loginData.curServerInfo.serverColor = serverInfo.color;
			loginData.curServerInfo.serverState = serverInfo.cfgStatus;
			LoginManager loginManager = LoginManager.Instance;

			// The game server address is stored on LoginManager before the login request goes out
			// through the center client.
			loginManager.GameServerIp = serverInfo.ip;
			loginManager.GameServerPort = serverInfo.port;
			
			OnRequestLogin( serverInfo.serverId );
		}
		else
		{
			// A server with a negative state shows system message 124; other invalid replies are
			// only logged.
			if (this.loginData.curServerInfo.state < 0)
			{
				string strMessage = TableManager.GetSystemMsgContent(124);
				Singleton<TipBoxManager>.Instance.ShowSystemPromptBox(strMessage, null, TipAnimationType.NONE);
				return;
			}
			Debug.Log ("登录游戏服务器失败 登录游戏服务器ID/IP/Port/错误");
		}
	}
	
	private void OnGetRoleList(NetworkPacket packet)
	{
		client2game.s2c.p0112_roleList.data roleList = packet.GetPacketData<client2game.s2c.p0112_roleList.data>();
		// Each role replaces CurHeroInfo and is appended to RoleList, so after the loop
		// CurHeroInfo is the last role, and its id is used to enter the game.
		if (roleList.roleList.Count > 0)
		{
			HeroInfoData heroInfoData = GameData.globalData.playerData.heroInfoData;
			if (heroInfoData == null)
			{
				heroInfoData = new HeroInfoData();
				GameData.globalData.playerData.heroInfoData = heroInfoData;
			}
			for (int i = 0, count = roleList.roleList.Count; i < count; ++i)
			{
				heroInfoData.CurHeroInfo = new HeroInfo();
				heroInfoData.CurHeroInfo.cId = roleList.roleList[i].cid;
				heroInfoData.CurHeroInfo.cName = roleList.roleList[i].cName;
				heroInfoData.CurHeroInfo.classID = roleList.roleList[i].classID;
				// The icon name comes from the avatar config table, keyed by the role's class id.
				item_chooseavatar itemChooseAvatar = TableManager.GetChooseAvatarConfig(heroInfoData.CurHeroInfo.classID);
				heroInfoData.CurHeroInfo.iconName = itemChooseAvatar.Icon;
				heroInfoData.RoleList.Add(heroInfoData.CurHeroInfo);
			}
			RequestAskEnterGame(heroInfoData.CurHeroInfo.cId);
		}
		else
		{
			// With no roles, the start window is exchanged for the role-selection window.
			Singleton<WindowManager>.Instance.ToggleWindow("Login_Start", "Login_SelectPlayer");
		}
	}
	
	private void OnGetEnterGameResults(NetworkPacket packet)
	{
		client2game.s2c.p0115_enterGameRet.data data = packet.GetPacketData<client2game.s2c.p0115_enterGameRet.data>();
		// A ret of 0 means failure; any other value swaps to the Load window.
		if (data.ret == 0)
		{
			Debug.Log("进入游戏失败");
			return;
		}
		Singleton<WindowManager>.Instance.ToggleWindow("Login_Start", "Load");
	}
	#region Interface For LogicNetwork

	public void OnRequestServerList()
	{
	}
	
	public void OnRequestServerInfo( int _curServerId )
	{
		ScreenLog.LogMessage( string.Format("[6. OnRequestServerInfo] curServerId={0}", _curServerId) );
		Debug.Log ( string.Format("[6. OnRequestServerInfo] curServerId={0}", _curServerId) );
		// The reply (1, 4) arrives in OnGetServerInfo.
		CenterClient.getInstance().Send(make_p0103_askServerInfo.Make( _curServerId ), false);
	}
	
	public void OnRequestRoleList()
	{
		NetInterface.client2game.p0111_askRoleList.Request();
	}
	
	public void OnRequestLogin( int _id)
	{
		ScreenLog.LogMessage( string.Format("[8. OnRequestLogin]") );
		// Sent over the center client, carrying the id confirmed by OnGetServerInfo.
		CenterClient.getInstance().Send(make_p0105_login.Make( _id ), false);
	}
	
	private void RequestAskEnterGame( int _cId)
	{
		// The result (1, 21) arrives in OnGetEnterGameResults.
		NetInterface.client2game.p0114_enterGame.Request(_cId);
	}
	#endregion
}
