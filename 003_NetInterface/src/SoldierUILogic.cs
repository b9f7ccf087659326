/*
 * Runs the soldier window's server traffic on top of SoldierUIWindow. It wires refresh delegates,
 * two drag routes and seven module-3 reply handlers, and requests the soldier list on init and
 * whenever the window becomes active. Static helpers send embattle, recruit, promotion, speed-up,
 * career change and init requests without touching local data. Reply handlers update soldierDict
 * in the shared SoliderGameData and close the matching sub window or show a message. They then
 * call Refresh, which reruns OnRefreshSoldierData to redraw the main window and the main menu tip.
 */
using System.Collections.Generic;
using UnityEngine;
using client2game;
using client2game.s2c;
using client2game.c2s;
using p0302_soldiers = client2game.s2c.p0302_soldiers;
using p0303_soldier = client2game.s2c.p0303_soldier;
using p0306_soldierActive = client2game.s2c.p0306_soldierActive;
using p0308_soldierEmbattle = client2game.s2c.p0308_soldierEmbattle;
using p030A_soldierUpdate = client2game.s2c.p030A_soldierUpdate;
using p030C_soldierDoUpdate = client2game.s2c.p030C_soldierDoUpdate;
using p030E_soldierInit = client2game.s2c.p030E_soldierInit;

public class SoldierUILogic : SoldierUIWindow
{
    #region attribute
    /// <summary>
    /// Read through the global object on each access, not cached.
    /// </summary>
    public SoliderGameData mySoliderGameData { get { return GameData.globalData.playerData.soliderGameData; } }
    #endregion

    #region UIWindow接口
    public override void OnInitEvent(Window _win)
    {
        base.OnInitEvent(_win);
        mySoliderGameData.AddDelegate(new GameData.RefreshDelegate(this.OnRefreshSoldierData));
        // OnRefreshHeroInfoData runs on hero data refreshes and redraws only the sub windows that
        // are open.
        GameData.globalData.playerData.heroInfoData.AddDelegate(new GameData.RefreshDelegate(this.OnRefreshHeroInfoData));

        // A standby soldier dropped on a slot is sent to that slot if it is a lineup slot; a drop
        // from one lineup slot onto another moves the soldier to the target slot.
        Singleton<DragManager>.Instance.RegisterBidirectionalHandler(DragItemType.StandBySolider, DragItemType.ToBattleSolider, new DragControl.DragDropDelegate(this.OnDragStandbySoldierAndToBattleSoldierTheSwap));
        Singleton<DragManager>.Instance.RegisterBidirectionalHandler(DragItemType.ToBattleSolider, DragItemType.ToBattleSolider, new DragControl.DragDropDelegate(this.OnDragToBattleSoldierAndToBattleSoldierTheSwap));

        NetworkProtocol.RegisterHandler(3, 14, new MessageDispatchManager.MessageHandler(this.OnReceiveInitSoldier));
        NetworkProtocol.RegisterHandler(3, 2, new MessageDispatchManager.MessageHandler(this.OnReceiveAllSoldier));
        NetworkProtocol.RegisterHandler(3, 3, new MessageDispatchManager.MessageHandler(this.OnReceiveSoldier));
        NetworkProtocol.RegisterHandler(3, 6, new MessageDispatchManager.MessageHandler(this.OnReceiveSoldierActive));
        NetworkProtocol.RegisterHandler(3, 8, new MessageDispatchManager.MessageHandler(this.OnReceiveSoldierEmbattle));
        NetworkProtocol.RegisterHandler(3, 10, new MessageDispatchManager.MessageHandler(this.OnReceiveSoldierUpdate));
        NetworkProtocol.RegisterHandler(3, 12, new MessageDispatchManager.MessageHandler(this.OnReceiveSoldierSpeedUp));
        // The first list request goes out only after all reply handlers are registered.
        NetInterface.client2game.p0301_askSoldier.Request();
    }
    public override void OnOpen(Window _win)
    {
        base.OnOpen(_win);
        if (GameData.globalData.windowData.mainGameData.functionTipEvent != null)
        {
            GameData.globalData.windowData.mainGameData.functionTipEvent(MainFunctionType.Solider, false);
        }

    }
    public override void OnClose(Window _win)
    {
        base.OnClose(_win);
    }
    public override void OnActiveEvent(Window _win)
    {
        base.OnActiveEvent(_win);
        // The full list is requested again each time the window becomes active.
        if (_win.Ative)
        {
            NetInterface.client2game.p0301_askSoldier.Request();
        }
    }
    #endregion

    #region 数据刷新


