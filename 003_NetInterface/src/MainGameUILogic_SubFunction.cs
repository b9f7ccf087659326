/*
 * Drives the main game screen's row of secondary buttons (PvP, Exchange, Gift, Shop) and keeps
 * their visibility and layout in step with game data. OnInitEvent looks up each button, tags it
 * with a UserInfo holding its function type and the event condition that unlocks it, wires its
 * click handler and adds it to subList. It also registers refresh delegates on login reward, main
 * game and hero data. Those delegates show or hide buttons from event tables, hero level and login
 * reward progress, and then pack the visible buttons leftward. Each click opens the named window
 * and turns off all main function states.
 */
using UnityEngine;
using System.Collections.Generic;

public class MainGameUILogic_SubFunction : UILogic
{
	//This is the level that shop is open
    public const int SHOPUNLOCKLEVEL = 10;
	protected UIImageButton exchange;
	protected UIImageButton pvp;
	protected UIImageButton shop;
    protected UIImageButton gifts;
    /// <summary>
    /// Local position of the PvP button, captured during init; it anchors the leftward layout in
    /// RefreshMainGameData.
    /// </summary>
    Vector3 initPos = Vector3.zero;


    /// <summary>
    /// All four buttons in the order they were set up. Each one carries a UserInfo, which
    /// RefreshMainGameData relies on without a null check.
    /// </summary>
    protected List<GameObject> subList = new List<GameObject>();
    /// <summary>
    /// Rebuilt on each RefreshMainGameData call with the non-Shop buttons whose event is open. Only
    /// these get repositioned.
    /// </summary>
    protected List<GameObject> newSubList = new List<GameObject>();


	public override void OnInitEvent (Window _win)
	{
        base.OnInitEvent(_win);
        

		pvp = _win.GetComponent<UIImageButton> ("SubFunction/UIImageButton_Pvp");
        UserInfo _info = CommonUtility.AddComponent<UserInfo>(pvp.gameObject);
        _info.typeName = MainFunctionType.PVP.ToString();
        _info.stringValue = FuncCondition_Dungeon.Arena.ToString();

        UIEventListener.Get(pvp.gameObject).onClick = OnToPVPClick;
        subList.Add(pvp.gameObject);
        // PvP's position is read before any layout runs, so the row always starts from where PvP
        // sits in the prefab.
        initPos = pvp.gameObject.transform.localPosition;

		exchange = _win.GetComponent<UIImageButton> ("SubFunction/UIImageButton_Exchange");
       _info = CommonUtility.AddComponent<UserInfo>(exchange.gameObject);
       _info.typeName = MainFunctionType.Exchange.ToString();
       _info.stringValue = FuncCondition_Dungeon.Exchange.ToString();
       UIEventListener.Get(exchange.gameObject).onClick = OnToExchangeWindowClick;
       subList.Add(exchange.gameObject);

        gifts = _win.GetComponent<UIImageButton>("SubFunction/UIImageButton_Gift");

        _info = CommonUtility.AddComponent<UserInfo>(gifts.gameObject);
        _info.typeName = MainFunctionType.Gift.ToString();
        _info.stringValue = FuncCondition_Dungeon.Gift.ToString();
        UIEventListener.Get(gifts.gameObject).onClick = OnToGiftsClick;
        subList.Add(gifts.gameObject);

        shop = _win.GetComponent<UIImageButton>("SubFunction/UIImageButton_Shop");
        _info = CommonUtility.AddComponent<UserInfo>(shop.gameObject);
        _info.typeName = MainFunctionType.Shop.ToString();
        // Shop has no dungeon condition; its visibility is decided by hero level against
        // SHOPUNLOCKLEVEL instead.
        _info.stringValue = FuncCondition_Dungeon.None.ToString();
        UIEventListener.Get(shop.gameObject).onClick = OnToShopClick;
        subList.Add(shop.gameObject);

        GameData.globalData.windowData.loginRewardData.onLoginRewardCountDownEvent = LoginRewardCountDownEvent;
	    GameData.globalData.windowData.loginRewardData.AddDelegate(LoginRewardRefreshData);

	    GameData.globalData.windowData.mainGameData.AddDelegate(RefreshMainGameData);
	    GameData.globalData.playerData.heroInfoData.AddDelegate(RefreshHeroData);
	}

	public override void OnOpen (Window _win)
	{
		base.OnOpen (_win);
	}

    public override void OnActiveEvent(Window _win)
    {
        base.OnActiveEvent(_win);
        // Sends a login reward request every time the window becomes active.
        NetInterface.client2game.p1601_askLoginReward.Request();
    }

    public void RefreshHeroData(GameData _data)
    {
        HeroInfoData _heroData = _data as HeroInfoData;
        // The Shop button shows only at hero level SHOPUNLOCKLEVEL (10) or above. For example,
        // level 9 hides it and level 10 shows it. The loop below also stores the result in
        // mainGameData.shopUnlock.
        shop.gameObject.SetActive(_heroData.CurHeroInfo.lv >= SHOPUNLOCKLEVEL);
        foreach (var item in subList)
        {
            UserInfo _info = item.GetComponent<UserInfo>();
            if (_info != null && _info.typeName == MainFunctionType.Shop.ToString())
            {
                item.gameObject.SetActive(_heroData.CurHeroInfo.lv >= SHOPUNLOCKLEVEL);
                GameData.globalData.windowData.mainGameData.shopUnlock = item.gameObject.activeSelf;
            }
        }
    }


