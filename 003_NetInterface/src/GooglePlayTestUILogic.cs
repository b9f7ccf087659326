/*
 * Test window for picking a platform account, fetching its token and logging in. The account list
 * comes from the Android plugin as a single string and is rebuilt into clickable grid items from a
 * prefab. Clicking an item selects that name. The token button asks the plugin for a token and
 * receives it through a one-shot callback. The login button saves the name and fills LoginManager,
 * sending the token as the password. userName and accessToken are the shared state these handlers
 * read and change.
 */
using System.Collections.Generic;
using UnityEngine;

public class GooglePlayTestUILogic : UILogic
{
    private string userName = string.Empty;
    private string accessToken = string.Empty;
    private List<string> users = new List<string>();

    private UILabel labelUser = null;
    private UILabel labelToken = null;
    private string content = string.Empty;
    private GameObject goButtonLogin = null;
    private GameObject goButtonToken = null;
    private GameObject goButtonRefresh = null;
    private GameObject goButtonClose = null;

    private UIGrid gridScrollView = null;

    /// <summary>
    /// Splits the plugin string on ';', trims each part and drops empty parts, so "a; b;;" gives
    /// [a, b]. A null or empty string leaves the list empty. Every path ends in DeterminUserName,
    /// so the selection always matches the new list.
    /// </summary>
    private void LoadUserList()
    {
        string usernameList = AndroidPlugin.plugin.getUserList();
        users.Clear();
        if (usernameList == null)
        {
            DeterminUserName();
            return;
        }
        if (usernameList == string.Empty)
        {
            DeterminUserName();
            return;
        }
        string[] userNames = usernameList.Split(";".ToCharArray());
        foreach (var temp in userNames)
        {
            if (temp.Trim() == string.Empty)
            {
                continue;
            }
            users.Add(temp.Trim());
        }
        DeterminUserName();
    }

    /// <summary>
    /// Keeps the current name only if it is still in the list, and otherwise falls back to the
    /// first entry. For example, with userName "c" and users [a, b], the name becomes "a". With no
    /// users the name is cleared.
    /// </summary>
    private void DeterminUserName()
    {
        if (users.Count == 0)
        {
            userName = string.Empty;
            return;
        }
        if (userName == string.Empty)
        {
            userName = users[0];
            return;
        }
        if(users.Contains(userName))
        {
            return;
        }
        userName = users[0];
    }

    public override void OnInitEvent(Window _win)
    {
        base.OnInitEvent(_win);
        // 绑定widget
        labelUser = _win.GetGameObject("Label_User").GetComponent<UILabel>();
        labelToken = _win.GetGameObject("Label_Token").GetComponent<UILabel>();
        // 登陆按钮
        goButtonLogin = _win.GetGameObject("Button_Login");
        UIEventListener.Get(this.goButtonLogin).onClick = OnLoginButtonClick;

        // 刷新按钮
        goButtonRefresh = _win.GetGameObject("Button_Refresh");
        UIEventListener.Get(this.goButtonRefresh).onClick = OnRefreshUserList;

        // Token按钮
        goButtonToken = _win.GetGameObject("Button_Token");
        UIEventListener.Get(this.goButtonToken).onClick = OnTokenButtonClick;
        // 关闭窗口按钮
        goButtonClose = _win.GetGameObject("Button_Close");
        UIEventListener.Get(this.goButtonClose).onClick = OnCloseWindow;

        gridScrollView = _win.GetGameObject("VScrollView_UserList").transform.FindChild("Layout/UIGrid").gameObject.GetComponent<UIGrid>();
    }

    public override void OnOpen(Window _win)
    {
        base.OnOpen(_win);
        // The name and token are cleared first, so the refresh below selects the first listed
        // user.
        accessToken = string.Empty;
        userName = string.Empty;
        labelToken.text = string.Empty;
        labelUser.text = string.Empty;
        RefreshUserList();
    }

