/*
 * Drives the post-battle settlement window. It binds the OK, double-reward and replay buttons,
 * copies the double-reward purchase count and gem cost into a shared control object, and redraws
 * soldiers when their data changes while the window is active. Buying a double reward takes two
 * steps: the click checks gems and sends a request, and only the server reply registered in
 * OnInitEvent advances the count. Closing resets the count and, outside a replay, fires the
 * battle-end callback. OnInitEvent must run before the static position lookup, because it stores
 * the window root that the lookup converts into.
 */
using UnityEngine;

//战斗胜利界面

public class BattleSettlementUILogic : UILogic
{
    /// <summary>
    /// Number of double-reward purchases so far, as reported by the server reply. It indexes
    /// doubleRewardCostGem and is reset to 0 in OnClose.
    /// </summary>
    protected int doubleRewardCount = 0;
    /// <summary>
    /// Gem cost of each successive purchase. Its length, 2, caps how many purchases the click
    /// handler allows.
    /// </summary>
    private int[] doubleRewardCostGem = { 20, 50 };
    protected static GameObject battleSettlementUIWindow;

    #region OnEvent
    /// <summary>
    /// Static, so every instance and the static GetBattleSettlementPos share one control set.
    /// </summary>
    static BattleSettlementUIControl battleSettlementUIControl = new BattleSettlementUIControl();

    public override void OnInitEvent(Window _win)
    {
        base.OnInitEvent(_win);
        battleSettlementUIControl.FindUIControl(_win);

        UIEventListener.Get(battleSettlementUIControl.ok.gameObject).onClick = OnToMainSceneClick;
        UIEventListener.Get(battleSettlementUIControl.doubleReward.gameObject).onClick = OnToRewardDoubleClick;
        UIEventListener.Get(battleSettlementUIControl.replay.gameObject).onClick = OnReplayClick;

        GameData.globalData.playerData.soliderGameData.AddDelegate(RefreshSoldier);

        // Replies for protocol (2, 52) go to OnReceiveDoubleReward, which is the only place the
        // count advances.
        NetworkProtocol.RegisterHandler(2, 52, OnReceiveDoubleReward);
        battleSettlementUIWindow = _win.uiGameObject;
    }

    public override void OnOpen(Window _win)
    {
        // Seeds the labels only when the window is not yet active, so opening an already active
        // window keeps the current count and cost.
        if (_win.Ative == false)
        {
            battleSettlementUIControl.doubleRewardCountNum = doubleRewardCount;
            battleSettlementUIControl.doubleRewardCostGemNum = doubleRewardCostGem[0];
            battleSettlementUIControl.RefreshSoldierUIControl();
            battleSettlementUIControl.RefreshUIControl();
        }

        // In a replay the count shows 2 and the cost shows the second entry, 50, overriding the
        // values seeded above.
        if (GameData.globalData.battleData.isReplay)
        {
            battleSettlementUIControl.doubleRewardCountNum = 2;
            battleSettlementUIControl.doubleRewardCostGemNum = doubleRewardCostGem[1];
            battleSettlementUIControl.RefreshUIControl();
        }
        base.OnOpen(_win);
    }

    /// <summary>
    /// Subscribed to soldier data changes in OnInitEvent, it redraws soldiers only while
    /// myWindow.Ative is true.
    /// </summary>
    public void RefreshSoldier(GameData _data)
    {
        if (myWindow.Ative == true)
        {
            battleSettlementUIControl.RefreshSoldierUIControl();
        }
    }

    public override void OnClose(Window _win)
    {
        base.OnClose(_win);
        // Because the count is reset here, the next opening seeds the first cost, 20.
        doubleRewardCount = 0;

        // OnReplayClick sets isReplay before calling OnClose, so a replay skips the battle-end
        // callback.
        if (!GameData.globalData.battleData.isReplay)
        {
            if (GameData.globalData.battleData.battleEndEvent != null)
            {
                GameData.globalData.battleData.battleEndEvent();
            }
        }

        GameData.globalData.windowData.pvpData.isPvp = false;
        GameData.globalData.windowData.mainGameData.isFight = true;
    }
    #endregion

    #region OnClick Event

    private void OnToMainSceneClick(GameObject _obj)
    {
        // Closing first, while isReplay is unchanged, lets the battle-end callback run before the
        // scene switch.
        OnClose(myWindow);
        StageManager.myStageManager.OpenSkip = true;
        StageManager.myStageManager.IsSkip = true;
        SceneManager.Instance.SwitchToScene(SceneType.MainScene);
        Singleton<SoundManager>.Instance.PlayBgm("Data/Music/Music_Main");
    }

    private void OnToRewardDoubleClick(GameObject _obj)
    {
        HeroInfo heroInfo = GameData.globalData.playerData.heroInfoData.CurHeroInfo;

        // With two costs, a count of 2 or more means no purchase is left, so the click does
        // nothing.
        if (doubleRewardCount >= doubleRewardCostGem.Length)
        {
            return;
        }

        // Checks gems against the next purchase's cost, e.g. 20 when the count is 0. The count
        // itself changes only when the reply arrives.
        if (DataUtil.IsEnoughGem(doubleRewardCostGem[doubleRewardCount], 0))
        {
            InRequestDoubleReward();
        }
    }

    private void OnReplayClick(GameObject _obj)
    {
        GameData.globalData.battleData.isReplay = true;
        OnClose(myWindow);
        Singleton<BattleFormal>.Instance.Replay();
    }

    #endregion

    #region Request

    private void InRequestDoubleReward()
    {
        NetInterface.client2game.p0233_buyFbReward.Request();
    }

    #endregion

    #region OncReceive

    private void OnReceiveDoubleReward(NetworkPacket _packet)
    {
        var data = _packet.GetPacketData<client2game.s2c.p0234_buyRewardTimes.data>();
        doubleRewardCount = data.times;
        battleSettlementUIControl.doubleRewardCountNum = doubleRewardCount;

        // Once the server count reaches 2, the cost label keeps its last value, 50, because there
        // is no further entry.
        if (doubleRewardCount < doubleRewardCostGem.Length)
        {
            battleSettlementUIControl.doubleRewardCostGemNum = doubleRewardCostGem[doubleRewardCount];
        }

        battleSettlementUIControl.RefreshUIControl();
    }

    /// <summary>
    /// Returns the matching reward slot's position in the settlement window's local space, or
    /// Vector3.zero when no reward control has the given id.
    /// </summary>
    public static Vector3 GetBattleSettlementPos(int _trainTableID)
    {
        foreach (RewardUIControl trainUI in battleSettlementUIControl.rewardUIControlList)
        {
            if (trainUI.id == _trainTableID)
            {
                return battleSettlementUIWindow.transform.InverseTransformPoint(trainUI.parent.transform.position);
            }
        }
        return Vector3.zero;
    }
    #endregion

}
