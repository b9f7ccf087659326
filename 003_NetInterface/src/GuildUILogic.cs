/*
 * Runs the guild window: at init it builds a GuildWindow from the window and wires its close
 * button plus five tab buttons, each of which just forwards to the matching GuildWindow refresh
 * method. Opening plays the window's TweenScale. Closing runs base close and then reports
 * MainFunctionType.Guild to the main-function bar.
 */
using UnityEngine;

public class GuildUILogic : UILogic
{
    public GuildWindow guildWindow;
    public TweenScale windowScale;
    public override void OnInitEvent(Window _win)
    {
        // Must be built before the listeners below, because every button reference is read from
        // this instance.
        guildWindow = new GuildWindow(_win);
        // Read once here and reused by every OnOpen to play the scale-in tween.
        windowScale = _win.GetComponent<TweenScale>();
        UIEventListener.Get(guildWindow.uiImageButton_Close.gameObject).onClick = OnCloseWindowClick;
        UIEventListener.Get(guildWindow.uiImageButton_Create.gameObject).onClick = OnRefreshCreateMyGuildClick;
        UIEventListener.Get(guildWindow.uiImageButton_MyGuild.gameObject).onClick = OnRefreshMyGuildClick;
        UIEventListener.Get(guildWindow.uiImageButton_Message.gameObject).onClick = OnRefreshMyGuildMessageClick;
        UIEventListener.Get(guildWindow.uiImageButton_Apply.gameObject).onClick = OnRefreshMyGuildApplyClick;
        UIEventListener.Get(guildWindow.uiImageButton_Search.gameObject).onClick = OnRefreshMyGuildSearchClick;

        // Unlike GiftUILogic, the group id is assigned after base initialisation here.
        base.OnInitEvent(_win);
        _win.GroupID = 1;
    }
    public override void OnOpen(Window _win)
    {
        base.OnOpen(_win);
        TweenUtil.PlayerTweenScale(windowScale);
    }
    public override void OnClose(Window _win)
    {
        base.OnClose(_win);
        // Runs after base close, so the main-function state is updated once the window has been
        // closed.
        MainGameUILogic_MainFunction.SetMainFunctionState(MainFunctionType.Guild);
    }

    protected void OnCloseWindowClick(GameObject _obj)
    {
        OnClose(myWindow);
    }
    protected void OnRefreshCreateMyGuildClick(GameObject _obj)
    {
        guildWindow.RefreshCreateMyGuild();
    }
    protected void OnRefreshMyGuildClick(GameObject _obj)
    {
        guildWindow.RefreshMyGuild();
    }
    protected void OnRefreshMyGuildMessageClick(GameObject _obj)
    {
        guildWindow.RefreshMyGuildMessage();
    }
    protected void OnRefreshMyGuildApplyClick(GameObject _obj)
    {
        guildWindow.RefreshMyGuildApply();
    }
    protected void OnRefreshMyGuildSearchClick(GameObject _obj)
    {
        guildWindow.RefreshMyGuildSearch();
    }
}
