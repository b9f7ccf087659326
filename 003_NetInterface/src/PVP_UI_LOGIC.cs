/*
 * Runs the arena PvP window: PvpUIWindow builds the panels, binds the buttons, and draws rank
 * rewards, military rank rewards, refresh cost and the list of challengers from the shared pvp
 * data. PvpUILogic adds the network side on top of it. It sends the arena requests, registers one
 * handler per arena reply, and writes each reply into PvpDataInfo before redrawing the panel it
 * affects. Challenger data comes in two stages: a target-list reply fills the dictionaries keyed
 * by cid and asks for each target's details, and each detail reply fills that entry and rebuilds
 * the challenger slots. Countdowns run through ScheduleTimeManager, and the indexes of the last
 * schedule are kept so a redraw replaces its countdown instead of stacking a second one.
 */
using System;
using System.Collections.Generic;

using Debug = UnityEngine.Debug;
using UnityEngine;

using client2game;
using client2game.s2c;
using p1402_arenaRankInfo = client2game.s2c.p1402_arenaRankInfo;
using p1404_arenaSelectedTarget = client2game.s2c.p1404_arenaSelectedTarget;
using p1406_arenaBeatbackTarget = client2game.s2c.p1406_arenaBeatbackTarget;
using p1416_playerInfo = client2game.s2c.p1416_playerInfo;
using p1421_arenaReward_Rank = client2game.s2c.p1421_arenaReward_Rank;
using p1422_arenaReward_Integral = client2game.s2c.p1422_arenaReward_Integral;
using p1433_arenaSort = client2game.s2c.p1433_arenaSort;
using p1434_notFindFightReport = client2game.s2c.p1434_notFindFightReport;
using proto;


/// <summary>
/// Network layer of the PvP window. Outgoing requests are mostly static so the base class's click
/// handlers can call them, and incoming handlers update PvpDataInfo and then call the base redraw
/// methods.
/// </summary>
public class PvpUILogic : PvpUIWindow
{
    #region overrides
    /// <summary>
    /// Attaches the data-change delegates and the arena reply handlers, then lets the base build
    /// the controls and bind the buttons. The handlers only touch controls once a packet arrives,
    /// after the base call has finished.
    /// </summary>
    public override void OnInitEvent(Window _win)
    {
        // RefreshPvpData redraws the whole panel whenever the pvp data changes.
        PvpDataInfo.AddDelegate(RefreshPvpData);
        // A change in the daily refresh count changes the gem cost of a paid refresh.
        DailyRefreshDataInfo.AddDelegate(RefreshDailyData);

        // The main game data delegate may ask for the full arena info (see RefreshMainGameData).
        GameData.globalData.windowData.mainGameData.AddDelegate(RefreshMainGameData);

        #region NetPack
        // 1402
        NetworkProtocol.RegisterHandler((int)em_PvpType.Arena, (int)em_ArenaAskActionType.ArenaAction_AskInfo, OnReceiveArenaRankInfo);
        // 1404
        NetworkProtocol.RegisterHandler((int)em_PvpType.Arena, (int)em_ArenaAskActionType.ArenaAction_RefreshTargetInfo, OnReceiveArenaSelectedTarget);
        // 1406
        NetworkProtocol.RegisterHandler((int)em_PvpType.Arena, (int)em_ArenaAskActionType.ArenaAction_BackBeat, OnReceiveArenaBeatbackTarget);
        // 1416
        NetworkProtocol.RegisterHandler((int)em_PvpType.Arena, (int)em_ArenaAskActionType.ArenaAction_AskPlayerInfo, OnReceiveArenaTargetInfo);
        // 1421
        NetworkProtocol.RegisterHandler((int)em_PvpType.Arena, (int)em_ArenaAskActionType.ArenaAction_Reward_Rank, OnReceiveAchiveReward_Rank);
        // 1422
        NetworkProtocol.RegisterHandler((int)em_PvpType.Arena, (int)em_ArenaAskActionType.ArenaAction_Reward_Integral, OnReceiveAchiveReward_Integral);
        // 1433
        NetworkProtocol.RegisterHandler((int)em_PvpType.Arena, (int)em_ArenaAskActionType.ArenaAction_AskMyArenaSort, OnReceiveArenaSort);
        // 战报
        // 1434
        NetworkProtocol.RegisterHandler((int)em_PvpType.Arena, (int)em_ArenaAskActionType.ArenaAction_NotFindFightReport, OnReceiveNotFindFightReport);
        #endregion

        // Creates the controls and binds the buttons, and sets the window group.
        base.OnInitEvent(_win);
    }

    /// <summary>
    /// The base call plays the open tween. The current target list and this player's sort are then
    /// requested again each time the window opens.
    /// </summary>
    public override void OnOpen(Window _win)
    {
        base.OnOpen(_win);

        OnRequestArenaTargetInfo();
        OnRequestArenaSort();

        // Refreshes the pvp data object that RefreshPvpData was attached to in OnInitEvent.
        PvpDataInfo.Refresh();
    }

    public override void OnClose(Window _win)
    {
        base.OnClose(_win);

        // Passes the PVP main-function type to the main UI when the window closes.
        MainGameUILogic_MainFunction.SetMainFunctionState(proto.MainFunctionType.PVP);
    }
    #endregion

    #region Refresh Data
    /// <summary>
    /// Asks for the full arena info only when the Technology dungeon event is open, and does
    /// nothing otherwise.
    /// </summary>
    public void RefreshMainGameData(GameData _data)
    {
        if (TableManager.IsDungeonEventOpen(FuncCondition_Dungeon.Technology))
        {
            OnRequestArenaAllInfo();
        }
    }

