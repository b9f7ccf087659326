/*
 * Shows the reward popup for newly gained soldiers. On init it binds the control set, wires the
 * confirm button to close the window and sets the window group. On open it plays the scale tween
 * and passes each soldier id from the shared reward data to the same control's refresh. On close
 * it destroys the model preview if one exists.
 */
using UnityEngine;
using System.Collections.Generic;

public class AddNewSoldierUILogin : UILogic
{

    /// <summary>
    /// 获得新兵出售
    /// </summary>
    public GetSoldierUIControl newSoldierUIControl = new GetSoldierUIControl();


    public override void OnInitEvent(Window _win)
    {
        base.OnInitEvent(_win);
        newSoldierUIControl.FindUIControl(_win);

        UIEventListener.Get(newSoldierUIControl.confirm.gameObject).onClick = OnCloseWindow;

        _win.GroupID = 5; 
    }

    public override void OnOpen(Window _win)
    {
        base.OnOpen(_win);

        TweenUtil.PlayerTweenScale(_win.GetComponent<TweenScale>());

        List<int> tempList = GameData.globalData.rewardData.addSoldierIDList;
        // The ids are passed in list order, and every one goes to the same control.
        for (int i = 0; i < tempList.Count; i++)
        {
            newSoldierUIControl.RefreshUIControl(tempList[i]);
        }

    }

    public override void OnClose(Window _win)
    {
        base.OnClose(_win);
        if (newSoldierUIControl.modelPreview != null)
        {
            // The preview is destroyed by its tag so that it does not stay alive after the popup
            // closes.
            Singleton<ModelPreviewManager>.Instance.DestroyModelPreview(newSoldierUIControl.modelPreview.tag);
        }    
    }
    public override void OnUpdateEvent(Window _win)
    {
        base.OnUpdateEvent(_win);
       
    }
    public void OnCloseWindow(GameObject _obj)
    {
        OnClose(myWindow);
    }
}

/// <summary>
/// Holds the label and sprite for one slot; SuspendedTipsUILogic fills one of these per tip slot.
/// </summary>
public class SuspendedTipsUIControl : UIControl
{
    public UILabel name = null;
    public UISprite icon = null;
}
