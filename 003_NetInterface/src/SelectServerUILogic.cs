/*
 * Shows the server picker window, which builds one clickable item for each server in the shared
 * login data and stores the player's choice. The items are built from a SortedDictionary, so they
 * appear in ascending server ID order. Each item's object name is its server ID, and the click
 * handler parses that name to look up the full entry. A valid click copies the entry into the
 * current server info, saves the login info, and switches back to Login_Start. Closing destroys
 * the items, so each open rebuilds the list from the current data.
 */
using System.Collections.Generic;
using UnityEngine;

public class SelectServerUILogic : UILogic
{  
    /// <summary>
    /// Collects the label of every built item.
    /// </summary>
    private List<UILabel> serverUILabelList = new List<UILabel>();
    private LoginData loginData;
    private UIGrid uiGrid;
    private TweenScale gridTween;

    public override void OnInitEvent(Window _win)
    {
        base.OnInitEvent(_win);
        uiGrid = _win.GetComponent<UIGrid>("Window/ServerScrollView/uiGrid");
        gridTween = _win.GetComponent<TweenScale>("Window");
        _win.Ative = false;
    }

    public override void OnOpen(Window _win)
    {
        base.OnOpen(_win);

        // The scale tween on the window node plays on every open.
        TweenUtil.PlayerTween<TweenScale>(gridTween);

        loginData = GameData.globalData.windowData.loginData;
        CreateServerList(loginData.serverListDic);
    }

    public override void OnClose(Window _window)
    {
        base.OnClose(_window);
        CommonUtility.DestroyAllChildControls(uiGrid.gameObject);
    }

    private void CreateServerList(SortedDictionary<int, ServerInfo> _serverList)
    {
        foreach (var curServer in _serverList.Values)
        {
            GameObject serverItemObj = Object.Instantiate(CreateUIManager.serverItem) as GameObject;
            GameObject serverItemLabelObj = CommonUtility.GetGameObject(serverItemObj, "Label");
            UILabel serverItemLabel = CommonUtility.GetComponent<UILabel>(serverItemLabelObj);
          
            // Wraps the colour in square brackets as NGUI markup; for example, colour "ff0000",
            // name "S1" and state "new" give "[ff0000]S1  (new)".
            string colormStart ="["+curServer.serverColor+"]";
            string serverStateStr =string.Empty;
            if (curServer.serverState != string.Empty)
                serverStateStr = "  (" + curServer.serverState + ")";
            serverItemLabel.text = colormStart + curServer.name + serverStateStr;
            serverItemLabel.text = colormStart + curServer.name + serverStateStr;
            // The click handler reads the server ID back from this object name.
            serverItemObj.transform.name = curServer.id.ToString();
            serverItemObj.transform.parent = uiGrid.transform;
            // Resets position and scale after reparenting; the grid lays the items out when
            // repositionNow is processed.
            serverItemObj.transform.localPosition = new Vector3(0f, 0f, 0f);
            serverItemObj.transform.localScale = new Vector3(1f, 1f, 1f);

            UIEventListener.Get(serverItemObj).onClick = SelectServerClick;

            serverUILabelList.Add(serverItemLabel);
        }

        uiGrid.repositionNow = true;
    }

    private void SelectServerClick(GameObject _obj)
    {
        loginData = GameData.globalData.windowData.loginData;
        if (loginData != null)
        {
            int serverId = System.Convert.ToInt32(_obj.name);
            // An ID not in the dictionary changes nothing, but the window still toggles back
            // below.
            if (true == loginData.serverListDic.ContainsKey(serverId))
            {
                loginData.curServerInfo.id = serverId;
                loginData.curServerInfo.name = loginData.serverListDic[serverId].name;
                loginData.curServerInfo.state = loginData.serverListDic[serverId].state;
                loginData.curServerInfo.serverColor = loginData.serverListDic[serverId].serverColor;
                loginData.curServerInfo.serverState = loginData.serverListDic[serverId].serverState;
                loginData.gameServerName = loginData.curServerInfo.name;

                LoginUtility.SaveLoginInfo();
            }
        }
        // Hides this window and shows Login_Start whether or not a server was stored.
        windowManager.ToggleWindow(myWindow.WindowName, "Login_Start");
    }  
}
