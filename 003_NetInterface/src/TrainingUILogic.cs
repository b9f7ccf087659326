/*
 * Drives the training window's network side on top of the widget logic it inherits. Init
 * subscribes both data-change delegates to a full window redraw, registers four tech packet
 * handlers (info, refresh, add, delete) and asks the server for the full list. Each receive
 * handler writes a Train into the shared train dictionary, starts a once-per-second countdown when
 * time remains, then calls Refresh on the train data. Countdown ticks reduce the remaining time
 * and redraw the progress masks. At zero a tick requests the end of the upgrade and raises
 * isOpenCountdown, so the next train-data refresh drops that timer.
 */
using System.Collections.Generic;
using ArpgGame.NetWork;
using client2game;
//训练场窗口与接口调用相关
public class TrainingUILogic : TrainingUIWindow
{
    /// <summary>
    /// Timer id seen by the latest Countdown tick. TrainRefreshUIControl removes this timer and its
    /// map entry once an end-of-upgrade request has been made.
    /// </summary>
    private int curTimeId = 0;
    //定时器ID
    private int timerID;

    public TrainingUILogic()
    {
    }

    /// <summary>
    /// Static so the static OnRquestEndUpdate can set it. The next train-data refresh reads it,
    /// clears it and removes the timer at curTimeId.
    /// </summary>
    private static bool isOpenCountdown = false; //防止用户关掉窗口,数据没同步上来,点击两次才有反映
    public override void OnInitEvent(Window _win)
    {
        base.OnInitEvent(_win);
        // A change to either the train data or the hero info triggers the same full window redraw.
        GameData.globalData.windowData.trainData.AddDelegate(TrainRefreshUIControl);
        GameData.globalData.playerData.heroInfoData.AddDelegate(HeroInfoRefreshUIControl);

        /** 注册处理技能列表请求的回复 **/
        NetworkProtocol.RegisterHandler((byte) ArpgGame.NetWork.PublicProto.PT_Tech, (byte) PtTech.PT_updatetechinf,
                                        OnReceiveTrainInfo);
        NetworkProtocol.RegisterHandler((byte) ArpgGame.NetWork.PublicProto.PT_Tech, (byte) PtTech.PT_techrefreshdata,
                                        OnReceiveTrainRefresh);
        NetworkProtocol.RegisterHandler((byte) ArpgGame.NetWork.PublicProto.PT_Tech, (byte) PtTech.PT_techadddata,
                                        OnReceiveTrainAdd);
        NetworkProtocol.RegisterHandler((byte) ArpgGame.NetWork.PublicProto.PT_Tech, (byte) PtTech.PT_techdeldata,
                                        OnReceiveTrainDel);

        // Asks for the full list at init; the reply lands in OnReceiveTrainInfo.
        OnRequestTrainInfo();
    }

    public override void OnOpen(Window _win)
    {
        base.OnOpen(_win);
    }

    public override void OnClose(Window _win)
    {
        base.OnClose(_win);
    }

    public override void OnActiveEvent(Window _win)
    {
        base.OnActiveEvent(_win);
        // Re-requests the list each time the window becomes active, so the view does not rely on
        // data gathered while it was hidden.
        if (_win.Ative) OnRequestTrainInfo();
    }

    public override void OnFiniEvent(Window _win)
    {
        base.OnFiniEvent(_win);
        // Forgets every timer-to-train mapping. Ticks from timers still running then return at the
        // ContainsKey guard in Countdown.
        timeCountdownDict.Clear();
    }


    public void TrainRefreshUIControl(GameData gameData)
    {
        RefreshTrainingUIControlWindow();
        // Runs only after an end-of-upgrade request. It stops the timer whose tick sent that
        // request, so it does not keep firing at zero.
        if (isOpenCountdown)
        {
            isOpenCountdown = false;
            timeCountdownDict.Remove(curTimeId);
            Singleton<ScheduleTimeManager>.Instance.RemoveScheduleTime(curTimeId);
        }
    }

    public void HeroInfoRefreshUIControl(GameData gameData)
    {
        RefreshTrainingUIControlWindow();
    }

    //打开倒计时
    public void OpenTheCountdown(Train train)
    {
        // Countdown looks the train up by typeID, so the train is stored here first if absent. An
        // existing entry is left in place.
        if (!GameData.globalData.windowData.trainData.trainDict.ContainsKey(train.typeID)) GameData.globalData.windowData.trainData.trainDict[train.typeID] = train;
        //先移除之前所有的定时器
        Singleton<ScheduleTimeManager>.Instance.RemoveScheduleTime(timerID);
        //在创建一个定时器
        timerID = Singleton<ScheduleTimeManager>.Instance.AddScheduleTime(1.0f, train.surplusTime+1,
                                                      new ScheduleTimeManager.ScheduleDelegate(Countdown));
        // Links the new timer to the train's typeID. This link is how Countdown finds which train
        // a tick belongs to.
        timeCountdownDict[timerID] = train.typeID;
    }