    /// <summary>
    /// Recomputes the refresh cost shown on the button.
    /// </summary>
    public void RefreshDailyData(GameData _data)
    {
        RefreshFightTargetNeedGemInfo();
    }

    /// <summary>
    /// Redraws every panel from the current pvp data.
    /// </summary>
    public void RefreshPvpData(GameData _data)
    {
        RefreshPVPUIControl();
    }
    #endregion

    #region Request Event
    // 1401
    protected void OnRequestArenaAllInfo()
    {
        // Sends request 1401 with no arguments.
        NetInterface.client2game.p1401_askArenaAllInfo.Request();
    }

    // 1403
    protected void OnRequestArenaTargetInfo()
    {
        // Sends request 1403. Its replies (1404 and 1406) rebuild the two target dictionaries.
        NetInterface.client2game.p1403_askArenaTargetInfo.Request();
    }

    // 1432
    protected void OnRequestArenaSort()
    {
        // Sends request 1432. The reply (1433) sets the rank shown by SetSort.
        NetInterface.client2game.p1432_askArenaSort.Request();
    }

    // 1405
    public static void OnRequestRefreshSelectedTarget(int _isUseMoney)
    {
        // Sends request 1405 with the given flag. This file sends 0 on the free path after a 1402
        // reply, and 1 after the player confirms a paid refresh in OnBuyRefreshList.
        NetInterface.client2game.p1405_askRefreshSelectedTarget.Request(_isUseMoney);
    }

    // 1407
    public static void OnRequestArenaFightSelecte(int _pos, int _cid)
    {
        // Sends request 1407 with the slot position and cid of a chosen target.
        NetInterface.client2game.p1407_arenaFightSelected.Request(_pos, _cid);
    }

    // 1431
    public static void OnRequestReplayFight(int _reportId)
    {
        // Sends request 1431. RePlayClick passes the UserInfo userID as the report id, and a
        // missing report comes back as 1434.
        NetInterface.client2game.p1431_askArenaFightReport.Request(_reportId);
    }

    // 1408
    public static void OnRequestArenaFightbeatback(int _cid)
    {
        // Sends request 1408 for a strike-back target.
        NetInterface.client2game.p1408_arenaFightbeatback.Request(_cid);
    }

    // 1415
    protected void OnRequestPlayerFightInfo(int _cid)
    {
        // The value -1 (firstFightNpcID) marks the NPC opponent. It is filled from local tables
        // and no request is sent. Every other cid sends request 1415, which is answered by 1416.
        if (_cid == -1)
        {
            // Npc
            OnRequestNpcFightInfo(9999);
        }
        else
        {
            // Sends request 1415 for the given cid.
            NetInterface.client2game.p1415_askPlayerFightInfo.Request(_cid);
        }
    }

    // 1423
    public static void OnRequestAchiveReward(int _rank)
    {
        // Sends request 1423 for a military rank reward. The caller passes curMilitaryRankID.
        NetInterface.client2game.p1423_askAchiveReward_Rank.Request(_rank);
    }

    // 1424
    public static void OnRequestAchiveRewardIntegral(int _rank)
    {
        // Sends request 1424 for a ranking reward. The caller passes rankingInfo.integralOrSort.
        NetInterface.client2game.p1424_askAchiveReward_Integral.Request(_rank);
    }
    #endregion

    #region Receive Event
    // 1402
    protected void OnReceiveArenaRankInfo(NetworkPacket _packet)
    {
        // Reply 1402 carries the integral, the free refresh count and the seconds left before the
        // target list can be refreshed again.
        p1402_arenaRankInfo.data data = _packet.GetPacketData<p1402_arenaRankInfo.data>();

        // When any free refresh is left, a free refresh (flag 0) is requested at once, without
        // asking the player.
        if (data.freeRefreshTimes > 0)
        {
            OnRequestRefreshSelectedTarget(0);
        }

        // The integral and the free refresh count are stored in militaryRankInfo. The count goes
        // into achiveTimes, which also decides whether the military rank reward button is enabled.
        PvpDataInfo.militaryRankInfo.integralOrSort = data.integral;
        PvpDataInfo.militaryRankInfo.achiveTimes = data.freeRefreshTimes;

        // Starts or redraws the refresh countdown from the new remaining time.
        refreshFightTargetTime = data.selectedRefreshLeftTime;

        RefreshFightTargetButtonInfo();
    }

    // 1433
    protected void OnReceiveArenaSort(NetworkPacket _packet)
    {
        p1433_arenaSort.data data = _packet.GetPacketData<p1433_arenaSort.data>();

        // The sort is stored on the ranking control, and SetSort turns a value of zero or less
        // into a fixed message.
        pvpRankingUIControl.playerRankRost = data.sort;
        SetSort();
    }

    // 1404
    protected void OnReceiveArenaSelectedTarget(NetworkPacket _packet)
    {
        // The dictionary is emptied before it is rebuilt, so targets from the previous list do not
        // remain. An NPC entry keyed -1 is added to the new dictionary before
        // OnRequestPlayerFightInfo(-1) reads it back.
        PvpDataInfo.fightTargetDict.Clear();

        p1404_arenaSelectedTarget.data data = _packet.GetPacketData<p1404_arenaSelectedTarget.data>();
        // Positions are 1-based in reply order, and entries are keyed by cid, so a cid that
        // appears twice keeps only its last position. Each target's details are requested right
        // after its entry is stored.
        for (int i = 0; i < data.selectedTargets.Count; i++)
        {
            ArenaTargetInfo arenaTargetInfo = new ArenaTargetInfo();
            arenaTargetInfo.pos = i + 1;
            arenaTargetInfo.cid = data.selectedTargets[i].cid;
            // isKilled is true only when the server value equals ArenaDefile_Killed.
            arenaTargetInfo.isKilled = (data.selectedTargets[i].isKilled == (int)em_ArenaDefile.ArenaDefile_Killed);
            PvpDataInfo.fightTargetDict[arenaTargetInfo.cid] = arenaTargetInfo;

            OnRequestPlayerFightInfo(arenaTargetInfo.cid);
        }
    }

