/*
 * Single-button system message box. Init binds title, content and the enter button, and subscribes
 * PromptDataRefresh to the shared tip data. Open restarts the tween and refreshes the text. Enter
 * closes the window at once. Each update also polls LoginManager's error flag and raises a
 * confirmation box with the error text.
 */
using UnityEngine;

public class SystemConfirmationBoxUILogic : UILogic
{
    protected TipBoxData _promptData = null;
    protected UILabel title = null;
    protected UILabel messageContent = null;
    protected UIImageButton enterButton = null;

    protected TweenScale tweenScale;

    /// <summary>
    /// 初始化事件
    /// </summary>
    /// <param name="_win"></param>
    public override void OnInitEvent(Window _win)
    {
        base.OnInitEvent(_win);

        tweenScale = _win.GetComponent<TweenScale>("Window");
        //控件寻找
        title = _win.GetComponent<UILabel>("Window/Title");

        messageContent = _win.GetComponent<UILabel>("Window/ContentBj/Content");

        enterButton = _win.GetComponent<UIImageButton>("Window/Enter");

        //控件事件绑定
        UIEventListener.Get(enterButton.gameObject).onClick = OnClickEnter;

        //数据源
        _promptData = GameData.globalData.windowData.tipBoxData;
        _promptData.AddDelegate(PromptDataRefresh);

        // 窗口设定
        _win.Model = true;
        _win.GroupID = 2;
    }
    /// <summary>
    /// 事件打开
    /// </summary>
    /// <param name="_win"></param>
    public override void OnOpen(Window _win)
    {
        // The animation restart and the text refresh happen before base.OnOpen, which is the
        // reverse of the order the other dialogs use.
        PlayScaleAniamtion();
        _promptData.Refresh();
        base.OnOpen(_win);
    }

    public override void OnClose(Window _win)
    {
        base.OnClose(_win);
    }
    public override void OnUpdateEvent(Window _win)
    {
        base.OnUpdateEvent(_win);
        // The flag is cleared before the box is shown, so each raised error produces one box.
        if (LoginManager.loginErro)
        {
            LoginManager.loginErro = false;
            Singleton<TipBoxManager>.Instance.ShowConfirmationBox("System Message", LoginManager.loginErroContent, null, string.Empty, TipAnimationType.NONE);
        }
    }

    /// <summary>
    /// 提示对话框数据改变
    /// </summary>
    /// <param name="_data"></param>
    public void PromptDataRefresh(GameData _data)
    {
        // If the data is not a TipBoxData, the field becomes null and the labels keep their old
        // text.
        _promptData = _data as TipBoxData;
        if (_promptData != null)
        {
            title.text = _promptData.systemConfirmationBox.title;
            messageContent.text = _promptData.systemConfirmationBox.content;
        }
    }
    protected void OnClickEnter(GameObject _obj)
    {
        OnClose(myWindow);
    }

    protected void PlayScaleAniamtion()
    {
        // Resetting first makes the tween replay from its configured start every time the box
        // opens.
        tweenScale.ResetToBeginning();
        tweenScale.PlayForward();
    }
}