    public void OnRefreshHeroInfoData(GameData data)
    {
        SoliderGameData soldierData = data as SoliderGameData;
        // Everything here, the main window redraw included, is skipped while subSoldierUIWindow is
        // null.
        if (subSoldierUIWindow != null)
        {
            if (subSoldierUIWindow.soldierDetails.IsOpening())
            {
                subSoldierUIWindow.RefreshSubSoldier_Details_UIWindowControl();
            }

            if (subSoldierUIWindow.soldiersRecruiting.IsOpening())
            {
                subSoldierUIWindow.RefreshSubSoldier_Recruiting_UIWindowControl();
            }

            if (subSoldierUIWindow.soldierSpeedUp.IsOpening())
            {
                subSoldierUIWindow.RefreshSubSoldier_SpeedUp_UIWindowControl();
            }

            if (subSoldierUIWindow.soldiersReset.IsOpening())
            {
                subSoldierUIWindow.RefreshSubSoldier_Reset_UIWindowControl();
            }

            if (subSoldierUIWindow.soldiersCareerChange.IsOpening())
            {
                subSoldierUIWindow.RefreshSubSoldier_CareerChange_UIWindowControl();
            }
            if (subSoldierUIWindow.soldiesChange.IsOpening())
            {
                subSoldierUIWindow.RefreshSubSoldier_Change_UIWindowControl();
            }
            RefreshSoldierMainWindow();
        }
    }
    //数据刷新
    public void OnRefreshSoldierData(GameData data)
    {
        RefreshSoldierMainWindow();
        // The tip is recalculated only while the window is not active; OnOpen clears it when the
        // window opens.
        if (!myWindow.Ative)
        {
            bool ISRed = false;
            foreach (var tmpSoldierInfo in GameData.globalData.playerData.soliderGameData.soldierDict.Values)
            {
                // The tip turns red as soon as any soldier is not active.
                if (!tmpSoldierInfo.isActive)
                {
                    ISRed = true;
                    break;
                }
            }
            MainGameData.FunctionTipEvnet functionTipEvent = GameData.globalData.windowData.mainGameData.functionTipEvent;
            if (functionTipEvent != null)
            {
                functionTipEvent(MainFunctionType.Solider, ISRed);
            }
        }

    }
    #endregion

    #region 拖拽事件


    protected void OnDragToBattleSoldierAndToBattleSoldierTheSwap(DragControl src, DragControl dst)
    {
        // The server gets the soldier id and the target slot; local positions change only when
        // OnReceiveSoldierEmbattle runs.
        OnRequestSoldierEmbattle(src.userId, dst.posId);
    }
    //下阵
    public override void OnDragToStandbySoldier(DragControl src)
    {
        // Slot 0 takes the soldier off the lineup, the same 0 that OnReceiveSoldierEmbattle gives
        // every soldier it does not list.
        OnRequestSoldierEmbattle(src.userId, 0);
    }
    protected void OnDragStandbySoldierAndToBattleSoldierTheSwap(DragControl src, DragControl dst)
    {
        // Drops on slots that IsToBattle rejects send nothing.
        if (SoldiersUtility.IsToBattle(dst.posId))
        {
            OnRequestSoldierEmbattle(src.userId, dst.posId);
        }
    }
    #endregion

    #region 网络数据交互
    //初始化士兵信息
    public static void OnRequestInitSoldier(int sid)
    {
        NetInterface.client2game.p030D_soldierInit.Request(sid);
    }

    //请求士兵上阵
    public static void OnRequestSoldierEmbattle(int sid, int pos)
    {
        NetInterface.client2game.p0307_soldierEmbattle.Request(sid, pos);
        // The sound plays on every request, including removals sent with slot 0.
        Singleton<SoundManager>.Instance.PlaySound(15000);
    }
    //雇佣士兵
    public static void OnRequestRecruiting(int sid)
    {
        NetInterface.client2game.p0305_soldierActive.Request(sid);
    }
    //晋升
    public static void OnRequestSoldierUpdate(int sid, int nextID)
    {
        NetInterface.client2game.p0309_soldierUpdate.Request(sid, nextID);
    }

    public static void OnRequestSoldierSpeedUp(int sid, int speedUp)
    {
        NetInterface.client2game.p030B_soldierDoUpdate.Request(sid, speedUp);
    }
    //转职
    public static void OnChangeCareer(int sid, int newID)
    {
        NetInterface.client2game.p0311_soldierChgJob.Request(sid, newID);
    }
    #endregion