    // 1406
    protected void OnReceiveArenaBeatbackTarget(NetworkPacket _packet)
    {
        // Reply 1406 rebuilds the strike-back targets the same way as 1404. Each entry also keeps
        // the report id of the fight it answers.
        p1406_arenaBeatbackTarget.data data = _packet.GetPacketData<p1406_arenaBeatbackTarget.data>();

        PvpDataInfo.strikeBackTargetDict.Clear();
        for (int i = 0; i < data.beatbackTarget.Count; i++)
        {
            ArenaTargetInfo arenaTargetInfo = new ArenaTargetInfo();
            arenaTargetInfo.pos = i + 1;
            arenaTargetInfo.cid = data.beatbackTarget[i].cid;
            arenaTargetInfo.reportId = data.beatbackTarget[i].reportID;
            PvpDataInfo.strikeBackTargetDict[arenaTargetInfo.cid] = arenaTargetInfo;

            OnRequestPlayerFightInfo(arenaTargetInfo.cid);
        }
    }

    // 1416
    protected void OnReceiveArenaTargetInfo(NetworkPacket _packet)
    {
        // Reply 1416 fills in an existing target by cid. The strike-back dictionary is checked
        // first, so a cid found in both dictionaries updates only its strike-back entry. A cid
        // found in neither changes nothing, but the slots are still rebuilt at the end.
        p1416_playerInfo.data data = _packet.GetPacketData<p1416_playerInfo.data>();

        if (PvpDataInfo.strikeBackTargetDict.ContainsKey(data.playerInfo.cid))
        {
            ArenaTargetInfo tempStrikeBack = PvpDataInfo.strikeBackTargetDict[data.playerInfo.cid];
            tempStrikeBack.arenaSort = data.playerInfo.arenaSort;
            tempStrikeBack.arenaIntegral = data.playerInfo.arenaIntegral;
            tempStrikeBack.targetInfo.cName = data.playerInfo.name;
            tempStrikeBack.targetInfo.Lv = data.playerInfo.lv;
            tempStrikeBack.targetInfo.Strong = data.playerInfo.str;
            tempStrikeBack.targetInfo.Stamina = data.playerInfo.sta;
            tempStrikeBack.targetInfo.Intelligence = data.playerInfo.inte;
            tempStrikeBack.targetInfo.Agility = data.playerInfo.agi;
            // The avatar icon comes from the class-id table entry, not from the packet.
            item_chooseavatar tempItemChooseAvatarConfig = TableManager.GetChooseAvatarConfig(data.playerInfo.classID);
            tempStrikeBack.targetInfo.iconName = tempItemChooseAvatarConfig.Icon;

            // The soldier list is cleared and then rebuilt. soldierCurID is read at the same index
            // as soldierInitID, so it needs at least as many entries.
            tempStrikeBack.targetSoldierInfoList.Clear();
            for (int i = 0; i < data.playerInfo.soldierInitID.Count; i++)
            {
                TargetSoldier tempTargetSoldier = new TargetSoldier();
                tempTargetSoldier.initID = data.playerInfo.soldierInitID[i];
                tempTargetSoldier.curID = data.playerInfo.soldierCurID[i];

                tempStrikeBack.targetSoldierInfoList.Add(tempTargetSoldier);
            }

            tempStrikeBack.isStrikeBack = true;
            // Gold reward is 2000 plus 500 for each level the target is above the player, and
            // nothing extra for a lower target. Example: a target at level 25 against level 22
            // gives 2000 + 3 * 500 = 3500, while a target at level 20 gives 2000.
            int offsetLv = (data.playerInfo.lv - myHeroInfoData.CurHeroInfo.Lv) * 500;
            if (offsetLv < 0)
            {
                offsetLv = 0;
            }
            tempStrikeBack.goldRewardValue = 2000 + offsetLv;

            PvpDataInfo.strikeBackTargetDict[data.playerInfo.cid] = tempStrikeBack;
        }
        else if (PvpDataInfo.fightTargetDict.ContainsKey(data.playerInfo.cid))
        {
            ArenaTargetInfo tempSelect = PvpDataInfo.fightTargetDict[data.playerInfo.cid];
            tempSelect.arenaSort = data.playerInfo.arenaSort;
            tempSelect.arenaIntegral = data.playerInfo.arenaIntegral;
            tempSelect.targetInfo.cName = data.playerInfo.name;
            tempSelect.targetInfo.Lv = data.playerInfo.lv;
            tempSelect.targetInfo.Strong = data.playerInfo.str;
            tempSelect.targetInfo.Stamina = data.playerInfo.sta;
            tempSelect.targetInfo.Intelligence = data.playerInfo.inte;
            tempSelect.targetInfo.Agility = data.playerInfo.agi;
            // The same fill as the strike-back branch, except that isStrikeBack is false, so a
            // click sends a selected-target fight (1407) instead of a strike-back (1408).
            tempSelect.isStrikeBack = false;
            int offsetLv = (data.playerInfo.lv - myHeroInfoData.CurHeroInfo.Lv) * 500;
            if (offsetLv < 0)
            {
                offsetLv = 0;
            }
            tempSelect.goldRewardValue = 2000 + offsetLv;

            item_chooseavatar tempItemChooseAvatarConfig = TableManager.GetChooseAvatarConfig(data.playerInfo.classID);
            tempSelect.targetInfo.iconName = tempItemChooseAvatarConfig.Icon;

            tempSelect.targetSoldierInfoList.Clear();
            for (int i = 0; i < data.playerInfo.soldierInitID.Count; i++)
            {
                TargetSoldier tempTargetSoldier = new TargetSoldier();
                tempTargetSoldier.initID = data.playerInfo.soldierInitID[i];
                tempTargetSoldier.curID = data.playerInfo.soldierCurID[i];

                tempSelect.targetSoldierInfoList.Add(tempTargetSoldier);
            }

            PvpDataInfo.fightTargetDict[data.playerInfo.cid] = tempSelect;
        }

        // Runs for every 1416 reply, so the slots are redrawn once for each target whose details
        // arrive.
        CreateChallenger();
    }

