/*
 * Drives the alchemy window, where the player mixes a reagent to roll changes to the hero's four
 * stats and then either commits them or mixes again. OnInitEvent binds the widgets and reagent
 * toggles, subscribes to hero and main-game data changes, registers the three alchemy packet
 * handlers, and sends the first alchemy info request. Mixing goes OnDebuggingClick (cost check,
 * then the p0903 request), then OnReceiveAlchemyRefreshChange, which shows the proposed deltas and
 * enables Drink. OnDrinkClick sends p0905, and OnReceiveNewAlchemy writes the committed values
 * back. The cur* fields hold the last committed bonuses that these handlers share, and every
 * per-stat cap is the hero level times 4.
 */
using UnityEngine;
using client2game.c2s;
using client2game.s2c;

//炼金
public class AlchemyUILogic : UILogic
{
	/// <summary>
	/// Index 0 is the gold reagent and 1 to 3 the gem reagents; OnInitEvent stores these IDs on the
	/// toggles, OnSelectReagentClick copies the clicked one into curReagent, and OnDebuggingClick
	/// matches curReagent against these entries to pick the cost check.
	/// </summary>
	protected int[] REAGENT_ID = { 10001, 10002, 10003, 10004};
	/// <summary>
	/// NGUI color-tag prefixes: UP_TEXTCOLOR goes before deltas of zero or more together with a
	/// "+", DOWN_TEXTCOLOR before negative deltas and before costs the hero cannot pay.
	/// </summary>
	protected const string UP_TEXTCOLOR = "[96ff00]";
	protected const string DOWN_TEXTCOLOR = "[9b0000]";
	
	/// <summary>
	/// Gem prices of the reagents at REAGENT_ID indexes 1, 2 and 3; OnDebuggingClick checks them
	/// and HeroInfoDataRefresh shows them.
	/// </summary>
	protected const int REAGENT_VALUE_10002 = 5;
	protected const int REAGENT_VALUE_10003 = 20;
	protected const int REAGENT_VALUE_10004 = 90;

    /// <summary>
    /// Starts as the gold reagent, so mixing before any toggle is clicked is charged the gold
    /// price.
    /// </summary>
    protected int curReagent = 10001;
    /// <summary>
    /// The cur* values are the alchemy bonuses last committed by the server, set only by
    /// OnReceiveAlchemyInfo and OnReceiveNewAlchemy; OnReceiveAlchemyRefreshChange adds the
    /// proposed deltas to them, and SetInfo compares them with the cap.
    /// </summary>
    protected int curAgi = 0;
    protected int curInte = 0;
    protected int curSta = 0;
    protected int curStr = 0;

    /// <summary>
    /// Read again on every access, so it always reflects the hero currently selected in the global
    /// data.
    /// </summary>
    private HeroInfo curHeroInfo { get { return GameData.globalData.playerData.heroInfoData.CurHeroInfo; } }

    /// <summary>
    /// Target value of the intensity bar; while isShowIntensityBar is set, OnUpdateEvent eases the
    /// slider toward it.
    /// </summary>
    protected float intensityBarValue = 0.0f;
    protected bool isShowIntensityBar = false;

    protected UIImageButton close;
    protected UILabel agility;
    protected UILabel intelligence;
    protected UILabel stamina;
    protected UILabel strong;

    protected UISprite agility_Max;
    protected UISprite intelligence_Max;
    protected UISprite stamina_Max;
    protected UISprite strong_Max;

    protected UILabel addAgility;
    protected UILabel addIntelligence;
    protected UILabel addStamina;
    protected UILabel addStrong;

    protected UISprite addAgility_Max;
    protected UISprite addIntelligence_Max;
    protected UISprite addStamina_Max;
    protected UISprite addStrong_Max;

    protected UISlider intensityBar;
    protected UILabel debuggingLabel;
    protected UIImageButton debugging;
    protected UIImageButton drink;
    protected UISprite drinkBackGround;

    private UILabel goldValue;
    private UIToggle gold;
    private UIToggle gem1;
    private UIToggle gem2;
    private UIToggle gem3;

