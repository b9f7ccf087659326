/*
 * Two-button confirmation dialog driven by the shared tipBoxData. Init binds labels and buttons
 * and subscribes PromptDataRefresh, so each Refresh call copies title, content, tip and button
 * texts into the labels. Open plays a grow tween and triggers that refresh. Either button plays a
 * shrink tween and passes true or false to the data's callback. The tween's finish handler closes
 * the window only once the shrink has played.
 */
using UnityEngine;

public class SecondaryConfirmationBox : UILogic
{

    protected TipBoxData _promptData = null;
    protected UILabel title = null;
    protected UILabel messageContent = null;
    protected UILabel tip = null;
    protected UILabel rightButton_Lable = null;
    protected UIImageButton enterButton = null;
    protected UILabel leftButton_Lable = null;
    protected UIImageButton cancelButton = null;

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
        tip = _win.GetComponent<UILabel>("Window/ContentBj/Tip");

        messageContent = _win.GetComponent<UILabel>("Window/ContentBj/Content");

        enterButton = _win.GetComponent<UIImageButton>("Window/Determine");
        rightButton_Lable = _win.GetComponent<UILabel>("Window/Determine/Label");

        cancelButton = _win.GetComponent<UIImageButton>("Window/Cancel");
        leftButton_Lable = _win.GetComponent<UILabel>("Window/Cancel/Label");

        //控件事件绑定
        UIEventListener.Get(enterButton.gameObject).onClick = OnClickEnter;
        UIEventListener.Get(cancelButton.gameObject).onClick = OnClickCancel;

        // CloseWindow runs after every tween finish, after the grow as well as the shrink.
        EventDelegate.Add(tweenScale.onFinished, CloseWindow);

        //数据源
        _promptData = GameData.globalData.windowData.tipBoxData;
        // The delegate is registered once here, and the Refresh in OnOpen depends on it to fill
        // the labels.
        _promptData.AddDelegate(PromptDataRefresh);

        // 窗口设定
        _win.Model = true;
        _win.GroupID = 2;
    }
    /// <summary>
    /// UI打开
    /// </summary>
    /// <param name="_win"></param>
    public override void OnOpen(Window _win)
    {
        base.OnOpen(_win);

        PlayScaleAniamtion(true);

        _promptData.Refresh();
    }

    public void CloseWindow()
    {
        // Only the shrink tween targets zero scale, so finishing the grow tween leaves the window
        // open.
        if(tweenScale.to == Vector3.zero)
        {
            OnClose(myWindow);
        }
    }

    public override void OnClose(Window _win)
    {
        base.OnClose(_win);
    }
    public override void OnUpdateEvent(Window _win)
    {
        base.OnUpdateEvent(_win);
      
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
            title.text = _promptData.secondaryConfirmationBox.title;
            messageContent.text = _promptData.secondaryConfirmationBox.content;
            tip.text = _promptData.secondaryConfirmationBox.tip;
            rightButton_Lable.text = _promptData.secondaryConfirmationBox.rightButton_Lable;
            leftButton_Lable.text = _promptData.secondaryConfirmationBox.leftButton_Lable;
        }
    }

    protected void OnClickEnter(GameObject _obj)
    {
        PlayScaleAniamtion(false);

        // The field is read again from the global data because PromptDataRefresh may have left it
        // null.
        _promptData = GameData.globalData.windowData.tipBoxData;
        // The callback runs right away, before the shrink tween finishes and the window closes.
        if (_promptData.secondaryConfirmationBox.OnTipBoxEvent != null)
        {
            _promptData.secondaryConfirmationBox.OnTipBoxEvent(true);
        }
    }

    protected void OnClickCancel(GameObject _obj)
    {
        PlayScaleAniamtion(false);

        _promptData = GameData.globalData.windowData.tipBoxData;

        if (_promptData.secondaryConfirmationBox.OnTipBoxEvent != null)
        {
            _promptData.secondaryConfirmationBox.OnTipBoxEvent(false);
        }
    }

    protected void PlayScaleAniamtion(bool _isOpen)
    {
        // The tween is reset before the new endpoints are set. Both directions use PlayForward,
        // with from and to swapped between them.
        tweenScale.ResetToBeginning();

        if (_isOpen)
        {
            tweenScale.from = new Vector3(0, 0, 0);
            tweenScale.to = new Vector3(1f, 1f, 1f);
            tweenScale.PlayForward();
        }
        else
        {
            tweenScale.from = new Vector3(1f, 1f, 1f);
            tweenScale.to = new Vector3(0, 0, 0);
            tweenScale.PlayForward();
        }
    }
}