    // 1421
    protected void OnReceiveAchiveReward_Rank(NetworkPacket _packet)
    {
        // Reply 1421 refreshes the military rank state. The countdown or "claimable" label is then
        // redrawn from the new achiveTimes and leftTime.
        p1421_arenaReward_Rank.data data = _packet.GetPacketData<p1421_arenaReward_Rank.data>();

        PvpDataInfo.militaryRankInfo.integralOrSort = data.integral;
        PvpDataInfo.militaryRankInfo.achiveTimes = data.achiveTimes;
        PvpDataInfo.militaryRankInfo.leftTime = data.leftTime;
        ReceiveMilitaryRankRewardButtonInfo();
    }

    // 1422
    protected void OnReceiveAchiveReward_Integral(NetworkPacket _packet)
    {
        // Reply 1422 stores the sort in rankingInfo.integralOrSort. CreateRankReward reads that
        // value as the rank.
        p1422_arenaReward_Integral.data data = _packet.GetPacketData<p1422_arenaReward_Integral.data>();

        PvpDataInfo.rankingInfo.integralOrSort = data.sort;
        PvpDataInfo.rankingInfo.achiveTimes = data.achiveTimes;
        PvpDataInfo.rankingInfo.leftTime = data.leftTime;
        ReceiveRankingRewardsButtonInfo();
    }

    // 战报
    // 1434
    protected void OnReceiveNotFindFightReport(NetworkPacket _packet)
    {
        // Reply 1434 reports a replay id the server could not find. The id is logged and shown in
        // a system prompt box.
        p1434_notFindFightReport.data data = _packet.GetPacketData<p1434_notFindFightReport.data>();

        Debug.LogError(String.Format("战报ID{0} is null", data.rptID));
        Singleton<TipBoxManager>.Instance.ShowSystemPromptBox(String.Format("战报ID{0} is null", data.rptID));
    }

    // Npc
    protected void OnRequestNpcFightInfo(int _cid)
    {
        item_npchero tempItemNpcHeroConfig = TableManager.GetNpcHero(_cid);
        if (tempItemNpcHeroConfig == null)
        {
            Debug.LogError(String.Format("item_npc_hero ID: {0} is null", _cid));
            return;
        }

        item_hero_model tempItemHeroModelConfig = TableManager.GetHeroModelConfig(tempItemNpcHeroConfig.Hero_Id);
        if (tempItemHeroModelConfig == null)
        {
            Debug.LogError(String.Format("item_heroModel ID: {0} is null", tempItemNpcHeroConfig.Hero_Id));
            return;
        }

        item_npc tempItemNpcConfig = TableManager.GetNpc(_cid);
        if (tempItemNpcConfig == null)
        {
            Debug.LogError(String.Format("item_Npc ID: {0} is null", _cid));
            return;
        }

        // Here the NPC entry is read back by -1, while the tables above were read with _cid.
        ArenaTargetInfo tempNpc = PvpDataInfo.fightTargetDict[-1];

        tempNpc.isStrikeBack = false;
        tempNpc.targetInfo.iconName = tempItemHeroModelConfig.hero_icon;
        tempNpc.targetInfo.cName = tempItemNpcHeroConfig.Name;
        tempNpc.targetInfo.Lv = tempItemNpcHeroConfig.level;
        tempNpc.targetInfo.Strong = tempItemNpcHeroConfig.Strong;
        tempNpc.targetInfo.Stamina = tempItemNpcHeroConfig.Stamina;
        tempNpc.targetInfo.Intelligence = tempItemNpcHeroConfig.Intelligence;
        tempNpc.targetInfo.Agility = tempItemNpcHeroConfig.Agilty;

        // Soldier
        string[] npcSoldierIds = tempItemNpcConfig.SoldierIdList.Split(new char[] { ';' });
        for (int i = 0; i < npcSoldierIds.Length; i++)
        {
            try
            {
                int soldierId = Convert.ToInt32(npcSoldierIds[i]);
                if (soldierId != 0)
                {
                    TargetSoldier ts = new TargetSoldier();
                    item_soldier tempItemSoldierConfig = TableManager.GetSoldierConfig(soldierId);
                    ts.initID = tempItemSoldierConfig.Reset_ID;
                    ts.curID = soldierId;

                    tempNpc.targetSoldierInfoList.Add(ts);
                }
            }
            catch (Exception)
            {

                Debug.LogError(String.Format("item_Npc.SoldierIdList {0} is Error", npcSoldierIds[i]));
                continue;
            }
        }

        // The NPC always gives 5000 gold, unlike the level-based value used for players.
        tempNpc.goldRewardValue = 5000;
        CreateChallenger();
    }
    #endregion

}

/// <summary>
/// Base of the PvP window. It owns the five panel controls, the button bindings, the countdowns and
/// the merged challenger list, and it reads all game state through the PvpDataInfo-style accessors.
/// </summary>
public class PvpUIWindow : UILogic
{
    #region Object