    /// <summary>
    /// Each hero* value is the base stat plus the equipment total and forms the left part of the
    /// "base+bonus" stat labels.
    /// </summary>
    private int heroAgility = 0;
    private int heroInterlligence = 0;
    private int heroStamina = 0;
    private int heroStrong = 0;


	//模型渲染
	protected UITexture alchemyHeroModel;
	protected ModelPreview heroModelPreview;

	public override void OnInitEvent( Window _win )
	{
		base.OnInitEvent( _win );
		
		//模型渲染
		alchemyHeroModel = _win.GetComponent<UITexture>( "Window/HeroModel" );
        // Scale tween for both opening and closing; its onFinished is hooked near the end of this
        // method so that closing can finish in OnWindowTweenScaleFinished.
        myWindowSacle = _win.GetComponent<TweenScale>("Window");                                //绑定缩放动画组件

        close = _win.GetComponent<UIImageButton>("Window/UIImageButton_Close");                 //绑定关闭组件

        agility = _win.GetComponent<UILabel>("Window/HeroInfo/UIGrid/agility/Label");           //绑定属性值文本

        intelligence = _win.GetComponent<UILabel>("Window/HeroInfo/UIGrid/intelligence/Label");

        stamina = _win.GetComponent<UILabel>("Window/HeroInfo/UIGrid/stamina/Label");

        strong = _win.GetComponent<UILabel>("Window/HeroInfo/UIGrid/strong/Label");

        agility_Max = _win.GetComponent<UISprite>("Window/HeroInfo/UIGrid/agility/Max");        //绑定属性满值UI

        intelligence_Max = _win.GetComponent<UISprite>("Window/HeroInfo/UIGrid/intelligence/Max");

        stamina_Max = _win.GetComponent<UISprite>("Window/HeroInfo/UIGrid/stamina/Max");

        strong_Max = _win.GetComponent<UISprite>("Window/HeroInfo/UIGrid/strong/Max");


        addAgility = _win.GetComponent<UILabel>("Window/Results/UIGrid/agility/Label");         //绑定加值文本

        addIntelligence = _win.GetComponent<UILabel>("Window/Results/UIGrid/intelligence/Label");

        addStamina = _win.GetComponent<UILabel>("Window/Results/UIGrid/stamina/Label");

        addStrong = _win.GetComponent<UILabel>("Window/Results/UIGrid/strong/Label");

        addAgility_Max = _win.GetComponent<UISprite>("Window/Results/UIGrid/agility/Max");      //绑定加值满值UI

        addIntelligence_Max = _win.GetComponent<UISprite>("Window/Results/UIGrid/intelligence/Max");

        addStamina_Max = _win.GetComponent<UISprite>("Window/Results/UIGrid/stamina/Max");

        addStrong_Max = _win.GetComponent<UISprite>("Window/Results/UIGrid/strong/Max");


        intensityBar = _win.GetComponent <UISlider>("Window/Results/Progress Bar");             //执行强度滑动条

        debugging = _win.GetComponent<UIImageButton>("Window/Debugging");
        debuggingLabel = _win.GetComponent<UILabel>("Window/Debugging/Label");

        drink = _win.GetComponent<UIImageButton>("Window/Drink");
        drinkBackGround = _win.GetComponent<UISprite>("Window/Drink/Background");
        //不可按
        drink.isEnabled = false;

//监听

        UIEventListener.Get(close.gameObject).onClick = OnCloseWindowClick;                    //监听关闭点击

        UIEventListener.Get(debugging.gameObject).onClick = OnDebuggingClick;                  //监听炼金点击

        UIEventListener.Get(drink.gameObject).onClick = OnDrinkClick;                          //监听灌注点击

        goldValue = _win.GetComponent<UILabel>("Window/BuyAgentia/UIGrid/gold/Label");         //金币

        gold = _win.GetComponent<UIToggle>("Window/BuyAgentia/UIGrid/gold");                    //试剂"Toggle"

        gem1 = _win.GetComponent<UIToggle>("Window/BuyAgentia/UIGrid/gem1");

        gem2 = _win.GetComponent<UIToggle>("Window/BuyAgentia/UIGrid/gem2");

        gem3 = _win.GetComponent<UIToggle>("Window/BuyAgentia/UIGrid/gem3");


        //绑定选择数据

        gold.GetComponent<UserInfo>().userID = REAGENT_ID[0];

        // The ID stored on each toggle lets a single shared click handler tell which reagent was
        // chosen.
        gem1.GetComponent<UserInfo>().userID = REAGENT_ID[1];

        gem2.GetComponent<UserInfo>().userID = REAGENT_ID[2];

        gem3.GetComponent<UserInfo>().userID = REAGENT_ID[3];

        UIEventListener.Get(gold.gameObject).onClick = OnSelectReagentClick;

        UIEventListener.Get(gem1.gameObject).onClick = OnSelectReagentClick;

        UIEventListener.Get(gem2.gameObject).onClick = OnSelectReagentClick;

        UIEventListener.Get(gem3.gameObject).onClick = OnSelectReagentClick;

        //刷新数据
        GameData.globalData.playerData.heroInfoData.AddDelegate(HeroInfoDataRefresh);

        // Data-change callbacks keep the costs, their colors and the reagent visibility current
        // while the window exists.
        GameData.globalData.windowData.mainGameData.AddDelegate(MainGameDataRefresh);

        //消息接受

        NetworkProtocol.RegisterHandler( ( int )ProtocolInfo.CATEGORY_ID.ALCHEMY, ( int )ProtocolInfo.ALCHEMY_PROTOCOL_TYPPE.s2c_alchemyInfo_VALUE, OnReceiveAlchemyInfo );

        // Handlers for the alchemy info, proposed change and committed alchemy packets, each keyed
        // by the alchemy category and its packet type.
        NetworkProtocol.RegisterHandler( ( int )ProtocolInfo.CATEGORY_ID.ALCHEMY, ( int )ProtocolInfo.ALCHEMY_PROTOCOL_TYPPE.s2c_refreshChange_VALUE, OnReceiveAlchemyRefreshChange );

        NetworkProtocol.RegisterHandler((int)ProtocolInfo.CATEGORY_ID.ALCHEMY, (int)ProtocolInfo.ALCHEMY_PROTOCOL_TYPPE.s2c_newAlchemy_VALUE, OnReceiveNewAlchemy);

        EventDelegate.Add(myWindowSacle.onFinished, this.OnWindowTweenScaleFinished);

        // Sent after the handlers above are registered, so OnReceiveAlchemyInfo is already in
        // place when the reply arrives.
        OnRequestAlchemy();

        _win.GroupID = 1;
	}

