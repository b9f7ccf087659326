/*
 * Logic for the system setting window. On init it wires the close button and puts the window in
 * group 1. Opening plays its scale tween, and closing also updates the main-function state for
 * Setting.
 */
using UnityEngine;


public class SystemSettingUILogic : UILogic
{
    protected UIImageButton quit;


    public override void OnInitEvent(Window _win)
    {
        quit = _win.GetComponent<UIImageButton>("UIImageButton_Close");
        UIEventListener.Get(quit.gameObject).onClick = OnCloseWindowClick;

        _win.GroupID = 1;

        base.OnInitEvent(_win);
    }
    public override void OnOpen(Window _win)
    {
        base.OnOpen(_win);
        TweenUtil.PlayerTweenScale(_win.GetComponent<TweenScale>());
    }
    public override void OnClose(Window _win)
    {
        base.OnClose(_win);
        MainGameUILogic_MainFunction.SetMainFunctionState(MainFunctionType.Setting);
    }




    protected void OnCloseWindowClick(GameObject _obj)
    {
        OnClose(myWindow);
    }
}