    /// <summary>
    /// 训练升级倒计时处理
    /// </summary>
    public void Countdown(int id)
    {
        // Ticks from timers with no mapping, after removal or a clear, do nothing.
        if (!timeCountdownDict.ContainsKey(id)) return;
        curTimeId = id;
        var trainId = timeCountdownDict[id];
        Train nowData; //获取当前的训练数据
        if (!GameData.globalData.windowData.trainData.trainDict.TryGetValue(trainId, out nowData)) return;
        // Post-decrement returns the value from before the subtraction. With surplusTime 3,
        // successive ticks read 3, 2, 1, 0. Only a reading of 0 or less takes the branch that
        // requests the end of the upgrade.
        int curTime = nowData.surplusTime--; //取当前的剩余升级时间，之后减1
        var isRefurbishInfo = false; //是否要刷新信息界面
        if (GameData.globalData.windowData.trainData.curTrain!=null)
        {
            isRefurbishInfo = GameData.globalData.windowData.trainData.curTrain.typeID == trainId;
                //是否有当前选中的训练
        }
        // Masks are only redrawn once the train controls exist.
        if (trainUIWindowControl != null && trainUIControlDict.Count > 0)
        {
            if (curTime > 0)
            {
                // The info panel mask only follows the train that is currently selected.
                if (isRefurbishInfo)
                    trainUIWindowControl.info.RefreshCountDownMask(curTime);
                //不为0则计算比例
                var curTime1 = (float) curTime;
                var nowTime = GameData.globalData.windowData.trainData.trainDict[trainId].updateTime;
                // The zero check keeps the ratio from dividing by zero. Example: 30 seconds left
                // of a 120-second upgrade gives 0.25 for the control's mask.
                if (nowTime != 0)
                {
                    var surplusSeconds = curTime1/nowTime;
                    trainUIControlDict[trainId].RefreshCountDownMask(surplusSeconds,curTime);
                }
            }
            else
            {
                // Requests a normal finish, with isSpeedUp 0.
                OnRquestEndUpdate(trainId, 0);
                isOpenCountdown = true;
            }
        }
    }

    #region 请求与NET相关的方法

    /** 请求训练信息 **/
    static public void OnRequestTrainInfo()
    {
        NetInterface.client2game.p1101_askTechInfo.Request();
    }

    /// <summary>
    /// 开始升级训练
    /// </summary>
    /// <param name="typeID"> 被升级的训练出场类型id</param>
    static public void OnRquestStartUpdate(int typeID)
    {
        NetInterface.client2game.p1103_startUpdate.Request(typeID);
    }

    /// <summary>
    /// 结束升级
    /// </summary>
    /// <param name="typeID">被停止的训练出场类型id</param>
    /// <param name="isSpeedUp">1:加速完成升级 0：正常升级完成</param>
    static public void OnRquestEndUpdate(int typeID, int isSpeedUp)
    {
        // Raised before the request, so the refresh that follows the server's reply removes the
        // running timer.
        isOpenCountdown = true;
        NetInterface.client2game.p1104_endUpdate.Request(typeID, isSpeedUp);
    }

    #endregion

    #region 接受网络的方法

    /// <summary>
    /// 收到训练信息
    /// </summary>
    public void OnReceiveTrainInfo(NetworkPacket packet)
    {
        var mType2Data = packet.GetPacketData<client2game.s2c.p1102_techInfo.data>();
        //遍历训练数据
        for (var i = 0; i < mType2Data.techInfo.Count; i++)
        {
            Train train = null;
            var typeid = 0;
            // The table row is typeID plus level, and level 0 maps to typeID + 1. Example: typeID
            // 100 at lv 3 gives 103; at lv 0 it gives 101.
            if (mType2Data.techInfo[i].lv == 0) typeid = mType2Data.techInfo[i].typeID + 1;
            else
                typeid = mType2Data.techInfo[i].typeID + mType2Data.techInfo[i].lv;
            //先判断是否已有字典数据 有则取出数据
            if (trainData.trainDict.ContainsKey(mType2Data.techInfo[i].typeID))
            {
                train = GameData.globalData.windowData.trainData.trainDict[mType2Data.techInfo[i].typeID];
            }
            else
            {
                //没有则
                train = new Train();
            }
            //给训练数据结构赋值
            train.tableID = typeid;
            train.lv = mType2Data.techInfo[i].lv;
            train.typeID = mType2Data.techInfo[i].typeID;
            // The server's updateTime is kept as the remaining seconds; a positive value means an
            // upgrade is running.
            train.surplusTime = mType2Data.techInfo[i].updateTime;
            if (train.surplusTime > 0)
            {
                train.isUpdate = true;
                OpenTheCountdown(train);
            }
            else
            {
                train.isUpdate = false;
            }
            // Called after tableID is set. Its return value is what gets stored under typeID.
            train = TrainingUtility.GetTrainTableData(train);
            GameData.globalData.windowData.trainData.trainDict[train.typeID] = train;
        }
        // Refresh runs once after the whole list is applied, not once per entry.
        GameData.globalData.windowData.trainData.Refresh();
    }

