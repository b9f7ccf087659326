/*
 * Controls the dungeon raid window. It wraps the widgets in a RaidDungeonsWindow, wires the close,
 * fight, task and soldier-view buttons, registers handlers for quest removal and dungeon grades,
 * and requests dungeon data at init. Each open asks for the grade of every dungeon in the current
 * city and counts the pending requests in isactiveRequest. Grade replies go into
 * raidDungeonsScoreDict. Closing plays the scale tween toward zero, and the tween's finish
 * callback performs the actual close.
 */
using UnityEngine;
using System.Collections.Generic;
using Holoville.HOTween;
using NetInterface;
using client2game.c2s;
using client2game.s2c;
using p0236_fbGrade = client2game.s2c.p0236_fbGrade;

/// <summary>
/// Grade reported for one dungeon id, kept in raidDungeonsScoreDict under fbID.
/// </summary>
public class RaidDungeonsScore
{
    public int fbID ;
    public int grade;
}

public class RaidDungeonsUILogic : UILogic
{
    public RaidDungeonsWindow raidDungeonsWindow;
    /// <summary>
    /// Grade replies still expected from requests this instance sent; each reply received while it
    /// is above zero decrements it.
    /// </summary>
    private int isactiveRequest = 0;
    /// <summary>
    /// Last reply that arrived with no request pending, applied later through the plugin callback.
    /// </summary>
    private RaidDungeonsScore fbScore;
    public Dictionary<int, RaidDungeonsScore> raidDungeonsScoreDict = new Dictionary<int, RaidDungeonsScore>();

    public override void OnInitEvent(Window _win)
    {
        base.OnInitEvent(_win);

        raidDungeonsWindow = new RaidDungeonsWindow(_win);

        // The finish callback fires for both tween directions; OnWindowTweenScaleFinished closes
        // the window only when the target scale is zero.
        EventDelegate.Add(raidDungeonsWindow.windowTweenScale.onFinished, OnWindowTweenScaleFinished);

        UIEventListener.Get(raidDungeonsWindow.closeWindow.gameObject).onClick = OnCloseWindowClick;
        UIEventListener.Get(raidDungeonsWindow.raidDungeonFight.gameObject).onClick = OnInToBattleClick;
        UIEventListener.Get(raidDungeonsWindow.raidDungeonTask.receiveButton.gameObject).onClick = OnCompleteTheTask;
        UIEventListener.Get(raidDungeonsWindow.viewSoliderEntrance.gameObject).onClick = OnToViewSoliderClick;

        NetworkProtocol.RegisterHandler(7, 6, OnProcess_QuestDel);
        NetworkProtocol.RegisterHandler(2, 54, OnReceiveFBScore);

        OnRequestFB();
    }

    public override void OnOpen(Window _win)
    {
        base.OnOpen(_win);

        // Every open re-requests all grades, adding one to isactiveRequest per dungeon.
        RequestFBScore();

        raidDungeonsWindow.RefreshRaidDungeon_ButtonUIControl();

        TweenUtil.PlayerTweenScale(raidDungeonsWindow.windowTweenScale, true);
    }

    public override void OnClose(Window _win)
    {
        base.OnClose(_win);
    }

    public override void OnWindowTweenScaleFinished()
    {
        if (raidDungeonsWindow.windowTweenScale.to == Vector3.zero)
        {
            OnClose(myWindow);
        }
    }

    protected void OnCloseWindowClick(GameObject _obj)
    {
        // Closing goes through the tween: the window closes once the finish callback sees a zero
        // target scale.
        TweenUtil.PlayerTweenScale(raidDungeonsWindow.windowTweenScale,false);
    }

