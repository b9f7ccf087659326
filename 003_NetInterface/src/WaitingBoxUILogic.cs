/*
 * Waiting indicator for a pending server request. Open starts the spinner, marks no reply yet and
 * schedules a one-second check. If no reply has come by then, the box fades in and a two-second
 * timeout is scheduled, after which it closes. A packet handler closes the box early when a result
 * arrives whose id matches the awaited request.
 */
using UnityEngine;

public class WaitingBoxUILogic : UILogic
{

    public enum ReceivingState
    {
        DidNot,
        Have,  
    }

    /// <summary>
    /// One timer id is shared by both delays, so scheduling either one cancels the other one still
    /// pending.
    /// </summary>
    protected int curScheduleTimeIndex = 0;
    protected ReceivingState rceivingState = ReceivingState.DidNot;

    protected TipBoxData promptData = null;
    protected UILabel messageContent = null;
    protected UIPanel uiPanel = null;

    protected TweenAlpha tweenAlpha = null;
    protected Animation backGround_Circling;

    /// <summary>
    /// 事件初始化
    /// </summary>
    /// <param name="_win"></param>
    public override void OnInitEvent(Window _win)
    {
        base.OnInitEvent(_win);

        tweenAlpha = _win.GetComponent<TweenAlpha>();
        uiPanel = _win.GetComponent<UIPanel>();
        backGround_Circling = _win.GetComponent<Animation>("background");
        messageContent = _win.GetComponent<UILabel>("Content");

        // After any alpha tween finishes, both endpoints are set to 0.
        EventDelegate.Add(tweenAlpha.onFinished, TweenFinishEvent);

        //数据源
        promptData = GameData.globalData.windowData.tipBoxData;
        promptData.AddDelegate(PromptDataRefresh);

        // The handler is registered once at init and receives these packets whether the box is
        // open or not. The id check in ReturnMessages filters them.
        MessageDispatchManager.Instance.RegisterHandler(1, 0, ReturnMessages);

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
        // Opening while already active returns early, so the state and the timers are not
        // restarted.
        if (_win.Ative) return;

        base.OnOpen(_win);

        promptData.Refresh();
        backGround_Circling.Play("Circling");
        rceivingState = ReceivingState.DidNot;

        Singleton<ScheduleTimeManager>.Instance.RemoveScheduleTime(curScheduleTimeIndex);
        // A reply within the first second closes the box before the fade-in starts.
        curScheduleTimeIndex = Singleton<ScheduleTimeManager>.Instance.AddDelayScheduleTime(1f, OpenWaitingBox);
    }

    public override void OnClose(Window _win)
    {
        base.OnClose(_win);
    }


    protected void TweenFinishEvent()
    {
        tweenAlpha.from = 0;
        tweenAlpha.to = 0;
    }

    protected void OpenWaitingBox(int id)
    {
        // Once a reply has set Have, nothing more is scheduled.
        if (rceivingState == ReceivingState.DidNot)
        {
            TweenUtil.PlayerTweenAlpha(tweenAlpha, 0f, 1f);

            Singleton<ScheduleTimeManager>.Instance.RemoveScheduleTime(curScheduleTimeIndex);
            curScheduleTimeIndex = Singleton<ScheduleTimeManager>.Instance.AddDelayScheduleTime(2f, TheTimeoutConnection);
        }

    }

    protected void TheTimeoutConnection(int id)
    {
        // Skips the timeout when a reply has already closed the window.
        if (myWindow.Ative)
        {
            TweenUtil.PlayerTweenAlpha(tweenAlpha, 1f, 0f);

            Singleton<ScheduleTimeManager>.Instance.RemoveScheduleTime(curScheduleTimeIndex);
            OnClose(myWindow);
            // Alpha is zeroed after closing, so the next open stays invisible until OpenWaitingBox
            // fades it in.
            uiPanel.alpha = 0;
        }
    }

    protected void ReturnMessages(NetworkPacket _packet)
    {
        client2center.s2c.p0100_dealResult.data dealResult = _packet.GetPacketData<client2center.s2c.p0100_dealResult.data>();
        promptData = GameData.globalData.windowData.tipBoxData;
        // The awaited id combines both parts. For example, mainId 3 and subId 5 give 3 * 256 + 5 =
        // 773, which must equal dealID.
        if (promptData.waitingBox.mainId * 256 + promptData.waitingBox.subId == dealResult.dealID)
        {
            rceivingState = ReceivingState.Have;
            OnClose(myWindow);
        }

    }

    /// <summary>
    /// 提示对话框数据改变
    /// </summary>
    /// <param name="_data"></param>
    public void PromptDataRefresh(GameData _data)
    {
        // If the data is not a TipBoxData, the field becomes null and the label keeps its old
        // text.
        promptData = _data as TipBoxData;
        if (promptData != null)
        {
            messageContent.text = promptData.waitingBox.content;
        }
    }
}