	public override void OnOpen(Window _win)
	{
		base.OnOpen( _win );
        // Refreshes the cost label and the base-plus-equipment totals before the model and the
        // opening animation are set up.
        SetInfo(curHeroInfo);
		//模型获取
        heroModelPreview = ModelPreviewManager.Instance.CreateModelPreview("炼金英雄");
        int config = BattleUtility.GetHeroModelID(GameData.globalData.playerData.heroInfoData.CurHeroInfo.classID, 0);
        heroModelPreview.SetModelPreview(config, CharacterType.HERO);
		//获取模型渲染
		alchemyHeroModel.mainTexture = heroModelPreview.GetRenderTexture;
        setHeroModelWuQi();
        Equeiment();

        // The window scales up on open; OnCloseWindowClick plays the reverse, and
        // OnWindowTweenScaleFinished closes the window once that shrink ends.
        TweenUtil.PlayerTweenScale(myWindowSacle, true);                    //弹出动画
	}

    /// <summary>
    /// Rebuilds the model's equipment: it clears the tracked table IDs and unequips the preview,
    /// then for every equipped SID scans all inventory entries for matches, records each match's
    /// table ID and equips it on the model.
    /// </summary>
    public void setHeroModelWuQi()
    {
        EquipmentData equipMentData = GameData.globalData.playerData.equipmentData;
        InventoryData invenData = GameData.globalData.playerData.inventoryData;
        // Clearing first stops table IDs from earlier opens from building up in the list.
        equipMentData.modelPreviewEquipMentTableIDList.Clear();
        if (heroModelPreview != null)
        {
            heroModelPreview.UnEqueimentItemToModel();
        }
        int equipPosition = 0;
        foreach (int sid in equipMentData.equipmentList)
        {
            //根据物品SID遍历出物品数据
            foreach (InventoryInfo invenInfo in invenData.inventoryDictionary.Values)
            {
                // This compares every inventory entry with each equipped SID, so the work grows
                // with equipment count times inventory size.
                if (invenInfo.sid == sid)
                {
                    InventoryInfo info = invenInfo;
                    info.dragItemType = DragItemType.Equip;
                    if (heroModelPreview != null)
                    {
                        equipMentData.modelPreviewEquipMentTableIDList.Add(info.tableID);
                        heroModelPreview.EqueimentItemToModel(info.tableID);                                //在模型上装备武器
                    }
                    // When a matched item has table ID 10229, the guide arrow is repositioned.
                    if (invenInfo.tableID == 10229)
                    {
                        GuideArrowUILogic.SetArrowPos();
                    }
                }
            }
            equipPosition++;
        }
    }
 