    #region 网络消息处理
    //收到初始化消息 
    public void OnReceiveInitSoldier(NetworkPacket packet)
    {
        p030E_soldierInit.data packetData = packet.GetPacketData<client2game.s2c.p030E_soldierInit.data>();
        // Only a known soldier is reset, to level 1 with zero experience for both current and last
        // values; Refresh runs in either case.
        if (mySoliderGameData.soldierDict.ContainsKey(packetData.sid))
        {
            SoldierInfo _info = mySoliderGameData.soldierDict[packetData.sid];
            _info.sid = packetData.sid;
            _info.curID = packetData.curSoldierID;
            _info.LastExp = 0;
            _info.exp = 0;
            _info.LastLv = 1;
            _info.lv = 1;
            mySoliderGameData.soldierDict[packetData.sid] = _info;
        }
        mySoliderGameData.Refresh();
    }
    //收到所有士兵信息
    public void OnReceiveAllSoldier(NetworkPacket packet)
    {
        p0302_soldiers.data packetData = packet.GetPacketData<client2game.s2c.p0302_soldiers.data>();
        // Cleared before the loop and set again if any listed soldier has isActive 0.
        GameData.globalData.playerData.soliderGameData.isHaveRecruitSoldier = false;
        // This merges rather than replaces: soldiers absent from the packet stay in the dict
        // unchanged.
        for (int i = 0; i < packetData.soldiers.Count; ++i)
        {
            SoldierInfo _info = null;
            if (mySoliderGameData.soldierDict.ContainsKey(packetData.soldiers[i].sid))
            {
                _info = mySoliderGameData.soldierDict[packetData.soldiers[i].sid];
            }
            else
            {
                // A soldier seen for the first time is built by GetSoldierTableInfo from its
                // packet entry.
                _info = SoldiersUtility.GetSoldierTableInfo(packetData.soldiers[i]);
            }
            _info.sid = packetData.soldiers[i].sid;
            _info.initID = packetData.soldiers[i].initID;
            _info.curID = packetData.soldiers[i].curID;
            // Previous values move into LastExp and LastLv before being overwritten, e.g. stored
            // exp 40 and packet exp 70 give LastExp 40 and exp 70.
            _info.LastExp = _info.exp;
            _info.exp = packetData.soldiers[i].exp;
            _info.LastLv = _info.lv;
            _info.lv = packetData.soldiers[i].lv;
            _info.leftSec = packetData.soldiers[i].leftSec;
            _info.updateID = packetData.soldiers[i].nextID;
            // Only 1 counts as active; every other value gives false.
            _info.isActive = packetData.soldiers[i].isActive == 1 ? true : false;
            if (packetData.soldiers[i].isActive == 0) GameData.globalData.playerData.soliderGameData.isHaveRecruitSoldier = true;
            _info.pos = packetData.soldiers[i].pos;
            mySoliderGameData.soldierDict[_info.sid] = _info;
        }
        mySoliderGameData.Refresh();
    }