    /// <summary>
    /// A paid refresh costs 50 gems plus 10 for each refresh already done today (see
    /// RefreshFightTargetNeedGemInfo).
    /// </summary>
    public const int INIT_REFRESH_COST_GEM = 50;
    public const int REFRESH_COST_GEM = 10;
    /// <summary>
    /// Same value that OnRequestPlayerFightInfo treats as the NPC cid.
    /// </summary>
    public const int firstFightNpcID = -1;

    /// <summary>
    /// Seconds left before the target list can be refreshed. Set by 1402 and decremented by
    /// RefreshFightTargetTimeCountDown.
    /// </summary>
    protected int refreshFightTargetTime;

    protected int curRefreshTargetCount;

    /// <summary>
    /// Cached cost that OnRefreshFightTargetClick checks against the player's gems.
    /// </summary>
    protected int totalRefreshGemValue;

    /// <summary>
    /// Index into targetList of the target shown in the more-rivals panel.
    /// </summary>
    protected int fightTargetIndex;

    /// <summary>
    /// Schedule index of the refresh countdown. It is removed before a new countdown is added.
    /// </summary>
    private int curScheduleTimeIndex = 0;

    public Dictionary<int, ArenaTargetInfo> allTargetList = new Dictionary<int, ArenaTargetInfo>();

    /// <summary>
    /// The value -1 means no countdown of that kind has been scheduled yet.
    /// </summary>
    protected int lastRefreshScheduleTimeIndex = -1;
    protected int lastMilitaryRankScheduleTimeIndex = -1;
    protected int lastRankRewardScheduleTimeIndex = -1;

    /// <summary>
    /// Strike-back targets first, then selected targets, rebuilt by CreateChallenger. Slots and the
    /// more-rivals browser both use this order.
    /// </summary>
    private List<ArenaTargetInfo> targetList = new List<ArenaTargetInfo>();
    #endregion



    #region DataInfo
    /// <summary>
    /// The accessors read GameData.globalData on each access instead of caching it.
    /// </summary>
    public PvpData PvpDataInfo
    {
        get { return GameData.globalData.windowData.pvpData; }
    }
    public DailyRefreshData DailyRefreshDataInfo
    {
        get { return GameData.globalData.dailyRefreshData; }
    }

    public BattleData BattleDataInfo
    {
        get { return GameData.globalData.battleData; }
    }

    public HeroInfoData myHeroInfoData
    {
        get { return GameData.globalData.playerData.heroInfoData; }
    }
    #endregion

    // 界面控制组件
    public PvpUIControl pvpUIControl = new PvpUIControl();
    public PvpRankingUIControl pvpRankingUIControl = new PvpRankingUIControl();
    public PvpMilitaryRankUIControl pvpMilitaryRankUIControl = new PvpMilitaryRankUIControl();
    public PvpTragetUIControl pvpTragetUIControl = new PvpTragetUIControl();
    public PvpRewardUIControl pvpRewardUIControl = new PvpRewardUIControl();

    #region override
    /// <summary>
    /// Controls must be created before the UIEventListener lines below, because each binding reads
    /// a button from them.
    /// </summary>
    public override void OnInitEvent(Window _win)
    {
        pvpUIControl.CreatePvpUIControl(_win);
        pvpRankingUIControl.CreatePvpRankingUIControl(_win);
        pvpMilitaryRankUIControl.CreatePvpMilitaryRank(_win);
        pvpTragetUIControl.CreatePvpTragetUIControl(_win);
        pvpRewardUIControl.CreatePvpRewardUIControl(_win);

        UIEventListener.Get(pvpUIControl.quit.gameObject).onClick = OnCloseWindowClick;

        // 锁定最近玩家
        UIEventListener.Get(pvpUIControl.refreshFightTarget.gameObject).onClick = OnRefreshFightTargetClick;
        // 更多玩家
        UIEventListener.Get(pvpUIControl.moreFightTargetInfo.gameObject).onClick = OnGetMoreRivalInfoClick;
        // 排名奖励领取
        UIEventListener.Get(pvpRankingUIControl.receiveRandking_Reward.gameObject).onClick = OnGetRankingsRewardClick;
        // 军衔领取
        UIEventListener.Get(pvpMilitaryRankUIControl.receiveMilitaryRank_Reward.gameObject).onClick = OnGetMilitaryRankRewardClick;
        // 查看奖励详细信息
        UIEventListener.Get(pvpMilitaryRankUIControl.moreRewardInfo.gameObject).onClick = OnGetMoreRewardInfoClick;

        // 更多玩家界面窗口系列
        // 更多玩家界面关闭按钮
        UIEventListener.Get(pvpTragetUIControl.close.gameObject).onClick = OnCloseFightTargetWindowClick;
        // 左选择
        UIEventListener.Get(pvpTragetUIControl.left_Selection.gameObject).onClick = LeftFightTargetClick;
        // 右选择
        UIEventListener.Get(pvpTragetUIControl.right_Selection.gameObject).onClick = RightFightTargetClick;

        // 更多奖励信息窗口系列
        // 更多奖励信息关闭按钮
        UIEventListener.Get(pvpRewardUIControl.close.gameObject).onClick = OnClosePvpRewardWindowClick;

        // Puts the window in the INFO window group.
        _win.GroupID = (Int32)WindowGroupID.INFO;

        base.OnInitEvent(_win);
    }

    public override void OnOpen(Window _win)
    {

        // The grid is repositioned after the open tween starts so that shown slots are laid out
        // again.
        base.OnOpen(_win);
        // 打开动画
        TweenUtil.PlayerTweenScale(_win.GetComponent<TweenScale>());
        pvpUIControl.targetUIGrid.repositionNow = true;
    }