	public override void OnClose(Window _win)
	{
		base.OnClose(_win);
        // Updates the main-screen Alchemy function state each time this window closes.
        MainGameUILogic_MainFunction.SetMainFunctionState( MainFunctionType.Alchemy );
		//关闭模型
        if (heroModelPreview != null)
        {
            // Releases the preview made in OnOpen, using the tag it was created under.
            ModelPreviewManager.Instance.DestroyModelPreview(heroModelPreview.tag);
        }
	}

    public override void OnWindowTweenScaleFinished()
    {
        // A zero target scale means the closing shrink just finished; the opening tween also fires
        // this event but does not close the window.
        if (myWindowSacle.to == Vector3.zero)
        {
            OnClose(myWindow);
        }
    }

	//刷新数据
    protected void HeroInfoDataRefresh(GameData _data)
    {
        // The data object passed in is treated as HeroInfoData, and SetInfo runs first so the gold
        // label holds the plain formatted cost before it is recolored.
        HeroInfoData curheroInfoData = _data as HeroInfoData;
        SetInfo(curheroInfoData.CurHeroInfo);
        //炼金价格检测
        int goldRefresh = curheroInfoData.CurHeroInfo.Lv * curheroInfoData.CurHeroInfo.Lv * 5 + 500;
        if (curheroInfoData.CurHeroInfo.gold < goldRefresh)
        {
            // When the hero cannot pay, the red tag is put in front of the existing label text, so
            // the number stays and only its color changes.
            goldValue.text = DOWN_TEXTCOLOR + goldValue.text;
        }
        else
        {
            goldValue.text = UIUtil.CountToString(goldRefresh);
        }
        //试剂
        UILabel cost = CommonUtility.FindInChild<UILabel>(gem1.gameObject, "Label");
        if (curheroInfoData.CurHeroInfo.gem < REAGENT_VALUE_10002)
        {
            cost.text = DOWN_TEXTCOLOR + cost.text;
        }
        else
        {
            cost.text = REAGENT_VALUE_10002.ToString();
        }
        //试剂
        cost = CommonUtility.FindInChild<UILabel>(gem2.gameObject, "Label");
        if (curheroInfoData.CurHeroInfo.gem < REAGENT_VALUE_10003)
        {
            cost.text = DOWN_TEXTCOLOR + cost.text;
        }
        else
        {
            cost.text = REAGENT_VALUE_10003.ToString();
        }
        //试剂
        cost = CommonUtility.FindInChild<UILabel>(gem3.gameObject, "Label");
        if (curheroInfoData.CurHeroInfo.gem < REAGENT_VALUE_10004)
        {
            cost.text = DOWN_TEXTCOLOR + cost.text;
        }
        else
        {
            cost.text = REAGENT_VALUE_10004.ToString();
        }
    }


    protected void MainGameDataRefresh( GameData _data )
    {
        // Each reagent toggle is shown only while its dungeon function condition is open.
        gold.gameObject.SetActive( TableManager.IsDungeonEventOpen( FuncCondition_Dungeon.Alchemy1 ) );
        gem1.gameObject.SetActive( TableManager.IsDungeonEventOpen( FuncCondition_Dungeon.Alchemy2 ) );
        gem2.gameObject.SetActive( TableManager.IsDungeonEventOpen( FuncCondition_Dungeon.Alchemy3 ) );
        gem3.gameObject.SetActive( TableManager.IsDungeonEventOpen( FuncCondition_Dungeon.Alchemy4 ) );
    }

