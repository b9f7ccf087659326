/*
 * Handles the account binding dialog. For IsMechanistUser accounts, it stores the typed name and
 * password and closes. Otherwise, it checks the typed name against the plugin's user list,
 * requests a token, and sends a p0107 bind request to the center server. The server's reply comes
 * back to OnProcess_BindUser, registered in OnInitEvent, which closes the window and shows a
 * result prompt. Each path saves login data through LoginUtility.SaveLoginInfo.
 */
using UnityEngine;
using client2center.s2c;
using p0108_bindUserRet = client2center.s2c.p0108_bindUserRet;

public class LoginAccountUILogic : UILogic
{
	protected UIInput inputUserName;
	protected UIInput inputPassword;
	protected GameObject btnClose;
	protected GameObject btnOk;
	protected GameObject btnCancel;

	public override void OnInitEvent( Window _win )
	{
		base.OnInitEvent( _win );

		inputUserName = _win.uiGameObject.transform.FindChild( "Account/Input" ).GetComponent<UIInput>();
		inputPassword = _win.uiGameObject.transform.FindChild( "Password/Input" ).GetComponent<UIInput>();

		btnOk = _win.uiGameObject.transform.FindChild( "Button_ok" ).gameObject;
		UIEventListener.Get( btnOk ).onClick = OnButtonOkClick;

		btnCancel = _win.uiGameObject.transform.FindChild( "Button_Cancel" ).gameObject;
		UIEventListener.Get( btnCancel ).onClick = OnButtonCancelClick;

		btnClose = _win.uiGameObject.transform.FindChild( "Close" ).gameObject;
		UIEventListener.Get( btnClose ).onClick = OnButtonCloseClick;

		// The bind-result handler is registered once at init; OnProcess_BindUser receives the
		// reply to the request sent in OnGetToken.
		NetworkProtocol.RegisterHandler( 1,
		8, OnProcess_BindUser );
	}

	public override void OnOpen( Window _win )
	{
		base.OnOpen( _win );

		LoginData loginData = GameData.globalData.windowData.loginData;
		// Pre-fills the fields from the saved login data each time the window opens.
		inputUserName.value = loginData.platformUserName;
		inputPassword.value = loginData.password;
	}

	public override void OnClose( Window _win )
	{
		base.OnClose( _win );
	}

	public override void OnUpdateEvent( Window _win )
	{
	}

	public override void OnFiniEvent( Window _win )
	{
		base.OnFiniEvent( _win );
	}

	public override void OnResetDataEvent( Window _win )
	{
	}

	public void OnButtonOkClick( GameObject go )
	{
		// The StageManager flag picks the path: store account credentials locally, or bind through
		// the platform token.
		bool isMivito = GameObject.Find( "SceneRoot" ).GetComponent<StageManager>().IsMechanistUser;
		Debug.Log( isMivito );

		if ( isMivito )
		{
			LoginData loginMivitoData = GameData.globalData.windowData.loginData;
			loginMivitoData.platformType = LoginDef.MivitoLoginType;
			loginMivitoData.platformUserName = string.Empty;
			loginMivitoData.userName = inputUserName.value.Trim();
			loginMivitoData.password = inputPassword.value;

			LoginUtility.SaveLoginInfo();

			OnClose( myWindow );
		}
		else
		{
			LoginData loginData = GameData.globalData.windowData.loginData;
			loginData.platformType = LoginDef.GoogleLoginType;
			loginData.platformUserName = inputUserName.value.Trim();
			loginData.userName = string.Empty;

			LoginUtility.SaveLoginInfo();

			ScreenLog.LogMessage( string.Format( "[Bind User] UserName={0}", loginData.platformUserName ) );

			bool found = false;
			string userList = AndroidPlugin.plugin.getUserList();
			// The list is split on the semicolon flag's characters, and each entry is trimmed
			// before an exact, case-sensitive comparison with the trimmed input.
			string[] users = userList.Split( SPLITFLAG.SEMICOLON_FLAG.ToCharArray() );
			foreach ( string user in users )
			{
				if ( user.Trim() == loginData.platformUserName )
				{
					found = true;
					break;
				}
			}

			if ( found )
			{
				// The callback is registered before the request so the token reply is caught;
				// OnGetToken removes it again.
				Singleton<PluginInterface>.Instance.AddCallback( PluginDef.CallbackName.GetToken, OnGetToken );
				AndroidPlugin.plugin.getToken( loginData.platformUserName );
			}
			else
			{
				ScreenLog.LogMessage( string.Format( "[Gmail Not Found] gmail={0}, user list={1}", loginData.platformUserName, userList ) );
			}
		}
	}

	public void OnButtonCancelClick( GameObject go )
	{
		OnClose( myWindow );
	}
	public void OnButtonCloseClick( GameObject go )
	{
		OnClose( myWindow );
	}

	public void OnProcess_BindUser( NetworkPacket packet )
	{
		OnClose( myWindow );
		p0108_bindUserRet.data retData = packet.GetPacketData<p0108_bindUserRet.data>();
		// -2, -1 and 0 each show an error prompt that includes the code; every other value counts
		// as success, saves the login info and shows a success prompt.
		switch ( retData.ret )
		{
			case -2:
				Singleton<TipBoxManager>.Instance.ShowSystemPromptBox( string.Format( "验证码错误: {0}", retData.ret ) );
				break;
			case -1:
				Singleton<TipBoxManager>.Instance.ShowSystemPromptBox( string.Format( "用户名不存在: {0}", retData.ret ) );
				break;
			case 0:
				Singleton<TipBoxManager>.Instance.ShowSystemPromptBox( string.Format( "未知错误: {0}", retData.ret ) );
				break;
			default:
				LoginUtility.SaveLoginInfo();
				Singleton<TipBoxManager>.Instance.ShowSystemPromptBox( string.Format( "绑定成功" ) );
				break;
		}
	}

	public void OnGetToken( ParameterSet paramSet )
	{
		OnClose( myWindow );

		// One-shot callback: it is removed as soon as a token arrives, so a later GetToken reply
		// does not run this again.
		Singleton<PluginInterface>.Instance.RemoveCallback( PluginDef.CallbackName.GetToken, OnGetToken );

		string token = paramSet.GetParam<string>( "token" );

		LoginData loginData = GameData.globalData.windowData.loginData;
		loginData.accessToken = token;
		LoginUtility.SaveLoginInfo();

		ScreenLog.LogMessage( "[Google Token] token received" );
		// Binds using the constant LoginDef.GoogleLoginType and the saved platform user name; the
		// server's answer arrives in OnProcess_BindUser.
		CenterClient.getInstance().Send( make_p0107_bindUser.Make( LoginDef.GoogleLoginType, loginData.platformUserName ), false );
	}
}
