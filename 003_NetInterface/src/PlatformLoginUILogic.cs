/*
 * Drives the platform login settings window, where the server address, port and account are edited
 * before returning to the start window. OnInitEvent must run first: it binds the inputs, buttons
 * and toggles, hooks the click handlers, and registers PlatformLoginDataRefresh with the shared
 * platform login data. OnOpen fills the server fields from the shared LoginData, the user name
 * from the device MAC address, and blanks the password. The dice button writes a random value into
 * the shared platform login data and calls Refresh on it, and the registered handler copies that
 * data's strings into the inputs. Save writes every field back into LoginData, persists it, and
 * reopens Login_Start.
 */
using UnityEngine;
using System;

public class PlatformLoginUILogic : UILogic
{
    /// <summary>
    /// Shared object from the global window data, taken at init; the refresh handler later replaces
    /// it with the object passed to the callback.
    /// </summary>
    protected PlatformLoginData platformLoginData;

    protected UIInput userNameInput;
    protected UIInput passwordInput;
    protected UIInput serverIpInput;
    protected UIInput serverPortInput;

    protected UIButton save;
    protected UIButton cancel;
    protected UIImageButton movie;
    protected UIImageButton dice;
    protected UIImageButton googlePlayer;
    protected UIImageButton webView;

    protected UIToggle toggleGuest;
    protected UIToggle toggleLog;
    protected UIToggle toggleWeb;

    /// <summary>
    /// These caches are written only by ReadLoginInfo and are not read anywhere in this class.
    /// </summary>
    string _cacheServerIp = string.Empty;
    string _cacheServerPort = string.Empty;
    string _cachePlatformType = string.Empty;
    string _cachePlatformUserName = string.Empty;
    string _cacheUserName = string.Empty;
    string _cachePassword = string.Empty;

    public override void OnInitEvent(Window _win)
    {
        base.OnInitEvent(_win);

        // Paths are relative to the window root, so renaming a node in the window layout breaks
        // the lookup.
        userNameInput = _win.GetComponent<UIInput>("UserName/Input");
        passwordInput = _win.GetComponent<UIInput>("PassWord/Input");
        serverIpInput = _win.GetComponent<UIInput>("ServerIp/Input");
        serverPortInput = _win.GetComponent<UIInput>("ServerPort/Input");

        dice = _win.GetComponent<UIImageButton>("dice");
        save = _win.GetComponent<UIButton>("save");
        cancel = _win.GetComponent<UIButton>("cancel");
        movie = _win.GetComponent<UIImageButton>("movie");
        googlePlayer = _win.GetComponent<UIImageButton>("googlePlayer");
        webView = _win.GetComponent<UIImageButton>("WebView");

        toggleGuest = _win.GetComponent<UIToggle>("guest");
        toggleLog = _win.GetComponent<UIToggle>("log");
        toggleWeb = _win.GetComponent<UIToggle>("web");
        
        // Only the buttons get click handlers; the toggles have none and are read directly when
        // Save is pressed.
        UIEventListener.Get(dice.gameObject).onClick = OnDiceClick;
        UIEventListener.Get(save.gameObject).onClick = OnSaveClick;
        UIEventListener.Get(cancel.gameObject).onClick = OnCancelClick;
        UIEventListener.Get(movie.gameObject).onClick = OnPlayMovieClick;
        UIEventListener.Get(googlePlayer.gameObject).onClick = OnLoadGooglePlayerClick;
        UIEventListener.Get(webView.gameObject).onClick = OnOpenWebView;

        // 全局数据
        platformLoginData = GameData.globalData.windowData.platformLoginData;
        // Without this registration, dice results would change the shared data but never show up
        // in the input boxes.
        platformLoginData.AddDelegate(PlatformLoginDataRefresh);

        // The window starts hidden after init and is shown when opened.
        _win.Ative = false;
    }

    public override void OnOpen(Window _win)
    {
        base.OnOpen(_win);

        LoginData loginData = GameData.globalData.windowData.loginData;

        // 存储没有经过输入修改的值
        string nirec_userNameStr = loginData.userName;
        string nirec_passwordStr = loginData.password;
        string nirec_serverIpStr = loginData.centerServerIP;
        string nirec_serverPortStr = loginData.centerServerPort.ToString();

        // 存储没有经过输入修改的值
        string nirec_userNameStrFromFourthof = platformLoginData.userNameStr;
        string nirec_passwordStrFromFourthof = platformLoginData.passwordStr;
        string nirec_serverIpStrFromFourthof = platformLoginData.serverIpStr;
        string nirec_serverPortStrFromFourthof = platformLoginData.serverPortInt.ToString();

        // Fields are reloaded from LoginData on every open, so edits closed without saving are
        // discarded.
        serverIpInput.value = nirec_serverIpStr;
        serverPortInput.value = nirec_serverPortStr;

        toggleGuest.value = LoginUtility.IsGuest();
        toggleLog.value = loginData.screenLog;

        // The user name box shows the MAC address rather than the stored userName, and the
        // password always starts empty.
        userNameInput.value = loginData.macAddress;
        passwordInput.value = string.Empty;
    }