    public override void OnClose(Window _win)
    {
        base.OnClose(_win);
    }
    #endregion

    #region Refresh Data
    // 刷新界面信息
    public void RefreshPVPUIControl()
    {
        // 排名奖励领取按钮
        ReceiveRankingRewardsButtonInfo();
        // Redraws every panel. Button states come before content, and the refresh cost and
        // countdown come before the challenger slots.
        CreateRankReward();

        // 军衔领取按钮
        ReceiveMilitaryRankRewardButtonInfo();
        CreateMilitaryRankReward();

        // 匹配挑战对手信息
        RefreshFightTargetNeedGemInfo();
        RefreshFightTargetButtonInfo();

        CreateChallenger();
    }

    // 更新刷新匹配挑战玩家按钮所需钻石信息
    // 总花费钻石数量
    public void RefreshFightTargetNeedGemInfo()
    {
        // Example: after 3 refreshes today the cost is 50 + 3 * 10 = 80 gems.
        totalRefreshGemValue = INIT_REFRESH_COST_GEM + DailyRefreshDataInfo.arena_Refresh_Times * REFRESH_COST_GEM;

        pvpUIControl.refreshFightTargetGemValue.text = CommonUtility.TextConversion(pvpUIControl.refreshFightTargetGemValueStr, totalRefreshGemValue);
    }

    // 匹配挑战玩家按钮信息
    public void RefreshFightTargetButtonInfo()
    {
        // With time left, the previous countdown is removed and a new one is scheduled with the
        // remaining seconds. When no time is left, the label is set once and nothing is scheduled.
        if (refreshFightTargetTime > 0)
        {
            if (lastRefreshScheduleTimeIndex != -1)
            {
                Singleton<ScheduleTimeManager>.Instance.RemoveScheduleTime(lastRefreshScheduleTimeIndex);
            }

            Singleton<ScheduleTimeManager>.Instance.RemoveScheduleTime(curScheduleTimeIndex);
            // The new index is kept in both fields, so the next call can remove this countdown.
            curScheduleTimeIndex = Singleton<ScheduleTimeManager>.Instance.AddScheduleTime(1, refreshFightTargetTime, RefreshFightTargetTimeCountDown);

            lastRefreshScheduleTimeIndex = curScheduleTimeIndex;
        }
        else
        {
            pvpUIControl.refreshTime.text = TimeUtil.SecondsToTime_Twe(refreshFightTargetTime);
        }
    }

    // 排名领奖按钮
    public void ReceiveRankingRewardsButtonInfo()
    {
        // The button is enabled only when achiveTimes is above zero.
        pvpRankingUIControl.receiveRandking_Reward.isEnabled = (PvpDataInfo.rankingInfo.achiveTimes > 0 ? true : false);

        // Removes the old countdown first, so a redraw never runs two countdowns on the same
        // label.
        if (lastRankRewardScheduleTimeIndex != -1)
        {
            Singleton<ScheduleTimeManager>.Instance.RemoveScheduleTime(lastRankRewardScheduleTimeIndex);
        }

        // With nothing to claim, a countdown counts leftTime down on the label. Otherwise the
        // label shows message 650.
        if (PvpDataInfo.rankingInfo.achiveTimes < 1)
        {
            // 设置倒计时
            int ScheduleTimeIndex = Singleton<ScheduleTimeManager>.Instance.AddScheduleTime(1, PvpDataInfo.rankingInfo.leftTime, RankingsAwardCountDown);
            lastRankRewardScheduleTimeIndex = ScheduleTimeIndex;
        }
        else
        {
            pvpRankingUIControl.receiveRandking_Reward_Label.text = MessageUtility.ModifyMessage(650);//可领取
        }
    }

    // 军衔领奖按钮
    public void ReceiveMilitaryRankRewardButtonInfo()
    {
        // Same logic as the ranking reward button, but for military rank state.
        pvpMilitaryRankUIControl.receiveMilitaryRank_Reward.isEnabled = (PvpDataInfo.militaryRankInfo.achiveTimes > 0 ? true : false);

        if (lastMilitaryRankScheduleTimeIndex != -1)
        {
            Singleton<ScheduleTimeManager>.Instance.RemoveScheduleTime(lastMilitaryRankScheduleTimeIndex);
        }

        if (PvpDataInfo.militaryRankInfo.achiveTimes < 1)
        {
            // 设置倒计时
            int ScheduleTimeIndex = Singleton<ScheduleTimeManager>.Instance.AddScheduleTime(1, PvpDataInfo.militaryRankInfo.leftTime, MilitaryRankAwardCountDown);
            lastMilitaryRankScheduleTimeIndex = ScheduleTimeIndex;
        }
        else
        {
            pvpMilitaryRankUIControl.receiveMilitaryRank_Reward_Label.text = MessageUtility.ModifyMessage(650);//可领取
        }
    }

    // 排名奖励
    public void CreateRankReward()
    {
        // A rank of 0 leaves the reward labels unchanged.
        int pvpRank = PvpDataInfo.rankingInfo.integralOrSort;
        if (pvpRank == 0)
        {
            return;
        }

        item_arena_integralreward tempConfig = TableManager.GetItem_Arena_IntegralrewardTableConfig(pvpRank);
        // Rewards drop linearly from the start of the rank band. Example: Gold 1000, Rank_Start
        // 11, GoldDegression 20 and rank 14 give 1000 - 3 * 20 = 940.
        int goldValue = tempConfig.Gold - (pvpRank - tempConfig.Rank_Start) * tempConfig.GoldDegression;
        int gemValue = tempConfig.Gem - (pvpRank - tempConfig.Rank_Start) * tempConfig.GemDegression;

        pvpRankingUIControl.goldValue_Label.text = goldValue.ToString();
        pvpRankingUIControl.gemValue_Label.text = gemValue.ToString();
    }

