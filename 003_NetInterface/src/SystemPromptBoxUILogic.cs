/*
 * Short system prompt that closes itself. Open fades in the window and its background together,
 * copies the prompt text from the shared tip data, and schedules a close one second later. The
 * stored timer index lets a reopen cancel the pending close.
 */
using UnityEngine;

public class SystemPromptBoxUILogic : UILogic
{
    protected TipBoxData _promptData = null;
    protected UILabel messageContent = null;

    protected TweenAlpha tweenAlpha = null;
    protected TweenAlpha tweenAlpha_backGound = null;

    /// <summary>
    /// Holds the id of the pending auto-close timer. It starts at -1 until the first open schedules
    /// one.
    /// </summary>
    protected int scheduleTimeIndex = -1;

    /// <summary>
    /// 事件初始化
    /// </summary>
    /// <param name="_win"></param>
    public override void OnInitEvent(Window _win)
    {
        base.OnInitEvent(_win);

        tweenAlpha = _win.GetComponent<TweenAlpha>();
        tweenAlpha_backGound = _win.GetComponent<TweenAlpha>("background");
        messageContent = _win.GetComponent<UILabel>("Content");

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
        base.OnOpen(_win);

        PlayAniamtion();
        _promptData.Refresh();

        // Any earlier timer is removed first. A second open half a second after the first
        // therefore closes one second after the second open, not half a second later.
        Singleton<ScheduleTimeManager>.Instance.RemoveScheduleTime(scheduleTimeIndex);
        scheduleTimeIndex = Singleton<ScheduleTimeManager>.Instance.AddDelayScheduleTime(1f, ScheduleTimeEndEvent);

    }

    public override void OnClose(Window _win)
    {
        base.OnClose(_win);
    }

    /// <summary>
    /// 提示对话框数据改变
    /// </summary>
    /// <param name="_data"></param>
    public void PromptDataRefresh(GameData _data)
    {
        _promptData = _data as TipBoxData;
        if (_promptData != null)
        {
            // Only the content label is updated; this box has no title.
            messageContent.text = _promptData.systemPromptBox.content;
        }
    }


    protected void OnClickEnter(GameObject _obj)
    {
        OnClose(myWindow);
    }

    protected void PlayAniamtion()
    {
        // Both alpha tweens are reset, so they replay from their start values on every open.
        tweenAlpha.ResetToBeginning();
        tweenAlpha.PlayForward();

        tweenAlpha_backGound.ResetToBeginning();
        tweenAlpha_backGound.PlayForward();
    }

    protected void ScheduleTimeEndEvent(int id)
    {
        OnClose(myWindow);
    }
}