    /// <summary>
    /// The local userName shadows the field, so this.userName refers to the field. The token is
    /// cleared only when a different name is chosen, so picking the same item again keeps a token
    /// that was already fetched.
    /// </summary>
    public void OnSelectUserNameFromList(GameObject gameObj)
    {
        UILabel label = null;
        label = gameObj.transform.FindChild("text").GetComponent<UILabel>();
        string userName = label.text;
        Debug.Log(userName);
        if (this.userName == string.Empty)
        {
            this.userName = userName;
            this.accessToken = string.Empty;
        }
        else if (this.userName != userName)
        {
            this.userName = userName;
            this.accessToken = string.Empty;
        }
        labelUser.text = this.userName;
        labelToken.text = this.accessToken;
    }

    private void RefreshUserList()
    {
        this.LoadUserList();
        Object prefab = Resources.Load("Data/GUI/Prefab/Window/zTest/GooglePlayUserItem");
        // If the prefab is missing, the method returns before the old items and the user label are
        // touched.
        if (prefab == null)
        {
            Debug.LogError("Prefab Resource does not Exists !!!");
            return;
        }
        // Old items are destroyed before new ones are added, so that refreshing does not duplicate
        // entries.
        CommonUtility.DestroyAllChildControls(gridScrollView.gameObject);
        UILabel label = null;
        GameObject obj = null;
        foreach (var temp in users)
        {
            obj = Object.Instantiate(prefab) as GameObject;
            obj.transform.parent = this.gridScrollView.transform;
            label = obj.transform.FindChild("text").GetComponent<UILabel>();
            label.text = temp;
            UIEventListener.Get(obj).onClick = OnSelectUserNameFromList;
        }
        // Tells the grid to lay out the newly parented children.
        this.gridScrollView.repositionNow = true;
        labelUser.text = this.userName;
    }

    public void OnRefreshUserList(GameObject gameObj)
    {
        Debug.Log("OnRefreshUserList");
        this.RefreshUserList();
    }

    public void OnGetToken(ParameterSet paramSet)
    {
        // The callback removes itself on the first reply, so each request is handled once.
        Singleton<PluginInterface>.Instance.RemoveCallback("GetToken", OnGetToken);
        string token = paramSet.GetParam<string>("token");
        accessToken = token;
        this.labelToken.text = this.accessToken;
    }

    public void OnTokenButtonClick(GameObject gameObj)
    {
        // Does nothing while no user is selected.
        if (this.userName != string.Empty)
        {
            Singleton<TipBoxManager>.Instance.ShowSystemConfirmationBox("Get Token Request", this.userName, null, TipAnimationType.NONE);
            // The callback is registered before the plugin call, so a reply that arrives at once
            // is still caught.
            Singleton<PluginInterface>.Instance.AddCallback("GetToken", OnGetToken);
            AndroidPlugin.plugin.getToken(userName);
        }
    }

    public void OnCloseWindow(GameObject gameObj)
    {
        OnClose(myWindow);
    }

    public void OnLoginButtonClick(GameObject gameObj)
    {
        // The window closes first, and then the name is saved. Convert.ToInt32 throws if the
        // stored port string is not numeric.
        this.OnClose(myWindow);
        PlayerPreference.PlatformUserName = this.userName;
        PlayerPreference.Save();

        LoginManager loginManager = LoginManager.Instance;
        loginManager.CenterServerIp = PlayerPreference.CenterServerIP;
        loginManager.CenterServerPort = System.Convert.ToInt32(PlayerPreference.CenterServerPort);
        loginManager.UserName = this.userName;
        loginManager.Password = this.accessToken;
        string tempText = string.Format("ServerIp: {0}, ServerPort: {1}, UserName: {2}, Password: {3}", loginManager.CenterServerIp, loginManager.CenterServerPort, loginManager.UserName, loginManager.Password);
        Singleton<TipBoxManager>.Instance.ShowSystemConfirmationBox("Connection", tempText, null, TipAnimationType.NONE);
    }
}