    /// <summary>
    /// Sets the gold price label, recomputes the base-plus-equipment totals, and shows the Max
    /// markers for committed bonuses that have reached the cap.
    /// </summary>
    private void SetInfo( HeroInfo _heroInfo )
    {
        int LV = _heroInfo.Lv;
        goldValue.text = UIUtil.CountToString(LV * LV * 5 + 500);

        heroAgility         = _heroInfo.Agility  	  + GameData.globalData.playerData.equipmentData.equipMentAddTotal_Agility;
        heroInterlligence   = _heroInfo.Intelligence  + GameData.globalData.playerData.equipmentData.equipMentAddTotal_Intelligence;
        heroStamina         = _heroInfo.Stamina       + GameData.globalData.playerData.equipmentData.equipMentAddTotal_Stamina;
        heroStrong          = _heroInfo.Strong        + GameData.globalData.playerData.equipmentData.equipMentAddTotal_Strong;

        // The cap per stat is level times 4, for example Lv 10 gives 40, so a committed bonus of
        // 40 or more shows the Max marker.
        int maxValue = curHeroInfo.Lv * 4;
        strong_Max.gameObject.SetActive(curStr >= maxValue);
        agility_Max.gameObject.SetActive(curAgi >= maxValue);
        stamina_Max.gameObject.SetActive(curSta >= maxValue);
        intelligence_Max.gameObject.SetActive(curInte >= maxValue);
    }

    public override void OnUpdateEvent(Window _win)
    {
        base.OnUpdateEvent(_win);
        //执行强度
        if (isShowIntensityBar)
        {
            // Each frame moves 10% of the remaining distance; from 0 toward 0.5 the values go
            // 0.05, 0.095, 0.1355, and so on.
            intensityBar.value = Mathf.Lerp(intensityBar.value, intensityBarValue, 0.1f);
            // The foreground is hidden near zero, and updating stops once the value drops below
            // 0.001, which happens after OnReceiveNewAlchemy sets the target to 0.
            intensityBar.transform.FindChild("Foreground").gameObject.SetActive(intensityBar.value > 0.001f);
            if (intensityBar.value < 0.001f)
                isShowIntensityBar = false;
        }
    }

	//炼金界面关闭
    protected void OnCloseWindowClick(GameObject _obj)
    {
        // Only starts the shrink; the real close waits for OnWindowTweenScaleFinished.
        TweenUtil.PlayerTweenScale(myWindowSacle, false);
    }


    //========================================================================================================
    ////试剂选择
    protected void OnSelectReagentClick( GameObject _obj )
    {
        UserInfo info = _obj.GetComponent<UserInfo>();
        // The userID was set on each toggle in OnInitEvent.
        curReagent = info.userID;
        Equeiment();
    }

    private void Equeiment()
    {
    }
    
    //炼金
    protected void OnDebuggingClick(GameObject _obj)
    {
        HeroInfo curheroInfoData = GameData.globalData.playerData.heroInfoData.CurHeroInfo;
        // A reagent is only charged if the hero can afford it; if curReagent matches none of the
        // four IDs, the request is sent without a check.
        if (curReagent == REAGENT_ID[0])
        {
            int goldRefresh = curheroInfoData.Lv * curheroInfoData.Lv * 5 + 500;
            // When the check fails, the method returns and no request is sent.
            if (!DataUtil.IsEnoughGold( goldRefresh )) return;
        }
        else if (curReagent == REAGENT_ID[1])
        {
            if (!DataUtil.IsEnoughGem( REAGENT_VALUE_10002 )) return;
        }
        else if (curReagent == REAGENT_ID[2])
        {
            if (!DataUtil.IsEnoughGem( REAGENT_VALUE_10003 )) return;
        }
        else if (curReagent == REAGENT_ID[3])
        {
            if (!DataUtil.IsEnoughGem( REAGENT_VALUE_10004 )) return;
        }
        // Asks the server to mix with the chosen reagent; the result comes back through
        // OnReceiveAlchemyRefreshChange.
        NetInterface.client2game.p0903_refreshAlchemy.Request(curReagent);
    }