    protected void OnInToBattleClick(GameObject _obj)
    {
        GameData.globalData.sceneData.isUpdateGuild = false;

        int lv = GameData.globalData.playerData.heroInfoData.CurHeroInfo.lv;
        int fbID = GameData.globalData.windowData.mainGameData.curFBID;
        // Dungeon 2060 is refused below hero level 60 with a prompt, before any power check.
        if (fbID == 2060 && lv < 60)
        {
            Singleton<TipBoxManager>.Instance.ShowSystemPromptBox("60级以上才能进入此副本");
            return ;
        }

        // The fight button must carry a UserInfo with the dungeon's userID and power cost, or the
        // next line throws.
        UserInfo userInfo = _obj.GetComponent<UserInfo>();
        if (DataUtil.IsEnoughPowerPoint(54, userInfo.costPowerPoint))
        {
            GameData.globalData.windowData.mainGameData.isFight = false;
            NetInterface.client2game.p0201_fightFBNPC.Request(userInfo.userID);
            // The battle-end callback reopens this window by name.
            GameData.globalData.battleData.battleEndEvent = OnBattleEnd;
        }
    }

    protected void OnToViewSoliderClick(GameObject _obj)
    {
        raidDungeonsWindow.RefreshRaidDungeon_SoldierUIControl(GameData.globalData.windowData.mainGameData.curFBID);
    }

    protected void OnBattleEnd()
    {
        Singleton<WindowManager>.Instance.OpenWindow(myWindow.WindowName);
    }

    protected void OnCompleteTheTask(GameObject _obj)
    {
        if (raidDungeonsWindow.curMainTask != null)
        {
            raidDungeonsWindow.curMainTask.RequestComplete();
        }
    }

    // 获取每个副本获取的评分
    public void RequestFBScore()
    {
        MainGameData mainGameData = GameData.globalData.windowData.mainGameData;

        item_city _Item_City = TableManager.GetCityInfoConfig(mainGameData.curCityID);

        if (_Item_City == null)
        {
            Debug.LogError(string.Format("城市ID{0}, 配置表:item_City 中无该配置,看到这条信息请查看数据配置or找策划,谢谢!", mainGameData.curCityID));
            return;
        }

        List<item_dungeon> _Item_dungeonList = TableManager.GetLevelListByCity(_Item_City.CityID);

        if (_Item_dungeonList.Count > 0)
        {
            for (int i = 0, count = _Item_dungeonList.Count; i < count; i++)
            {
                item_dungeon _Item_dungeon = _Item_dungeonList[i];
                int _id = _Item_dungeon.LevelID;
                
                // One request per dungeon level of the current city; a city with five levels
                // raises isactiveRequest by five.
                OnRequestFBScore(_id);
            }
        }
    }

    public void OnRequestFBScore(int _id)
    {
        isactiveRequest ++;
        NetInterface.client2game.p0235_askFbGrade.Request(_id);
    }

    public void OnRequestFB()
    {
        // Stores the hero's current level as LastToFBLv before asking for dungeon data.
        GameData.globalData.playerData.heroInfoData.CurHeroInfo.LastToFBLv = GameData.globalData.playerData.heroInfoData.CurHeroInfo.Lv;
        NetInterface.client2game.p0231_askFB.Request();
    }

    public void OnReceiveFBScore(NetworkPacket _packet)
    {
        var _data = _packet.GetPacketData<p0236_fbGrade.data>();

        RaidDungeonsScore _raidDungeonsScore = new RaidDungeonsScore();
        _raidDungeonsScore.fbID = _data.id;
        _raidDungeonsScore.grade = _data.grade;

        // A later grade for the same id replaces the earlier one.
        raidDungeonsScoreDict[_data.id] = _raidDungeonsScore;

		// While requests are pending, the window refreshes at once. A reply with none pending is
		// stashed in fbScore, and refreshScore is handed to PluginInterface to apply later.
		if (isactiveRequest != 0)
		{
			raidDungeonsWindow.RefreshRaidDungeonScore (_raidDungeonsScore);
			isactiveRequest --;
		}
		else
		{
			fbScore = _raidDungeonsScore;
			Singleton<PluginInterface>.Instance.setFbRefreshScore(refreshScore);
		}
        
    }

	private void refreshScore()
	{
		if (fbScore != null)
		{
			raidDungeonsWindow.RefreshRaidDungeonScore (fbScore);
		}
	}

    /// <summary>
    /// 任务完成
    /// </summary>
    /// <param name="packet"></param>
    public void OnProcess_QuestDel(NetworkPacket packet)
    {
        // Quest removal only refreshes the dungeon buttons; the packet is not read.
        raidDungeonsWindow.RefreshRaidDungeon_ButtonUIControl();
    }
}
