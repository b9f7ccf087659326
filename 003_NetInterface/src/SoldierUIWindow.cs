/*
 * Runs a soldier management window. On init it binds ten fixed battle slots, the leadership labels
 * and a shared sub-window. On open it shows a hero model preview with the equipped items, then
 * classifies and sorts every soldier. RefreshSoldierMainWindow re-reads each listed soldier from
 * the global soldier dictionary, clears and refills the battle slots, creates or reuses one
 * standby entry per soldier id, and restarts one-second countdown timers. timerAndSoldierUIDict
 * maps timer ids to soldier ids, so each tick finds its entry and old timers for a soldier can be
 * removed before a new one starts. Closing destroys the preview and closes any open sub-controls.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SoldierUIWindow : UILogic
{
    /// <summary>
    /// Holds the leadership value and prompt labels, which are bound in OnInitEvent and rewritten
    /// by SetLeadership.
    /// </summary>
    protected LeadershipUIControl leadership = new LeadershipUIControl();
    /// <summary>
    /// Captures the prompt label's text as loaded at init time, before SetLeadership overwrites
    /// that label.
    /// </summary>
    protected string nextLeadershipTip;
    protected bool isOpen = false;

    protected UIImageButton close;
    protected UITexture heroModel;
    protected ModelPreview modelPreview;
    protected UIImageButton toBackpack;
    protected TweenScale tweenScale;
    protected UIGrid standbySoldierUIGrid;

    /// <summary>
    /// Maps a ScheduleTimeManager timer id to the soldier id it counts down for, so a tick can find
    /// its soldier and a soldier's old timers can be found and removed.
    /// </summary>
    protected Dictionary<int, int> timerAndSoldierUIDict = new Dictionary<int, int>();
    /// <summary>
    /// Keyed by slot number 1 to 10, which is the same value a soldier in battle holds in its pos
    /// field.
    /// </summary>
    protected Dictionary<int, ToBattleSoldierUIControl> toBattleSoldierUIControlDict = new Dictionary<int, ToBattleSoldierUIControl>();
    /// <summary>
    /// Keyed by soldier id; an entry is created the first time a soldier is shown and reused
    /// afterwards, so each soldier gets one standby prefab instance.
    /// </summary>
    protected Dictionary<int, StandbySoldierUIControl> standbySoldierUIControlDict = new Dictionary<int, StandbySoldierUIControl>();
    /// <summary>
    /// Snapshot of all soldiers taken in OnOpen and sorted by state; RefreshSoldierMainWindow keeps
    /// this order and uses each list index as the horizontal slot.
    /// </summary>
    private List<SoldierInfo> soldierList = new List<SoldierInfo>();

    /// <summary>
    /// Static, so one sub-window instance is shared by every instance of this class and reached
    /// through the click handlers bound in SetToBattleSoldier and SetStandbySoldier.
    /// </summary>
    public static SubSoldierUIWindow subSoldierUIWindow = new SubSoldierUIWindow();
    /// <summary>
    /// Holds only the most recently created timer id; the dictionary above is what tracks all live
    /// timers.
    /// </summary>
    private int timerID = 0;

    public override void OnInitEvent(Window _win)
    {
        base.OnInitEvent(_win);

        //阵位
        close = _win.GetComponent<UIImageButton>("Window/UIImageButton_Close");
        toBackpack = _win.GetComponent<UIImageButton>("Window/UIImageButton_ToBackPack");
        heroModel = _win.GetComponent<UITexture>("Window/HeroModel");

        //出战士兵窗口
        string[] battleSoldierUIController_path = { "Window/ToBattleSoldierGroup/UIGrid/1",
                                                    "Window/ToBattleSoldierGroup/UIGrid/2",
                                                    "Window/ToBattleSoldierGroup/UIGrid/3",
                                                    "Window/ToBattleSoldierGroup/UIGrid/4",
                                                    "Window/ToBattleSoldierGroup/UIGrid/5",
                                                    "Window/ToBattleSoldierGroup/UIGrid/6",
                                                    "Window/ToBattleSoldierGroup/UIGrid/7",
                                                    "Window/ToBattleSoldierGroup/UIGrid/8",
                                                    "Window/ToBattleSoldierGroup/UIGrid/9",
                                                    "Window/ToBattleSoldierGroup/UIGrid/10"};
        // Slot numbers run 1 to 10 so that the dictionary key and drag posId equal a soldier's
        // pos; the path array is 0-based, hence i - 1.
        for (int i = 1; i <= 10; i++)
        {
            string curPos_path = battleSoldierUIController_path[i - 1];
            ToBattleSoldierUIControl toBattleSolider = new ToBattleSoldierUIControl();
            toBattleSolider.lv = _win.GetComponent<UILabel>(curPos_path + "/Lv/Value");
            toBattleSolider.exp = _win.GetComponent<UISlider>(curPos_path + "/Exp");
            toBattleSolider.name = _win.GetComponent<UILabel>(curPos_path + "/Name");
            toBattleSolider.icon = _win.GetComponent<UISprite>(curPos_path + "/Icon");

            toBattleSolider.drag = _win.GetComponent<DragControl>(curPos_path + "/Icon");
            // posId tells the drag system which battle slot this icon stands for.
            toBattleSolider.drag.posId = i;
            toBattleSolider.drag.allow_drag = true;
            toBattleSolider.drag.allow_discard = true;
            toBattleSolider.drag.type = DragItemType.ToBattleSolider;

            toBattleSoldierUIControlDict[i] = toBattleSolider;
        }
        //待命士兵窗口
        standbySoldierUIGrid = _win.GetComponent<UIGrid>("Window/StandbySoldierGroup/UIGrid");

        //统帅值
        leadership.value = _win.GetComponent<UILabel>("Window/Leadership/Value");
        leadership.prompt = _win.GetComponent<UILabel>("Window/Leadership/Prompt");
        nextLeadershipTip = leadership.prompt.text;

        //迁移界面
        tweenScale = _win.GetComponent<TweenScale>("Window");

        //子界面
        subSoldierUIWindow.ReadSubSoldierWindowUIControl(_win);

        // UIEventListener.Get returns the listener on the object, and assigning onClick replaces
        // any earlier handler rather than adding one.
        UIEventListener.Get(close.gameObject).onClick = OnCloseWindowClick;
        UIEventListener.Get(toBackpack.gameObject).onClick = OnToBackpackWindowClick;

        // Puts the freshly bound battle slots into their reset state before any soldier data is
        // shown.
        OnResetDataEvent(_win);
        _win.GroupID = 1;
    }

    public override void OnOpen(Window _win)
    {
        base.OnOpen(_win);
        // The scale tween plays on every open, not only the first.
        TweenUtil.PlayerTweenScale(tweenScale);

        // A new preview is created on every open and destroyed by its tag in OnClose; heroModel
        // displays its render texture.
        modelPreview = Singleton<ModelPreviewManager>.Instance.CreateModelPreview("英雄");
        int curHeroModelID = BattleUtility.GetHeroModelID(GameData.globalData.playerData.heroInfoData.CurHeroInfo.classID, 0);
        modelPreview.SetModelPreview(curHeroModelID, CharacterType.HERO);
        heroModel.mainTexture = modelPreview.GetRenderTexture;
        heroModel.width = 200;
        heroModel.height = 200;

        // Must follow the preview assignment, because setHeroModelWuQi only attaches equipment
        // when modelPreview is not null.
        setHeroModelWuQi();

        soldierList.Clear();
        foreach (SoldierInfo info in GameData.globalData.playerData.soliderGameData.soldierDict.Values)
        {
            // Checks run in order, so an inactive soldier is Recruit even when it has a position,
            // and one ready for career change is Scalable even when in battle; an active soldier
            // with negative pos keeps its previous state.
            if (!info.isActive)
                info.soldierState = SoldierStateType.Recruit;
            else if (SoldiersUtility.IsCareersChange(info))
                info.soldierState = SoldierStateType.Scalable;
            else if(info.pos >0)
                info.soldierState = SoldierStateType.HasBattle;
            else if (info.pos == 0)
                info.soldierState = SoldierStateType.NoBattle;

           soldierList.Add(info);
        }
        // Sorts by the integer values of the state enum, so the list follows the enum's
        // declaration order; List.Sort is not stable, so soldiers sharing a state may come out in
        // any order.
        soldierList.Sort(new Comparison<SoldierInfo>(CompareSoldierInfo));

        GameData.globalData.playerData.soliderGameData.Refresh();
    }
    
    /// <summary>
    /// Rebuilds the preview's equipment: it clears the recorded table id list and strips the model,
    /// then, for each equipped sid, scans every inventory entry and attaches each match.
    /// </summary>
    public void setHeroModelWuQi()
    {
        EquipmentData equipmentData = GameData.globalData.playerData.equipmentData;       
        InventoryData inventoryData = GameData.globalData.playerData.inventoryData;
        equipmentData.modelPreviewEquipMentTableIDList.Clear();
        if (modelPreview != null)
            modelPreview.UnEqueimentItemToModel();
        int posIndex = 0;
        foreach (int sid in equipmentData.equipmentList)
        {
                foreach(InventoryInfo invent in inventoryData.inventoryDictionary.Values)
                {
                    if (invent.sid == sid)
                    {
                        InventoryInfo info = invent;
                        info.dragItemType = DragItemType.Equip;
                        if (modelPreview != null)
                        {
                            // The table id list is only filled while a preview exists, so it
                            // mirrors what is on the model.
                            equipmentData.modelPreviewEquipMentTableIDList.Add(info.tableID);
                            modelPreview.EqueimentItemToModel(info.tableID);
                        }
                        // For this one table id the guide arrow is repositioned as well.
                        if(invent.tableID == 10229 )
                        {
                            GuideArrowUILogic.SetArrowPos();
                        }
                        
                    }
                }

                posIndex++;
        }
        
    }
    
    public override void OnClose(Window _win)
    {
        base.OnClose(_win);

        // Restores the main soldier function state whenever the window closes.
        MainGameUILogic_MainFunction.SetMainFunctionState(MainFunctionType.Solider);

        // Destroyed through the tag of the preview created in OnOpen.
        if (modelPreview != null)
            Singleton<ModelPreviewManager>.Instance.DestroyModelPreview(modelPreview.tag);

        //关闭掉所有的子窗口
        //招募
        if (subSoldierUIWindow.soldiersRecruiting.IsOpening())
            subSoldierUIWindow.soldiersRecruiting.CloseUIControl();
        //加速
        if (subSoldierUIWindow.soldierSpeedUp.IsOpening())
            subSoldierUIWindow.soldierSpeedUp.CloseUIControl();
        //洗点
        if (subSoldierUIWindow.soldiersReset.IsOpening())
            subSoldierUIWindow.soldiersReset.CloseUIControl();
        //兵种转化
        if (subSoldierUIWindow.soldiersCareerChange.IsOpening())
            subSoldierUIWindow.soldiersCareerChange.CloseUIControl();

        // Each sub-control is closed only if it is currently open.
        if (subSoldierUIWindow.soldiesChange.IsOpening())
            subSoldierUIWindow.soldiesChange.CloseUIControl();
    }

    public override void OnResetDataEvent(Window _win)
    {
        base.OnResetDataEvent(_win); 

        // Leaves all ten battle slots empty; soldier data is filled in later by
        // RefreshSoldierMainWindow.
        ResetToBattleSoldier();
    }

    public int CompareSoldierInfo(SoldierInfo info1, SoldierInfo info2)
    {
        // Negative puts info1 first. For example, states with values 0 and 2 give -2, so the
        // state-0 soldier sorts before the other.
        return (int)info1.soldierState - (int)info2.soldierState;
    }

    //刷新SoldierMain界面
    public void RefreshSoldierMainWindow()
    {
        // Swaps each list entry for the current object stored under its sid, keeping the sorted
        // order; an entry whose sid is no longer in the dictionary keeps its old object.
        for (int i =0 ; i < soldierList.Count; i++)
        {
            int sid = soldierList[i].sid;
            SoldierInfo info = new SoldierInfo();
            if(GameData.globalData.playerData.soliderGameData.soldierDict.TryGetValue(sid,out info))
            {
                soldierList[i] = info;
            }
        }

        // Empties all ten slots first so a slot whose soldier left battle does not keep stale text
        // or drag data.
        ResetToBattleSoldier();
        //更新前都要重置
        GameData.globalData.playerData.soliderGameData.curLeadershipValue = 0;

        int curCount=0;
        foreach (SoldierInfo info in soldierList)
        {
            // For example, the third soldier (curCount 2) gets posX 320.
            info.posX = curCount * 160;//List 按顺序更新X轴位置

            // Soldiers in battle also get a standby entry below; SetStandbySoldier marks them with
            // the battle icon and blocks dragging.
            if (info.pos > 0)
            {
                //出战士兵
                SetToBattleSoldier(info);
                // This running count is replaced by SetLeadership, which recounts over the whole
                // dictionary.
                GameData.globalData.playerData.soliderGameData.curLeadershipValue++;
            }
            SetStandbySoldier(info);

            // An upgrade whose remaining time has reached zero sends a speed-up request with 0;
            // otherwise the countdown is restarted, and that method only starts a timer when
            // leftSec is positive.
            if (info.updateID > 0 && info.leftSec == 0)
                SoldierUILogic.OnRequestSoldierSpeedUp(info.sid, 0);

            else
                SetStandbySoldierCareerChangeCountdown(info.sid);


            curCount++;
        }
        SetLeadership();

        // curSoldierInfo is swapped for the fresh dictionary object so that any open sub-controls
        // refresh against current data.
        SoldierInfo info2 = GameData.globalData.playerData.soliderGameData.curSoldierInfo;
        //更新子窗口
        if (info2 != null)
        {
            if (GameData.globalData.playerData.soliderGameData.soldierDict.ContainsKey(info2.sid))
            {
                info2 = GameData.globalData.playerData.soliderGameData.soldierDict[info2.sid];
                GameData.globalData.playerData.soliderGameData.curSoldierInfo = info2;
            }

            if (subSoldierUIWindow.soldierDetails.IsOpening())
                subSoldierUIWindow.RefreshSubSoldier_Details_UIWindowControl();

            if (subSoldierUIWindow.soldiersReset.IsOpening())
                subSoldierUIWindow.RefreshSubSoldier_Reset_UIWindowControl();

            if (subSoldierUIWindow.soldiersCareerChange.IsOpening())
                subSoldierUIWindow.RefreshSubSoldier_CareerChange_UIWindowControl();

            if (subSoldierUIWindow.soldiesChange.IsOpening())
                subSoldierUIWindow.RefreshSubSoldier_Change_UIWindowControl();
        }
    }

   
    //已出战士兵
    protected void SetToBattleSoldier(SoldierInfo info)
    {
        //信任pos所以这样用
        ToBattleSoldierUIControl toBattleSoldier = toBattleSoldierUIControlDict[info.pos];
        // Slot fields are overwritten in place; ResetToBattleSoldier is what clears them between
        // refreshes.
        toBattleSoldier.name.text = info.name;
        toBattleSoldier.lv.text = info.lv.ToString();
        toBattleSoldier.ExpValue = info.exp / info.maxExp;
        toBattleSoldier.icon.spriteName = info.icon;
        
        toBattleSoldier.drag.allow_drag = true;
        toBattleSoldier.drag.allow_discard = true;
        toBattleSoldier.drag.userId = info.sid;
        toBattleSoldier.drag.type = DragItemType.ToBattleSolider;
        // Removing before adding keeps exactly one subscription per slot across repeated
        // refreshes.
        toBattleSoldier.drag.DragDiscardEvent -= OnDragToStandbySoldier;
        toBattleSoldier.drag.DragDiscardEvent += OnDragToStandbySoldier;

        // Shows the level group (the lv label's parent) and the exp bar for an occupied slot.
        toBattleSoldier.lv.transform.parent.gameObject.SetActive(true);
        toBattleSoldier.exp.gameObject.SetActive(true);

        //绑定数据
        UserInfo ui = CommonUtility.AddComponent<UserInfo>(toBattleSoldier.icon.gameObject);
        // UserInfo carries typeIndex and the soldier to the shared click handler; the icon uses 0,
        // and the standby state button uses 1, 2 or 4 depending on the branch taken.
        ui.typeIndex = 0;
        ui.objectValue = info;
        UIEventListener.Get(toBattleSoldier.icon.gameObject).onClick = subSoldierUIWindow.OnOpenWindowClick;
    }

    //待命士兵
    public void SetStandbySoldier(SoldierInfo info)
    {
        // Reuses the existing entry for this sid, or builds one from the prefab the first time the
        // soldier is shown.
        StandbySoldierUIControl standbySoldier = null;
        //如果士兵已存在
        if (standbySoldierUIControlDict.ContainsKey(info.sid))
        {
            standbySoldier = standbySoldierUIControlDict[info.sid];
        }
        else
        {
            //加载预设
            string assetBundle_path = "Solider/StandbySolider";
            standbySoldier = new StandbySoldierUIControl();
            // The prefab is created under the standby grid and passed the soldier id.
            GameObject gameObj = ResourcesEx.CreatePrefabToUIGrid(info.sid, assetBundle_path, standbySoldierUIGrid);
            standbySoldier.parent = gameObj;
            standbySoldier.icon = CommonUtility.FindInChild<UISprite>(gameObj, "Icon");
            standbySoldier.lv = CommonUtility.FindInChild<UILabel>(gameObj, "Lv/Value");
            standbySoldier.name = CommonUtility.FindInChild<UILabel>(gameObj, "Name");
            standbySoldier.exp = CommonUtility.FindInChild<UISlider>(gameObj, "Exp");
            standbySoldier.careerIcon = CommonUtility.FindInChild<UISprite>(gameObj, "CareerIcon");
            standbySoldier.stateIcon = CommonUtility.FindInChild<UIImageButton>(gameObj, "FlagState");
            standbySoldier.stateIconBackGroup = CommonUtility.FindInChild<UISprite>(gameObj, "FlagState/Background");
            standbySoldier.toBattleIcon = CommonUtility.FindInChild<UISprite>(gameObj, "ToBattleIcon");
            standbySoldier.BackGround = CommonUtility.FindInChild<UISprite>(gameObj, "Background");
            standbySoldier.timeRemaining = CommonUtility.FindInChild<UILabel>(gameObj, "FlagState/TimeRemaining");
            // The drag control is looked up from the icon upward through its parents.
            standbySoldier.drag = CommonUtility.FindInParents<DragControl>(standbySoldier.icon.gameObject);
            standbySoldierUIControlDict[info.sid] = standbySoldier;
        }
        //赋值
        standbySoldier.parent.transform.localPosition = new UnityEngine.Vector3(info.posX, standbySoldier.parent.transform.localPosition.y, standbySoldier.parent.transform.localPosition.z);
        UserInfo ui = CommonUtility.AddComponent<UserInfo>(standbySoldier.icon.gameObject);
        ui.typeIndex = 0;
        ui.objectValue = info;

        standbySoldier.drag.userId = info.sid;
        standbySoldier.drag.allow_discard = true;
        standbySoldier.drag.allow_drag = true;
        standbySoldier.drag.type = DragItemType.StandBySolider;
        UIEventListener.Get(standbySoldier.icon.gameObject).onClick = subSoldierUIWindow.OnOpenWindowClick;

        standbySoldier.lv.text = info.lv.ToString();
        standbySoldier.name.text = info.name;
        standbySoldier.parent.name = info.name;
        standbySoldier.exp.value = info.exp / info.maxExp;
        standbySoldier.careerIcon.spriteName = info.careerIcon;
        standbySoldier.icon.spriteName = info.icon;

        // Hidden by default and shown only while an update exists and leftSec is zero or more.
        standbySoldier.timeRemaining.gameObject.SetActive(false);
        if (info.updateID > 0 && info.leftSec >= 0)
        {
            standbySoldier.timeRemaining.gameObject.SetActive(true);
            standbySoldier.timeRemaining.text = TimeUtil.SecondsToTime_One(info.leftSec, true);
        }
        // Soldiers already in battle cannot be dragged from standby; inactive soldiers are locked
        // again in the recruit branch.
        standbySoldier.drag.allow_drag = info.pos >0 ? false: true;
        standbySoldier.toBattleIcon.gameObject.SetActive(info.pos > 0);

        //根据状态更新按钮
        standbySoldier.stateIcon.gameObject.SetActive(true);
        //招募
        if (!info.isActive)
        {
            standbySoldier.stateIcon.normalSprite = info.normalRecruitingIcon;
            standbySoldier.stateIcon.hoverSprite = info.normalRecruitingIcon;
            standbySoldier.stateIcon.pressedSprite = info.pressRecruitingIcon;
            standbySoldier.stateIconBackGroup.spriteName = info.normalRecruitingIcon;
            standbySoldier.drag.allow_drag = false;
            ui = CommonUtility.AddComponent<UserInfo>(standbySoldier.stateIcon.gameObject);
            ui.typeIndex = 1;
            ui.objectValue = info;

            UIEventListener.Get(standbySoldier.stateIcon.gameObject).onClick = subSoldierUIWindow.OnOpenWindowClick;
            
        }
        //加速
        else if (info.updateID > 0 && info.leftSec >= 0)
        {
            standbySoldier.stateIcon.normalSprite = info.normalSpeedUpIcon;
            standbySoldier.stateIcon.hoverSprite = info.normalSpeedUpIcon;
            standbySoldier.stateIcon.pressedSprite = info.pressSpeedUpIcon;
            standbySoldier.stateIconBackGroup.spriteName = info.normalSpeedUpIcon;
            ui = CommonUtility.AddComponent<UserInfo>(standbySoldier.stateIcon.gameObject);
            ui.typeIndex = 2;
            ui.objectValue = info;

            UIEventListener.Get(standbySoldier.stateIcon.gameObject).onClick = subSoldierUIWindow.OnOpenWindowClick;
            
        }
        //兵种转化
        else if (SoldiersUtility.IsCareersChange(info))
        {
            standbySoldier.stateIcon.normalSprite = info.normalCareersChangeIcon;
            standbySoldier.stateIcon.hoverSprite = info.normalCareersChangeIcon;
            standbySoldier.stateIcon.pressedSprite = info.pressCareersChangeIcon;
            standbySoldier.stateIconBackGroup.spriteName = info.normalCareersChangeIcon;
            ui = CommonUtility.AddComponent<UserInfo>(standbySoldier.stateIcon.gameObject);
            ui.typeIndex = 4;
            ui.objectValue = info;

            UIEventListener.Get(standbySoldier.stateIcon.gameObject).onClick = subSoldierUIWindow.OnOpenWindowClick;
        }
        //没有任何状态
        else
        {
            standbySoldier.stateIcon.gameObject.SetActive(false);
        }
       
    }

    //招募士兵折算时间
    public void SetStandbySoldierCareerChangeCountdown(int sid)
    {
        //计时器已不存在
        if (!standbySoldierUIControlDict.ContainsKey(sid))
            return;

        // Only a positive remaining time starts a timer; zero or less leaves any existing timers
        // in place.
        if (GameData.globalData.playerData.soliderGameData.soldierDict[sid].leftSec > 0)
        {
            // Timer ids are collected first because removing entries from a dictionary while
            // enumerating it throws.
            List<int> oldTimers = new List<int>();
            foreach (KeyValuePair<int, int> kv in timerAndSoldierUIDict)
            {
                if (kv.Value == sid)
                    oldTimers.Add(kv.Key);
            }
            foreach (int oldTimer in oldTimers)
            {
                Singleton<ScheduleTimeManager>.Instance.RemoveScheduleTime(oldTimer);
                timerAndSoldierUIDict.Remove(oldTimer);
            }
            // Registers CareerChangeCountdown with the schedule manager, passing 1 and the
            // soldier's leftSec. The returned id is recorded so each tick can find this soldier.
            timerID = Singleton<ScheduleTimeManager>.Instance.AddScheduleTime(1, GameData.globalData.playerData.soliderGameData.soldierDict[sid].leftSec, new ScheduleTimeManager.ScheduleDelegate(CareerChangeCountdown));
            timerAndSoldierUIDict[timerID] = sid;
        }
    }


    //招募士兵倒计时
    public void CareerChangeCountdown(int id)
    {
        // Ticks whose timer id was removed or never recorded are ignored.
        if (!timerAndSoldierUIDict.ContainsKey(id))
            return;

        int sid = timerAndSoldierUIDict[id];
        // Post-decrement: second is the value before decrementing. With leftSec 5 the label shows
        // 5 and leftSec becomes 4; once second is 0, the label is no longer updated.
        int  second = GameData.globalData.playerData.soliderGameData.soldierDict[sid].leftSec--;
        if (second > 0)
        {
            standbySoldierUIControlDict[sid].timeRemaining.gameObject.SetActive(true);
            standbySoldierUIControlDict[sid].timeRemaining.text = TimeUtil.SecondsToTime_One(second, true);

            //刷新SpeedUpWindow
            if (subSoldierUIWindow.soldierSpeedUp.IsOpening())
            {
                subSoldierUIWindow.soldierSpeedUp.RefreshContent(second);
            }
        }
    }

    //统帅值
    public void SetLeadership()
    {
        // Counts every soldier in the global dictionary with pos above zero, not only the ones in
        // soldierList.
        int leadershipSum = 0;
        foreach(KeyValuePair<int, SoldierInfo> kv in GameData.globalData.playerData.soliderGameData.soldierDict)
        {
            if (kv.Value.pos > 0)
                leadershipSum++;
        }
        int curHeroLevelMaxLeadership = GameData.globalData.playerData.heroInfoData.CurHeroInfo.CurMaxLeaderShip;
        GameData.globalData.playerData.soliderGameData.curLeadershipValue = leadershipSum;
        //当前统帅值小于最大统帅值 红色
        if (leadershipSum < curHeroLevelMaxLeadership)
        {
            // The textColor prefix and the closing [-] tag colour the text while below the
            // maximum. For example, 3 in battle with a maximum of 5 gives a coloured "3/5".
            leadership.value.text = UIUtil.textColor + leadershipSum + "/" + curHeroLevelMaxLeadership + "[-]";
        }
        else
        {
            leadership.value.text = leadershipSum + "/" + curHeroLevelMaxLeadership + "";
        }
      
        // A null config means there is no next hero level, which is treated as max level.
        item_hero heroInfoConfig = TableManager.GetNextHeroInfoConfig(GameData.globalData.playerData.heroInfoData.CurHeroInfo.Lv);

        //已满级
        if (heroInfoConfig == null)
        {
            leadership.prompt.text = MessageUtility.ModifyMessage(212);
        }
        else
        {
            // Message 10000 is filled with the next level's SoldierNumber and Level.
            string[] valueList = { heroInfoConfig.SoldierNumber.ToString(), heroInfoConfig.Level.ToString() };
            leadership.prompt.text = MessageUtility.ModifyMessage(10000, valueList);
        }

        // The function tip is only raised while free leadership remains; nothing here lowers it
        // when the count is full.
        if (leadershipSum < curHeroLevelMaxLeadership)
        {
            ///只有统帅值小于可用数字才设置为打开
            if (GameData.globalData.windowData.mainGameData.functionTipEvent != null)
                GameData.globalData.windowData.mainGameData.functionTipEvent(MainFunctionType.Solider, true);
        }
    }

    protected void OnCloseWindowClick(GameObject _obj)
    {
        // Goes through the same OnClose as the window framework, using the base class's myWindow.
        OnClose(myWindow);
    }

    protected void OnToBackpackWindowClick(GameObject _obj)
    {       
        // Toggles between this window and the one named "Backpack" through the window manager.
        windowManager.ToggleWindow(myWindow.WindowName, "Backpack");
    }
    
    //扔到待命士兵区  卸掉出战士兵
    public virtual void OnDragToStandbySoldier(DragControl src)
    {
 
    }

    protected void ResetToBattleSoldier()
    {
        if (toBattleSoldierUIControlDict.Count < 0)
            return;
        // After ResetUIControl clears a slot, its drag flags and type are restored to the values
        // OnInitEvent set.
        foreach (ToBattleSoldierUIControl toBattleSoldier in toBattleSoldierUIControlDict.Values)
        {
            toBattleSoldier.ResetUIControl();
            toBattleSoldier.drag.allow_drag = true;
            toBattleSoldier.drag.allow_discard = true;
            toBattleSoldier.drag.type = DragItemType.ToBattleSolider;
        }
    }

}