	public void RefreshMainGameData(GameData _data)
	{
		MainGameData _mainData = _data as MainGameData;
        newSubList.Clear();
        foreach (var item in subList)
        {
            UserInfo _info = item.GetComponent<UserInfo>();
            // Both strings were written in OnInitEvent from enum names. Parsing ignores case and
            // would throw on a name that isn't in the enum.
            MainFunctionType _type = (MainFunctionType)System.Enum.Parse(typeof(MainFunctionType), _info.typeName, true);
            FuncCondition_Dungeon _condition = (FuncCondition_Dungeon)System.Enum.Parse(typeof(FuncCondition_Dungeon), _info.stringValue, true);
            
            bool _state = TableManager.IsDungeonEventOpen(_condition);
            // Shop never joins newSubList, so it is never moved by the layout loop; its state
            // comes from hero level rather than the event table.
            if (_type != MainFunctionType.Shop) //have to look check level after level up
            {
                if(_state) newSubList.Add(item);
            }
            else
            {
                _state = GameData.globalData.playerData.heroInfoData.CurHeroInfo.lv >= SHOPUNLOCKLEVEL;
            }


            //礼包显示和LoginReward数据有关
            
            if(_type == MainFunctionType.Gift)
            {
                // The Gift button is hidden when the current login reward's level equals 6 and is
                // achieved. It can still be in newSubList, because it was added from the event
                // state before this override.
                if (GameData.globalData.windowData.loginRewardData.CurLoginRewardInfo.level == 6 && GameData.globalData.windowData.loginRewardData.CurLoginRewardInfo.IsAchieved)
                {
                    _state = false;
                }
            }
            SetFunctionStateShow(_type, _state);
        }

        // Packs the listed buttons leftward at 85 units each from initPos.x, keeping each one's y
        // and z. For example, with initPos.x = 300, entries 0, 1 and 2 land at 300, 215 and 130.
        for (int i = 0; i < newSubList.Count; i++)
        {
            GameObject _obj = newSubList[i];
            Vector3 _pos = _obj.transform.localPosition;
            _pos.x = initPos.x - i * 85;
            _obj.transform.localPosition = _pos;
        }
	}


	public override void OnUpdateEvent (Window _win)
	{
		base.OnUpdateEvent (_win);
	}

	public override void OnClose (Window _win)
	{
		base.OnClose (_win);
	}
    /// <summary>
    /// Shows the gift's "Task" child once no seconds remain. It reapplies the same Gift visibility
    /// rule used in RefreshMainGameData: the event must be open and the level-6 achieved case hides
    /// it.
    /// </summary>
    protected void LoginRewardRefreshData(GameData _data)
    {
        int _time = GameData.globalData.windowData.loginRewardData.CurLoginRewardInfo.LeftSec;
        
        this.gifts.transform.FindChild("Task").gameObject.SetActive(_time<=0);
        
        bool _isAch = GameData.globalData.windowData.loginRewardData.CurLoginRewardInfo.IsAchieved;
        this.gifts.gameObject.SetActive(TableManager.IsDungeonEventOpen(FuncCondition_Dungeon.Gift) && !(GameData.globalData.windowData.loginRewardData.CurLoginRewardInfo.level == 6 && _isAch));
    }


    /// <summary>
    /// Called with the remaining seconds. It updates the gift's countdown label and shows "Task"
    /// when the count reaches zero or below.
    /// </summary>
    protected void LoginRewardCountDownEvent(int time)
    {
        UILabel _timeLabel = this.gifts.transform.FindChild("Label").GetComponent<UILabel>();
        
        this.gifts.transform.FindChild("Task").gameObject.SetActive(time <= 0);
        _timeLabel.text = TimeUtil.SecondsToTime_Twe(time);
    }

    #region Click 
    protected void OnToEventWindowClick(GameObject _obj)
    {
        Singleton<WindowManager>.Instance.OpenWindow("Event");
        MainGameUILogic_MainFunction.SetAllMainFunctionState(false);
    }
    protected void OnToRankingWindowClick(GameObject _obj)
    {
        Singleton<WindowManager>.Instance.OpenWindow("Ranking");
        MainGameUILogic_MainFunction.SetAllMainFunctionState(false);
    }

    protected void OnToExchangeWindowClick(GameObject _obj)
    {
        Singleton<WindowManager>.Instance.OpenWindow("Exchange");
        MainGameUILogic_MainFunction.SetAllMainFunctionState(false);
    }

	protected void OnToPVPClick(GameObject _obj)
	{
        Singleton<WindowManager>.Instance.OpenWindow("Pvp");
        MainGameUILogic_MainFunction.SetAllMainFunctionState(false);
	}
    protected void OnToShopClick(GameObject _obj)
    {
        Singleton<WindowManager>.Instance.OpenWindow("Shop");
        MainGameUILogic_MainFunction.SetAllMainFunctionState(false);
    }
    protected void OnToGiftsClick(GameObject _obj)
    {
        Singleton<WindowManager>.Instance.OpenWindow("Gift");
        // Hides the gift's "Task" marker as soon as the gift window is opened.
        this.gifts.transform.FindChild("Task").gameObject.SetActive(false);

        MainGameUILogic_MainFunction.SetAllMainFunctionState(false);
    }
    #endregion

    /// <summary>
    /// Sets the active state of every button tagged with the given type. Exchange's resulting state
    /// is also stored in mainGameData.exChangeUnlock.
    /// </summary>
    private void SetFunctionStateShow(MainFunctionType _type, bool _show)
    {
        foreach (var item in subList)
        {
            UserInfo _info = item.GetComponent<UserInfo>();
            
            if (_info != null && _info.typeName == _type.ToString())
            {
                item.gameObject.SetActive(_show);
                if (_info.typeName == MainFunctionType.Exchange.ToString())
                {
                    GameData.globalData.windowData.mainGameData.exChangeUnlock = _show;
                }
            }
        }
    }
}