    // 玩家排名
    public void SetSort()
    {
        // A sort of zero or less shows message 5007 in place of "No.N".
        if (pvpRankingUIControl.playerRankRost <= 0)
        {
            pvpRankingUIControl.playerRank.text = MessageUtility.ModifyMessage(5007);
        }
        else
        {
            pvpRankingUIControl.playerRank.text = "No." + pvpRankingUIControl.playerRankRost.ToString();
        }
    }

    // 军衔奖励
    public void CreateMilitaryRankReward()
    {
        SetSort();

        // Finds the rank band by integral. The RankID is saved so that
        // OnGetMilitaryRankRewardClick claims this rank.
        item_arena_rankreward tempConfig = TableManager.GetItem_Arena_RankrewardTableConfig_Integral(PvpDataInfo.militaryRankInfo.integralOrSort);
        pvpMilitaryRankUIControl.playerMilitaryName.text = tempConfig.RankName;
        pvpMilitaryRankUIControl.playerMilitaryNum.text = PvpDataInfo.militaryRankInfo.integralOrSort.ToString();
        PvpDataInfo.militaryRankInfo.curMilitaryRankID = tempConfig.RankID;

        // 重置
        if (CommonUtility.IsHaveChildControls(pvpMilitaryRankUIControl.militaryRankRewardUIGrid.gameObject))
        {
            CommonUtility.DestroyAllChildControls(pvpMilitaryRankUIControl.militaryRankRewardUIGrid.gameObject);
        }

        PvpUtility.CreateMilitaryRankRewarItemEx(pvpMilitaryRankUIControl.militaryRankRewardUIGrid, tempConfig);
    }

    // 可挑战对手
    public void CreateChallenger()
    {
        // Rebuilds the merged list from both dictionaries each time. All slots are hidden, and
        // then the first targets are shown, one per slot. Targets beyond the slot count get no
        // slot but can still be browsed in the more-rivals panel.
        targetList.Clear();

        foreach (ArenaTargetInfo strikeBack in PvpDataInfo.strikeBackTargetDict.Values)
        {
            targetList.Add(strikeBack);
        }

        foreach (ArenaTargetInfo fightTarget in PvpDataInfo.fightTargetDict.Values)
        {
            targetList.Add(fightTarget);
        }

        // 复位
        foreach (GameObject target in pvpUIControl.pvpTargetList)
        {
            target.transform.gameObject.SetActive(false);
        }

        for (int i = 0; i < targetList.Count; i++)
        {
            if (pvpUIControl.pvpTargetList.Count > i)
            {
                GameObject target = pvpUIControl.pvpTargetList[i];
                target.transform.gameObject.SetActive(true);
                // Each slot gets FightTargetClick and RePlayClick as its click callbacks.
                PvpUtility.SetPvpTargetInfo(target, targetList[i], FightTargetClick, RePlayClick);
            }
        }
        pvpUIControl.targetUIGrid.repositionNow = true;

        // 判断
        pvpUIControl.moreFightTargetInfo.isEnabled = (targetList.Count > 0);
    }

    public void RePlayClick(GameObject _obj)
    {
        // Slots with no UserInfo are ignored. userID is sent as the report id.
        UserInfo userInfo = _obj.GetComponent<UserInfo>();
        if (userInfo == null)
        {
            return;
        }

        PvpUILogic.OnRequestReplayFight(userInfo.userID);
    }

    public void FightTargetClick(GameObject _obj)
    {
        // UserInfo.boolValue selects a strike-back fight (1408). Otherwise a selected-target fight
        // (1407) is sent with the slot position.
        UserInfo userInfo = _obj.GetComponent<UserInfo>();
        if (userInfo == null)
        {
            return;
        }

        if (userInfo.boolValue)
        {
            PvpUILogic.OnRequestArenaFightbeatback(userInfo.userID);
        }
        else
        {
            PvpUILogic.OnRequestArenaFightSelecte(userInfo.pos, userInfo.userID);
        }
        // Marks the battle as PvP and sets OnBattleEnd, which reopens this window when the battle
        // ends.
        PvpDataInfo.isPvp = true;
        BattleDataInfo.battleEndEvent = OnBattleEnd;
    }
    #endregion

    #region Btn Event
    protected void OnCloseWindowClick(GameObject _obj)
    {
        OnClose(myWindow);
    }

    protected void OnGetRankingsRewardClick(GameObject _obj)
    {
        PvpUILogic.OnRequestAchiveRewardIntegral(PvpDataInfo.rankingInfo.integralOrSort);
    }

    protected void OnGetMilitaryRankRewardClick(GameObject _obj)
    {
        PvpUILogic.OnRequestAchiveReward(PvpDataInfo.militaryRankInfo.curMilitaryRankID);
    }

    protected void OnRefreshFightTargetClick(GameObject _obj)
    {
        // Returns without a prompt when DataUtil.IsEnoughGem fails for the current cost. Otherwise
        // the player confirms, and OnBuyRefreshList sends the paid refresh.
        if (!DataUtil.IsEnoughGem(totalRefreshGemValue, 0))
        {
            return;
        }
        Singleton<TipBoxManager>.Instance.ShowConfirmationBox("System Message", "你确定刷新这个列表吗？", OnBuyRefreshList);
    }

    protected void OnGetMoreRewardInfoClick(GameObject _obj)
    {
        // Does nothing if the reward panel is already open.
        if (pvpRewardUIControl.parent.gameObject.activeSelf)
        {
            return;
        }

        TweenUtil.PlayerTweenAlpha(pvpRewardUIControl.windowAlpha, 0.0f, 1.0f);
        pvpRewardUIControl.parent.SetActive(true);
        pvpRewardUIControl.RefreshPvpRewardUIControl();
        // Removes the close hook so the end of this fade-in does not hide the panel again.
        EventDelegate.Remove(pvpRewardUIControl.windowAlpha.onFinished, OnWindowAlphaFinished);
    }