    //灌注
    protected void OnDrinkClick(GameObject _obj)
    {
        // Commits the proposal currently shown and sends no arguments; OnReceiveNewAlchemy then
        // writes the committed values.
        NetInterface.client2game.p0905_chooseChange.Request();
    }

    //炼金数据请求
    protected void OnRequestAlchemy()
    {
        NetInterface.client2game.p0901_askAlchemy.Request();
    }

    //炼金数据刷新接受
    protected void OnReceiveAlchemyInfo(NetworkPacket _packet)
    {
        // Full state refresh: the method recomputes the hero totals, stores the committed bonuses,
        // writes the "base+bonus" and delta labels, sets the Max markers and replaces the shared
        // AlchemyAddData.
        var packetData = _packet.GetPacketData<client2game.s2c.p0902_alchemyInfo.data>();

        heroAgility = curHeroInfo.Agility  + GameData.globalData.playerData.equipmentData.equipMentAddTotal_Agility;
        heroInterlligence = curHeroInfo.Intelligence + GameData.globalData.playerData.equipmentData.equipMentAddTotal_Intelligence;
        heroStamina = curHeroInfo.Stamina + GameData.globalData.playerData.equipmentData.equipMentAddTotal_Stamina;
        heroStrong = curHeroInfo.Strong + GameData.globalData.playerData.equipmentData.equipMentAddTotal_Strong;

        // Stored so that later deltas in OnReceiveAlchemyRefreshChange are added to these
        // committed values.
        curStr = packetData.str;
        curAgi = packetData.agi;
        curSta = packetData.sta;
        curInte = packetData.inte;

        string addValueSymbol = "+";
        string templeString = string.Empty;
        int maxValue = curHeroInfo.Lv*4;

        
        strong_Max.gameObject.SetActive(packetData.str >= maxValue);
        // For example, a base-plus-equipment strength of 50 with a bonus of 12 shows "50+12".
        strong.text = heroStrong + addValueSymbol + packetData.str;
        if (packetData.str >= maxValue)
        {
            strong.text = heroStrong + addValueSymbol + packetData.str + string.Empty;
            strong_Max.gameObject.SetActive(true);
        }

        // A negative delta keeps its own minus sign, so -3 shows as "[9b0000]-3"; zero or more
        // gets green and a plus sign, so 5 shows as "[96ff00]+5".
        if (packetData.strFix < 0)
            templeString = DOWN_TEXTCOLOR;
        else if (packetData.strFix >= 0)
            templeString = UP_TEXTCOLOR + "+";

        // The delta's own Max marker compares the delta itself with the level cap.
        addStrong_Max.gameObject.SetActive(packetData.strFix >= maxValue);
        addStrong.text = templeString + packetData.strFix;
        //===================================================================================================
        agility.text = heroAgility + addValueSymbol + packetData.agi;
        if (packetData.agi >= maxValue)
        {
            agility.text = heroAgility + addValueSymbol + packetData.agi + string.Empty;
            agility_Max.gameObject.SetActive(true);
        }

        if (packetData.agiFix < 0)
            templeString = DOWN_TEXTCOLOR;
        else if (packetData.agiFix >= 0)
            templeString = UP_TEXTCOLOR + "+";
        
        agility_Max.gameObject.SetActive(packetData.agi >= maxValue);
        addAgility_Max.gameObject.SetActive(packetData.agiFix >= maxValue);
        addAgility.text = templeString + packetData.agiFix;
        //===================================================================================================
        stamina.text = heroStamina + addValueSymbol + packetData.sta;
        if (packetData.sta >= curHeroInfo.Lv * 4)
        {
            stamina.text = heroStamina + addValueSymbol + packetData.sta + string.Empty;
            stamina_Max.gameObject.SetActive(true);
        }

        if (packetData.staFix < 0)
            templeString = DOWN_TEXTCOLOR;
        else if (packetData.staFix >= 0)
            templeString = UP_TEXTCOLOR + "+";

        stamina_Max.gameObject.SetActive(packetData.sta >= maxValue);
        addStamina_Max.gameObject.SetActive(packetData.staFix >= maxValue);
        addStamina.text = templeString + packetData.staFix;

        //===================================================================================================
        intelligence.text = heroInterlligence + addValueSymbol + packetData.inte;
        if (packetData.inte >= curHeroInfo.Lv * 4)
        {
            intelligence.text = heroInterlligence + addValueSymbol + packetData.inte + string.Empty;
            intelligence_Max.gameObject.SetActive(true);
        }

        if (packetData.inteFix < 0)
            templeString = DOWN_TEXTCOLOR;
        else if (packetData.inteFix >= 0)
            templeString = UP_TEXTCOLOR + "+";

        intelligence_Max.gameObject.SetActive(packetData.inte >= maxValue);
        addIntelligence_Max.gameObject.SetActive(packetData.inteFix >= maxValue);
        addIntelligence.text = templeString + packetData.inteFix;

        // A new object with the committed bonuses is stored on the shared hero data, where other
        // code can read it.
        GameData.globalData.playerData.heroInfoData.addAlchemyData = new AlchemyAddData();
        GameData.globalData.playerData.heroInfoData.addAlchemyData.addStrong = packetData.str;
        GameData.globalData.playerData.heroInfoData.addAlchemyData.addAgility = packetData.agi;
        GameData.globalData.playerData.heroInfoData.addAlchemyData.addStamina = packetData.sta;
        GameData.globalData.playerData.heroInfoData.addAlchemyData.addIntelligence = packetData.inte;
    }