    /// <summary>
    /// 升级完成或加速升级后，服务器的推送数据
    /// </summary>
    public void OnReceiveTrainRefresh(NetworkPacket packet)
    {
        var packetData = packet.GetPacketData<client2game.s2c.p1105_techRefresh.data>();
        Train train = null;
        int typeid = 0;
        // Same table-row rule as OnReceiveTrainInfo: level 0 maps to typeID + 1, otherwise typeID
        // + lv.
        if (packetData.tech.lv == 0)
            typeid = packetData.tech.typeID + 1; //这里存储下升级过程中的下个等级的训练室所在平台图标数据
        else
            typeid = packetData.tech.typeID + packetData.tech.lv;
        //判断是否已有此训练数据
        if (!GameData.globalData.windowData.trainData.trainDict.ContainsKey(packetData.tech.typeID))
        {
            train = new Train();
        }
        else
        {
            train = GameData.globalData.windowData.trainData.trainDict[packetData.tech.typeID];
        }
        train.typeID = packetData.tech.typeID;
        train.tableID = typeid;
        train.lv = packetData.tech.lv;
        train.surplusTime = packetData.tech.updateTime;
        if (train.surplusTime > 0)
        {
            train.isUpdate = true;
            OpenTheCountdown(train);
        }
        else //反之则播放特效
        {
            train.isUpdate = false;
            // No time left means the upgrade has finished, so an effect plays on the train's
            // control. The control must already be registered in trainUIControlDict under this
            // typeID.
            Ngui2DEffect.Play2DEffect(TrainingUIWindow.trainUIControlDict[train.typeID].parent, "Upgrade", 8, 1000, false);
            Singleton<SoundManager>.Instance.PlaySound("Data/Sound/UI/SkillsUpgrad");
        }
        train = TrainingUtility.GetTrainTableData(train);
        GameData.globalData.windowData.trainData.trainDict[train.typeID] = train;
        GameData.globalData.windowData.trainData.Refresh();
    }

    /// <summary>
    /// 新添加技术
    /// </summary>
    public void OnReceiveTrainAdd(NetworkPacket packet)
    {
        var packetData = packet.GetPacketData<client2game.s2c.p1106_techAdd.data>();
        Train train = null;
        var tableID = 0;
        if (packetData.tech.lv == 0)
            tableID = packetData.tech.typeID + 1; //这里存储下升级过程中的下个等级的训练室所在平台图标数据
        else
            tableID = packetData.tech.typeID + packetData.tech.lv;
        //判断是否已有此训练数据
        if (!GameData.globalData.windowData.trainData.trainDict.ContainsKey(packetData.tech.typeID))
        {
            train = new Train();
        }
        else
        {
            train = GameData.globalData.windowData.trainData.trainDict[packetData.tech.typeID];
        }
        train.tableID = tableID;
        train.typeID = packetData.tech.typeID;
        train.lv = packetData.tech.lv;
        train.surplusTime = packetData.tech.updateTime;
        train.isUpdate = false;
        // A newly added tech starts a countdown only if the server reports time remaining.
        if (train.surplusTime > 0)
        {
            train.isUpdate = true;
            OpenTheCountdown(train);
        }
        else
        {
            train.isUpdate = false;
        }
        train = TrainingUtility.GetTrainTableData(train);
        GameData.globalData.windowData.trainData.trainDict[train.typeID] = train;
        GameData.globalData.windowData.trainData.Refresh();
    }

    /// <summary>
    /// 移除技术
    /// </summary>
    public void OnReceiveTrainDel(NetworkPacket packet)
    {
        var packetData = packet.GetPacketData<client2game.s2c.p1107_techDel.data>();
        // Only the data entry is removed. Refresh runs whether or not the typeID was present.
        if (GameData.globalData.windowData.trainData.trainDict.ContainsKey(packetData.typeID))
        {
            GameData.globalData.windowData.trainData.trainDict.Remove(packetData.typeID);
        }
        GameData.globalData.windowData.trainData.Refresh();
    }

    #endregion
}
