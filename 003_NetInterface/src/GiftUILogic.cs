/*
 * Drives the login-reward window: on init it binds the claim and close buttons, subscribes
 * RefreshLoginRewardData to the shared loginRewardData, registers a handler for protocol (22, 2)
 * and sends p1601 to ask for the current reward state. Each server reply copies level, achieved
 * flag and remaining seconds into loginRewardData.CurLoginRewardInfo, calls Refresh on it and
 * restarts a per-second countdown. The countdown decrements LeftSec, redraws the timer text,
 * raises onLoginRewardCountDownEvent and calls Refresh again when the count hits zero. The claim
 * button sends p1603 with the current level.
 */
using UnityEngine;


// 礼包
public class GiftUILogic : UILogic
{
    /// <summary>
    /// Id returned by ScheduleTimeManager for the running countdown, kept so the next server reply
    /// can cancel it before scheduling a new one.
    /// </summary>
    protected int countDownTime;
    /// <summary>
    /// Captured when the instance is created, so it is the same object that OnInitEvent subscribes
    /// to and that the reply handler writes into, as long as the global is not replaced afterwards.
    /// </summary>
    public LoginRewardData loginRewardData = GameData.globalData.windowData.loginRewardData;
    public LoginRewardUIControl loginRewardUIControl = new LoginRewardUIControl();

    public override void OnInitEvent(Window _win)
    {
        _win.GroupID = 1;
        base.OnInitEvent(_win);
        loginRewardUIControl.FindUIControl(_win);

        UIEventListener.Get(loginRewardUIControl.enter.gameObject).onClick = OnEnterRewardClick;
        UIEventListener.Get(loginRewardUIControl.close.gameObject).onClick = OnCloseWindowClick;

        GameData.globalData.windowData.loginRewardData.AddDelegate(RefreshLoginRewardData);

        // Replies are routed here by module and id; the request is sent right after registration
        // so the first reply already has a handler.
        NetworkProtocol.RegisterHandler(22, 2, ReceiveLoginReward);
        RequestLoginRewardInfo();
    }
    public override void OnOpen(Window _win)
    {
        base.OnOpen(_win);
        TweenUtil.PlayerTweenScale(loginRewardUIControl.parent.GetComponent<TweenScale>());
    }
    public void RefreshLoginRewardData(GameData _data)
    {
        // Claiming is allowed only when the wait is over and the reward is not yet taken. Example:
        // LeftSec 0 and IsAchieved false enables the button and shows its text. LeftSec 30, or
        // IsAchieved true, disables it and shows the countdown label instead.
        bool IsEnetr = loginRewardData.CurLoginRewardInfo.LeftSec <= 0 && !loginRewardData.CurLoginRewardInfo.IsAchieved;
        loginRewardUIControl.enter.isEnabled = IsEnetr;
        loginRewardUIControl.enterText.gameObject.SetActive(IsEnetr);
        loginRewardUIControl.countdownText.gameObject.SetActive(!IsEnetr);

        item_loginreward cur_rewardInfo = TableManager.GetLoginrewardConfig(loginRewardData.CurLoginRewardInfo.level);
        if (cur_rewardInfo != null)
        {
            // Rewards is a semicolon list of reward-table ids. With "101;205" the first two slots
            // are filled and every further slot has its background hidden. A non-numeric entry
            // makes Convert.ToInt32 throw.
            string[] rewards = cur_rewardInfo.Rewards.Split(';');
            int index = 0;
            foreach (RewardUIControl _RewardUIControl in loginRewardUIControl.rewardUIControlList)
            {
                _RewardUIControl.backGround.gameObject.SetActive(index < rewards.Length);
                if (index < rewards.Length)
                {
                    int rewardID = System.Convert.ToInt32(rewards[index]);
                    item_reward sigReward = TableManager.GetRewardTableConfig(rewardID);
                    if (sigReward != null)
                    {
                        // The table stores the reward type as text. It is parsed
                        // case-insensitively and throws if the text names no RewardType member.
                        RewardType type = (RewardType)(int)System.Enum.Parse(typeof(RewardType), sigReward.Type, true);
                        _RewardUIControl.num.text = UIUtil.CountToString(sigReward.Num);
                        _RewardUIControl.icon.spriteName = UIUtil.GetRewardIconName(sigReward.RewardID);
                        // Only item rewards show a quality frame and use the BackStorage
                        // background. Other reward types use GoodsBox.
                        _RewardUIControl.quality.gameObject.SetActive(type == RewardType.Item);
                        if (type == RewardType.Item)
                        {
                            _RewardUIControl.quality.spriteName = UIUtil.GetRewardQuality(sigReward.ItemID);
                            _RewardUIControl.backGround.spriteName = "BackStorage";
                        }
                        else
                        {
                            _RewardUIControl.backGround.spriteName = "GoodsBox";
                        }
                    }
                }
                index++;
            }
        }
    }