    //炼金属性数据修改接受
    protected void OnReceiveAlchemyRefreshChange(NetworkPacket _packet)
    {
        // Shows only the proposed deltas and leaves the cur* values unchanged, because nothing is
        // committed until the OnReceiveNewAlchemy packet arrives.
        var packetData = _packet.GetPacketData<client2game.s2c.p0904_refreshChange.data>();
        int maxValue = curHeroInfo.Lv * 4;

        //============================================================================================

        string templeString = string.Empty;

        if (packetData.agiFix < 0)
            templeString = DOWN_TEXTCOLOR;
        else if (packetData.agiFix >= 0)
            templeString = UP_TEXTCOLOR + "+";

        // Same color and Max rules as in OnReceiveAlchemyInfo, applied here to each delta label.
        addAgility_Max.gameObject.SetActive(packetData.agiFix >= maxValue);
        addAgility.text = templeString + packetData.agiFix;

        //============================================================================================
        templeString = string.Empty;

        if (packetData.strFix < 0)
            templeString = DOWN_TEXTCOLOR;
        else if (packetData.strFix >= 0)
            templeString = UP_TEXTCOLOR + "+";

        addStrong_Max.gameObject.SetActive(packetData.strFix >= maxValue);
        addStrong.text = templeString + packetData.strFix;

        //============================================================================================

        templeString = string.Empty;

        if (packetData.inteFix < 0)
            templeString = DOWN_TEXTCOLOR;
        else if (packetData.inteFix >= 0)
            templeString = UP_TEXTCOLOR + "+";

        addIntelligence_Max.gameObject.SetActive(packetData.inteFix >= maxValue);
        addIntelligence.text = templeString + packetData.inteFix;

        //============================================================================================
        templeString = string.Empty;
        if (packetData.staFix < 0)
            templeString = DOWN_TEXTCOLOR;
        else if (packetData.staFix >= 0)
            templeString = UP_TEXTCOLOR + "+";

        addStamina_Max.gameObject.SetActive(packetData.staFix >= maxValue);
        addStamina.text = templeString + packetData.staFix;

        //============================================================================================
        int totalStrong = curStr + packetData.strFix;
        int totalAgility = curAgi + packetData.agiFix;
        int totalStamin = curSta + packetData.staFix;
        int totalIntelligen = curInte + packetData.inteFix;
        // Sum of committed bonus plus delta over all four stats, which feeds the intensity bar
        // below.
        int intensityBarValue_Int = totalStrong + totalAgility + totalStamin + totalIntelligen;
        // Maps the sum onto the bar with a floor of 30/160: at Lv 10 the four caps total 160, so a
        // sum of 80 gives (30 + 0.5 * 130) / 160 = 95 / 160 ≈ 0.59, a sum of 0 gives about 0.19,
        // and a full sum gives 1.
        intensityBarValue = (30 + ((float)intensityBarValue_Int / (curHeroInfo.Lv * 4 * 4) * 130)) / 160;
        isShowIntensityBar = true;

        //============================================================================================

        debuggingLabel.text = "继续混合";
        int addValue = packetData.strFix + packetData.agiFix + packetData.staFix + packetData.inteFix;
        // A net delta of zero or less uses the "03" button sprites and a positive one uses the
        // normal sprites; Drink is enabled either way, so even a loss can be committed.
        if (addValue <= 0)
        {
            drink.normalSprite = "AlchemyButton03_N";
            drink.hoverSprite = "AlchemyButton03_N";
            drink.pressedSprite = "AlchemyButton03_A";
            drinkBackGround.spriteName = "AlchemyButton03_N";
        }
        else
        {
            drink.normalSprite = "AlchemyButton_N";
            drink.hoverSprite = "AlchemyButton_N";
            drink.pressedSprite = "AlchemyButton_A";
            drinkBackGround.spriteName = "AlchemyButton_N";
        }
        drink.isEnabled = true;
    }
    //灌注数据刷新接受
    protected void OnReceiveNewAlchemy(NetworkPacket _packet)
    {
        // Applies a committed result: the method rewrites the "base+bonus" labels, stores the new
        // cur* values, sends the bar back to zero, disables Drink, replaces the shared
        // AlchemyAddData and clears the delta display.
        var packetData = _packet.GetPacketData<client2game.s2c.p0907_newAlchemy.data>();

        string addValueSymbol = "+";
        string templeString = string.Empty;
        //====================================================================================================
        int maxValue = curHeroInfo.Lv * 4;
        strong_Max.gameObject.SetActive(packetData.str >= maxValue);
        // The hero* totals here are the ones last computed by SetInfo or OnReceiveAlchemyInfo;
        // templeString is empty, so nothing is appended.
        strong.text = heroStrong.ToString() + addValueSymbol + packetData.str.ToString() + templeString;

        //====================================================================================================
        templeString = string.Empty;

        agility_Max.gameObject.SetActive(packetData.agi >= maxValue);
        agility.text = heroAgility.ToString() + addValueSymbol + packetData.agi.ToString() + templeString;

        //====================================================================================================
        templeString = string.Empty;
        
        stamina_Max.gameObject.SetActive(packetData.sta >= maxValue);
        stamina.text = heroStamina.ToString() + addValueSymbol + packetData.sta.ToString() + templeString;

        //====================================================================================================
        templeString = string.Empty;

        intelligence_Max.gameObject.SetActive(packetData.inte >= maxValue);
        intelligence.text = heroInterlligence.ToString() + addValueSymbol + packetData.inte.ToString() + templeString;

        // These become the base that OnReceiveAlchemyRefreshChange adds its deltas to next time.
        curStr = packetData.str;
        curAgi = packetData.agi;
        curSta = packetData.sta;
        curInte = packetData.inte;

        // A zero target makes OnUpdateEvent ease the bar down until it falls below 0.001 and
        // stops.
        intensityBarValue = 0;
        isShowIntensityBar = true;
        // Drink stays off until the next mix result enables it again.
        drink.isEnabled = false;

        GameData.globalData.playerData.heroInfoData.addAlchemyData = new AlchemyAddData();
        GameData.globalData.playerData.heroInfoData.addAlchemyData.addStrong = packetData.str;
        GameData.globalData.playerData.heroInfoData.addAlchemyData.addAgility = packetData.agi;
        GameData.globalData.playerData.heroInfoData.addAlchemyData.addStamina = packetData.sta;
        GameData.globalData.playerData.heroInfoData.addAlchemyData.addIntelligence = packetData.inte;

        // Delta labels go back to plain "0" with no color tag, ready for the next mix.
        addAgility.text = "0";
        addIntelligence.text = "0";
        addStamina.text = "0";
        addStrong.text = "0";
        addStamina_Max.gameObject.SetActive(false);
        addAgility_Max.gameObject.SetActive(false);
        addStrong_Max.gameObject.SetActive(false);
        addIntelligence_Max.gameObject.SetActive(false);
        debuggingLabel.text = "混合";
    }
}