    //收到单个士兵信息
    public void OnReceiveSoldier(NetworkPacket packet)
    {
        p0303_soldier.data packetData = packet.GetPacketData<client2game.s2c.p0303_soldier.data>();
        float _exp = 0;
        int _lv = 0;
        // The old exp and level become the Last values, and a new soldier gets 0 for both. The old
        // entry is removed and a fresh object built by GetSoldierTableInfo, so fields not set
        // below come from that object, not the old entry.
        if (mySoliderGameData.soldierDict.ContainsKey(packetData.soldier.sid))
        {
            _exp = mySoliderGameData.soldierDict[packetData.soldier.sid].exp;
            _lv = mySoliderGameData.soldierDict[packetData.soldier.sid].lv;
            mySoliderGameData.soldierDict.Remove(packetData.soldier.sid);
        }
        SoldierInfo _info = SoldiersUtility.GetSoldierTableInfo(packetData.soldier);
        _info.sid = packetData.soldier.sid;
        _info.initID = packetData.soldier.initID;
        _info.curID = packetData.soldier.curID;
        _info.LastExp = _exp;
        _info.exp = packetData.soldier.exp;
        _info.LastLv = _lv;
        _info.lv = packetData.soldier.lv;
        _info.leftSec = packetData.soldier.leftSec;
        _info.updateID = packetData.soldier.nextID;
        _info.isActive = packetData.soldier.isActive == 1 ? true : false;
        // Unlike the full list, this flag is set from this one soldier alone, overwriting any
        // earlier value.
        GameData.globalData.playerData.soliderGameData.isHaveRecruitSoldier = packetData.soldier.isActive == 0 ? true : false;
        _info.pos = packetData.soldier.pos;

        // subSoldierUIWindow must be set here, as it is used without a null check. While the reset
        // sub window is open, the reply closes it, shows message 204 and, only if a soldier is
        // selected, makes the new object the selected one.
        if (subSoldierUIWindow.soldiersReset.IsOpening())
        {
            subSoldierUIWindow.CloseWindow(SubSoldierWindowType.Reset);
            MessageUtility.ModifyMessage(204, null);
            if (mySoliderGameData.curSoldierInfo != null)
            {
                mySoliderGameData.curSoldierInfo = _info;
            }
        }
        if (subSoldierUIWindow.soldiesChange.IsOpening())
        {
            // The pending career change id goes back to -1 before message 205 and the closing of
            // the change window.
            GameData.globalData.playerData.soliderGameData.curCareersChangeID = -1;
            MessageUtility.ModifyMessage(205, null);
            subSoldierUIWindow.CloseWindow(SubSoldierWindowType.Change);
        }

        // Stored only after the sub window checks, so the dict lacks this soldier while they run.
        mySoliderGameData.soldierDict[_info.sid] = _info;
        mySoliderGameData.Refresh();
    }
    //收到士兵雇佣信息
    public void OnReceiveSoldierActive(NetworkPacket packet)
    {
        p0306_soldierActive.data packetData = packet.GetPacketData<client2game.s2c.p0306_soldierActive.data>();
        // An unknown sid changes nothing: no window closes and Refresh is skipped.
        if (mySoliderGameData.soldierDict.ContainsKey(packetData.sid))
        {
            mySoliderGameData.soldierDict[packetData.sid].isActive = packetData.isActive == 1 ? true : false;
            subSoldierUIWindow.CloseWindow(SubSoldierWindowType.Recruiting);
            MessageUtility.ModifyMessage(206, null);
            mySoliderGameData.Refresh();
        }

    }
    //收到上阵信息
    public void OnReceiveSoldierEmbattle(NetworkPacket packet)
    {
        p0308_soldierEmbattle.data packetData = packet.GetPacketData<client2game.s2c.p0308_soldierEmbattle.data>();
        // Every soldier first goes back to slot 0, so the packet alone defines the lineup.
        foreach (var item in mySoliderGameData.soldierDict.Values)
        {
            item.pos = 0;
        }
        for (int i = 0; i < packetData.sids.Count; ++i)
        {
            if (mySoliderGameData.soldierDict.ContainsKey(packetData.sids[i]))
            {
                SoldierInfo _info = mySoliderGameData.soldierDict[packetData.sids[i]];
                // Slots are 1-based list positions, e.g. sids [7, 3] put soldier 7 in slot 1 and
                // soldier 3 in slot 2; an unknown sid is skipped but still uses up its slot
                // number.
                _info.pos = i + 1;
                mySoliderGameData.soldierDict[packetData.sids[i]] = _info;
            }
        }
        mySoliderGameData.Refresh();
    }
    //收到晋升消息
    public void OnReceiveSoldierUpdate(NetworkPacket packet)
    {
        p030A_soldierUpdate.data packetData = packet.GetPacketData<client2game.s2c.p030A_soldierUpdate.data>();
        if (mySoliderGameData.soldierDict.ContainsKey(packetData.sid))
        {
            // The dict entry is changed in place; no new object is stored, and an unknown sid
            // skips Refresh.
            SoldierInfo _info = mySoliderGameData.soldierDict[packetData.sid];
            _info.leftSec = packetData.leftSec;
            _info.updateID = packetData.nextID;
            subSoldierUIWindow.CloseWindow(SubSoldierWindowType.CareerChange);
            mySoliderGameData.Refresh();
        }

    }
    //收到快速晋升通知
    public void OnReceiveSoldierSpeedUp(NetworkPacket packet)
    {
        p030C_soldierDoUpdate.data packetData = packet.GetPacketData<client2game.s2c.p030C_soldierDoUpdate.data>();
        if (mySoliderGameData.soldierDict.ContainsKey(packetData.sid))
        {
            // Clearing leftSec and updateID ends the pending countdown; the entry is then passed
            // through SetSoldierTableInfo and the returned object stored back under the same sid.
            mySoliderGameData.soldierDict[packetData.sid].curID = packetData.curSoldierID;
            mySoliderGameData.soldierDict[packetData.sid].leftSec = 0;
            mySoliderGameData.soldierDict[packetData.sid].updateID = 0;
            mySoliderGameData.soldierDict[packetData.sid] = SoldiersUtility.SetSoldierTableInfo(mySoliderGameData.soldierDict[packetData.sid]);
            // The countdown update for this sid runs after the dict already holds the new values.
            SetStandbySoldierCareerChangeCountdown(packetData.sid);
            subSoldierUIWindow.CloseWindow(SubSoldierWindowType.SpeedUp);
            MessageUtility.ModifyMessage(208, null);
            mySoliderGameData.Refresh();
        }
    }
    #endregion
}