    public override void OnClose(Window _win)
    {
        base.OnClose(_win);
    }
    protected void OnEnterRewardClick(GameObject _obj)
    {
        RequestLoginReward(loginRewardData.CurLoginRewardInfo.level);
    }
    protected void OnCloseWindowClick(GameObject _obj)
    {
        // Goes through the same OnClose override the window framework calls, so base close
        // handling still runs.
        OnClose(myWindow);
    }
    public override void OnActiveEvent(Window _win)
    {
        base.OnActiveEvent(_win);
        // Each time the window becomes active the state is requested again, so the countdown
        // restarts from the server's value.
        if (_win.Ative)
        {
            RequestLoginRewardInfo();
        }
    }
    public void RequestLoginRewardInfo()
    {
        NetInterface.client2game.p1601_askLoginReward.Request();
    }
    public void RequestLoginReward(int level)
    {
        NetInterface.client2game.p1603_achieveLoginReward.Request(level);
    }
    public void ReceiveLoginReward(NetworkPacket _packet)
    {
        client2game.s2c.p1602_loginRewardInfo.data packetData = _packet.GetPacketData<client2game.s2c.p1602_loginRewardInfo.data>();
        loginRewardData.CurLoginRewardInfo.level = packetData.level;
        // The packet sends achieved as an integer: 0 means not taken, and any other value means
        // taken.
        loginRewardData.CurLoginRewardInfo.IsAchieved = packetData.achieved == 0 ? false : true;
        loginRewardData.CurLoginRewardInfo.LeftSec = packetData.leftSec;

        loginRewardData.Refresh();

        // The tomorrow-rewards hint appears only after today's reward has been claimed.
        loginRewardUIControl.tomorrowAwards.gameObject.SetActive(loginRewardData.CurLoginRewardInfo.IsAchieved);
        // Cancelling first keeps only one countdown running even when replies arrive repeatedly.
        // Before the first reply countDownTime is still its default 0.
        Singleton<ScheduleTimeManager>.Instance.RemoveScheduleTime(countDownTime);
        // Schedules CareerChangeCountdown with a 1-second value and the freshly received remaining
        // seconds, and stores the returned id in countDownTime.
        countDownTime = Singleton<ScheduleTimeManager>.Instance.AddScheduleTime(1f, loginRewardData.CurLoginRewardInfo.LeftSec, CareerChangeCountdown);
    }
    public void CareerChangeCountdown(int id)
    {
        // Each tick lowers LeftSec by one before formatting, so a reply with LeftSec 3 shows 2, 1,
        // 0 on successive ticks.
        loginRewardData.CurLoginRewardInfo.LeftSec--;
        loginRewardUIControl.countdownText.text = TimeUtil.SecondsToTime_Twe(loginRewardData.CurLoginRewardInfo.LeftSec);
        if(loginRewardData.onLoginRewardCountDownEvent != null)
        {
            loginRewardData.onLoginRewardCountDownEvent.Invoke(loginRewardData.CurLoginRewardInfo.LeftSec);
        }
        // Refresh is called only at the tick where the value becomes exactly zero.
        if (loginRewardData.CurLoginRewardInfo.LeftSec == 0)
        {
            loginRewardData.Refresh();
        }
    }
}