    public override void OnClose(Window _win)
    {
        base.OnClose(_win);
    }

    protected void PlatformLoginDataRefresh(GameData _gameData)
    {
        // The callback passes the data object back, and the field is replaced with it before it is
        // read.
        platformLoginData = _gameData as PlatformLoginData;

        userNameInput.value = platformLoginData.userNameStr;
        passwordInput.value = platformLoginData.passwordStr;
    }

    protected void OnDiceClick(GameObject _obj)
    {
        RandomUserNameOrPassword();
    }

    public void OnLoadGooglePlayerClick(GameObject _obj)
    {
        // Writes only the server fields to PlayerPreference and saves, without touching LoginData,
        // before the Google Play test window opens.
        PlayerPreference.CenterServerIP = serverIpInput.value;
        PlayerPreference.CenterServerPort = serverPortInput.value;
        PlayerPreference.Save();

        Singleton<WindowManager>.Instance.OpenWindow("GooglePlayTestUI");
    }

    public void OnOpenWebView(GameObject _obj)
    {
        // Only writes a log line; no web view is opened here.
        ScreenLog.LogMessage("StartWebView");
    }

    protected void OnSaveClick(GameObject _obj)
    {        
        LoginData loginData = GameData.globalData.windowData.loginData;

        // 保存设置
        loginData.centerServerIP = serverIpInput.value;
        int port;
        // If the port text is not a whole number, for example "80a" or empty, the old port is kept
        // while the IP above has already been overwritten.
        if (int.TryParse(serverPortInput.value, out port))
            loginData.centerServerPort = port;
        // The platform type is always forced to the fixed login type, and any platform user name
        // is cleared.
        loginData.platformType = LoginDef.MivitoLoginType;
        loginData.platformUserName = string.Empty;
        loginData.userName = userNameInput.value;
        loginData.password = passwordInput.value;
        loginData.screenLog = toggleLog.value;

        // Runs after every LoginData field is set so that the persisted copy matches the form; the
        // screen log switch and the disconnect follow.
        LoginUtility.SaveLoginInfo();

        ScreenLog.SetEnabled(toggleLog.value);

        LoginMgr.getInstance().disConnect();

        // 关闭界面
        OnClose(myWindow);

        // 开启开始界面
        Singleton<WindowManager>.Instance.OpenWindow("Login_Start");
    }

    /// <summary>
    /// Cancel closes the window by name and discards edits without saving, whereas Save closes
    /// through OnClose(myWindow).
    /// </summary>
    protected void OnCancelClick(GameObject _obj)
    {
        // 关闭界面
        Singleton<WindowManager>.Instance.CloseWindow("Login_Platform");

        // 开启开始界面
        Singleton<WindowManager>.Instance.OpenWindow("Login_Start");
    }

    protected void OnPlayMovieClick(GameObject _obj)
    {
        // OnMovieEnd is passed as the completion callback and has an empty body.
        Singleton<MovieManager>.Instance.PlayMovie("Data/Movie/Movie_01", OnMovieEnd);
    }

    protected void OnMovieEnd()
    {
    }

    public void OnLoginCenterServerSuccessEvent()
    {
    }

    // 随机用户名或密码
    public void RandomUserNameOrPassword()
    {
        // The integer overload excludes the maximum, so the value is 0 to 9999; for example 4271
        // gives both user name and password "4271".
        int random = UnityEngine.Random.Range(0, 10000);
        GameData.globalData.windowData.platformLoginData.userNameStr = random.ToString();
        GameData.globalData.windowData.platformLoginData.passwordStr = random.ToString();
        // Notifies the shared data so that the handler registered at init updates the inputs.
        GameData.globalData.windowData.platformLoginData.Refresh();
    }

    #region 私有读取信息函数

    /// <summary>
    /// Reads the LoginDef constant, unlike the getters below, which read PlayerPreference.
    /// </summary>
    private string GetServerIp()
    {
        return LoginDef.CenterServerIP;
    }

    private string GetServerPort()
    {
        return LoginDef.CenterServerPort.ToString();
    }

    private string GetPlatformType()
    {
        string info = PlayerPreference.PlatformType;
        return info;
    }

    private string GetPlatformUserName()
    {
        string info = PlayerPreference.PlatformUserName;
        return info;
    }

    private string GetUserName()
    {
        string info = PlayerPreference.UserName;
        return info;
    }

    private string GetPassword()
    {
        string info = PlayerPreference.Password;
        return info;
    }

    /// <summary>
    /// Fills the private caches from the getters: the server values come from LoginDef, and the
    /// rest come from the saved preferences.
    /// </summary>
    private void ReadLoginInfo()
    {
        _cacheServerIp = GetServerIp();
        _cacheServerPort = GetServerPort();
        _cachePlatformType = GetPlatformType();
        _cacheUserName = GetUserName();
        _cachePlatformUserName = GetPlatformUserName();
        _cachePassword = GetPassword();
    }

    #endregion
}