    protected void OnClosePvpRewardWindowClick(GameObject _obj)
    {
        TweenUtil.PlayerTweenAlpha(pvpRewardUIControl.windowAlpha, 1.0f, 0.0f);
        // The panel is deactivated only when the fade-out finishes, through OnWindowAlphaFinished.
        EventDelegate.Add(pvpRewardUIControl.windowAlpha.onFinished, OnWindowAlphaFinished);
    }

    protected void OnWindowAlphaFinished()
    {
        pvpRewardUIControl.parent.SetActive(false);
    }

    protected void OnCloseFightTargetWindowClick(GameObject _obj)
    {
        pvpTragetUIControl.parent.SetActive(false);
    }



    protected void OnGetMoreRivalInfoClick(GameObject _obj)
    {
        pvpTragetUIControl.parent.SetActive(true);
        // An index left over from a longer list is reset to 0 before use.
        if (fightTargetIndex >= targetList.Count)
        {
            fightTargetIndex = 0;
        }
        SetSelectFightTargetButtonState();
        pvpTragetUIControl.RefreshPvpTragetUIControl(targetList[fightTargetIndex]);
    }

    protected void LeftFightTargetClick(GameObject _obj)
    {
        // No bounds check here. The button is disabled at index 0 by
        // SetSelectFightTargetButtonState, and that method recomputes both buttons right after the
        // move.
        fightTargetIndex--;
        pvpTragetUIControl.left_Selection.isEnabled = true;
        pvpTragetUIControl.TransitionAnimation(0f, 1f);
        pvpTragetUIControl.RefreshPvpTragetUIControl(targetList[fightTargetIndex]);
        SetSelectFightTargetButtonState();
    }

    protected void RightFightTargetClick(GameObject _obj)
    {
        // Mirror of LeftFightTargetClick. The button is disabled at the last index.
        fightTargetIndex++;
        pvpTragetUIControl.right_Selection.isEnabled = true;
        pvpTragetUIControl.TransitionAnimation(0f, 1f);
        pvpTragetUIControl.RefreshPvpTragetUIControl(targetList[fightTargetIndex]);
        SetSelectFightTargetButtonState();
    }

    public void OnBattleEnd()
    {
        Singleton<WindowManager>.Instance.OpenWindow(myWindow.WindowName);
    }

    // 刷新匹配挑战玩家按钮倒计时事件
    protected void RefreshFightTargetTimeCountDown(int id)
    {
        // Ticks once for each scheduled step. The label is hidden once the value goes below zero.
        refreshFightTargetTime--;
        pvpUIControl.refreshTime.gameObject.SetActive((refreshFightTargetTime >= 0 ? true : false));
        pvpUIControl.refreshTime.text = TimeUtil.SecondsToTime_Twe(refreshFightTargetTime);
    }

    // 军衔领取倒计时
    protected void MilitaryRankAwardCountDown(int id)
    {
        // Counts down the stored leftTime itself. At zero or below, the label shows the reward
        // text kept on the control.
        PvpDataInfo.militaryRankInfo.leftTime--;
        if (PvpDataInfo.militaryRankInfo.leftTime <= 0)
        {
            pvpMilitaryRankUIControl.receiveMilitaryRank_Reward_Label.text = pvpMilitaryRankUIControl.receiveMilitaryRank_Reward_Text;
        }
        else
        {
            pvpMilitaryRankUIControl.receiveMilitaryRank_Reward_Label.text = TimeUtil.SecondsToTime_Twe(PvpDataInfo.militaryRankInfo.leftTime);
        }
    }

    // 排名领取倒计时
    protected void RankingsAwardCountDown(int id)
    {
        // Same as the military countdown, but for ranking reward state.
        PvpDataInfo.rankingInfo.leftTime--;
        if (PvpDataInfo.rankingInfo.leftTime <= 0)
        {
            pvpRankingUIControl.receiveRandking_Reward_Label.text = pvpRankingUIControl.receiveRandking_Reward_Text;
        }
        else
        {
            pvpRankingUIControl.receiveRandking_Reward_Label.text = TimeUtil.SecondsToTime_Twe(PvpDataInfo.rankingInfo.leftTime);
        }
    }

    protected void OnBuyRefreshList(bool isOK)
    {
        if (isOK)
        {
            // Flag 1 marks the refresh as paid, as opposed to the free path in
            // OnReceiveArenaRankInfo.
            PvpUILogic.OnRequestRefreshSelectedTarget(1);
        }
    }
    #endregion

    #region other
    // 设置更多玩家界面按钮状态
    private void SetSelectFightTargetButtonState()
    {
        // Both buttons are enabled first and then turned off by each rule that applies. Example:
        // with 3 targets and index 2, only left stays enabled, and with a single target both are
        // disabled.
        pvpTragetUIControl.left_Selection.isEnabled = true;
        pvpTragetUIControl.right_Selection.isEnabled = true;

        if (targetList.Count <= 1)
        {
            pvpTragetUIControl.left_Selection.isEnabled = false;
            pvpTragetUIControl.right_Selection.isEnabled = false;
        }

        if (fightTargetIndex <= 0)
        {
            pvpTragetUIControl.left_Selection.isEnabled = false;
        }

        if (fightTargetIndex >= (targetList.Count - 1))
        {
            pvpTragetUIControl.right_Selection.isEnabled = false;
        }
    }
    #endregion
}
