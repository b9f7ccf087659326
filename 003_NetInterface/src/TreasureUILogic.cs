/*
 * Runs the treasure-digging window: on init it binds widgets, wires clicks, registers network
 * handlers (19,2), (19,5) and (19,6), then asks the server for the mining data. The info reply
 * rebuilds the shared TreasureData layer dictionary and builds the layer-1 mine and reward grids.
 * Dig clicks check the cost and send a dig request; reward and entrance replies update the shared
 * data and the current layer's sprites. Moving between layers is split in two: GoLayer fades a
 * mask in and sets isGoNextLayer, and OnUpdateEvent finishes the switch once that tween stops.
 * curLayer, times and the per-layer reward arrays are shared by all of these paths.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using client2game.c2s;
using client2game.s2c;
using p1302_dimingInfo = client2game.s2c.p1302_dimingInfo;
using p1305_rewardPos = client2game.s2c.p1305_rewardPos;
using p1306_layerActivePos = client2game.s2c.p1306_layerActivePos;

public class TreasureUILogic : UILogic
{

    #region Enum
    /// <summary>
    /// Layers are numbered from 1. The same number minus one indexes maxRewardNumArray and
    /// rewardCountArray, and it multiplies the gem price.
    /// </summary>
    public const int LAYER_1 = 1;
    public const int LAYER_2 = 2;
    public const int LAYER_3 = 3;
    #endregion

    #region Property
    /// <summary>
    /// Both properties read the global data on every access, so they always return the current
    /// shared treasure data and the current hero.
    /// </summary>
    private TreasureData TreasureDataInfo
    {
        get { return GameData.globalData.windowData.treasureData; }
    }

    private HeroInfo CurHeroInfo
    {
        get { return GameData.globalData.playerData.heroInfoData.CurHeroInfo; }
    }
    #endregion

    #region Field
    /// <summary>
    /// Selects which grids, dictionaries and array slots every handler uses. ResetMining sets it
    /// back to 1.
    /// </summary>
    protected int curLayer = LAYER_1; //当前层
    /// <summary>
    /// 2 is the gold shovel and 1 is the gem shovel, as OnDigClick checks. OnShovelToolsClick sets
    /// it from the clicked button's UserInfo.
    /// </summary>
    protected int curShovelID = 2; //当前铲子ID
    /// <summary>
    /// Filled from the clicked mine object's name in OnDigClick.
    /// </summary>
    protected int curMinesID = -1; //当前id
    protected bool curMinesHaveDug = true; //当前id是否被挖过
    /// <summary>
    /// Counts dug positions across all layers and feeds the gold price formula. It is summed from
    /// the info packet and then incremented once per reward packet.
    /// </summary>
    protected int times = 0; //挖的次数
    protected int GolodCost; //金币汤匙的价格
    protected int GemCost;//元宝汤匙的价格
    /// <summary>
    /// True from GoLayer until OnUpdateEvent completes the switch. While it is set, further layer
    /// changes and dig clicks on the entrance are ignored.
    /// </summary>
    protected bool isGoNextLayer;
    /// <summary>
    /// Entrance position on the current layer; 0 means no entrance has been found yet.
    /// </summary>
    protected int curActivePos = 0; //当前层激活位置

    /// <summary>
    /// Index is layer minus one, and the value is the number of positions in that layer's posList.
    /// </summary>
    protected int[] maxRewardNumArray = new int[3]; //当前挖掘层的最大奖励数
    /// <summary>
    /// Starts as the count of posList entries above 0 when the info packet arrives, and is raised
    /// by one per reward packet.
    /// </summary>
    protected int[] rewardCountArray = new int[3];  //当前奖励数
    #endregion

    #region UI定义
    //UI定义
    protected ModelPreview modelPreview;
    protected UIImageButton close;
    protected UITexture model; //模型预览
    protected UILabel shovel_GoldValue; //黄金铲子的价格
    protected UILabel shovel_GemValue; //钻石铲子的价格
    protected UIImageButton shovel_Gold;//黄金铲子
    protected UIImageButton shovel_Gem; //钻石铲子
    protected UILabel retrunLastLayerText; //返回第N层
    protected UIImageButton returnLastLayer; //返回上一层
    protected UILabel rewardNum; //挖掘到的奖励数
    protected UISprite backGround_MinesMask;

    //奖励道具的Grid
    protected UIGrid miningItemGrid_Layer1;
    protected UIGrid miningItemGrid_Layer2;
    protected UIGrid miningItemGrid_Layer3;

    //挖掘墙体的Grid
    protected GameObject minesGrid_Layer1;
    protected GameObject minesGrid_Layer2;
    protected GameObject minesGrid_Layer3;

    //层的描述
    protected Dictionary<int, GameObject> miningItemDic_Layer1 = new Dictionary<int, GameObject>();
    protected Dictionary<int, GameObject> miningItemDic_Layer2 = new Dictionary<int, GameObject>();
    protected Dictionary<int, GameObject> miningItemDic_Layer3 = new Dictionary<int, GameObject>();

    //挖掘墙体的方位存储; //key 位置 ; //value 墙的层
    protected Dictionary<int, UISprite> minesDic_Layer1 = new Dictionary<int, UISprite>();
    protected Dictionary<int, UISprite> minesDic_Layer2 = new Dictionary<int, UISprite>();
    protected Dictionary<int, UISprite> minesDic_Layer3 = new Dictionary<int, UISprite>();
    #endregion

    /// <summary>
    /// Handlers are registered before OnRequestMiningInfo is called, so the (19,2) reply finds
    /// OnReceiveMiningInfo. Both shovel buttons share one click handler; the UserInfo on each
    /// button tells them apart.
    /// </summary>
    public override void OnInitEvent(Window _win)
    {
        base.OnInitEvent(_win);
        close = _win.GetComponent<UIImageButton>("Window/UIImageButton_Close");
        model = _win.GetComponent<UITexture>("Window/Texture_Model");
        shovel_GoldValue = _win.GetComponent<UILabel>("Window/Shovel_Gold/Value");
        shovel_GemValue = _win.GetComponent<UILabel>("Window/Shovel_Gem/Value");
        shovel_Gold = _win.GetComponent<UIImageButton>("Window/Shovel_Gold");
        shovel_Gem = _win.GetComponent<UIImageButton>("Window/Shovel_Gem");

        rewardNum = _win.GetComponent<UILabel>("Window/RemainingTitle/value");
        miningItemGrid_Layer1 = _win.GetComponent<UIGrid>("Window/ScrollView_Item/UIGrid_Layer_1");
        miningItemGrid_Layer2 = _win.GetComponent<UIGrid>("Window/ScrollView_Item/UIGrid_Layer_2");
        miningItemGrid_Layer3 = _win.GetComponent<UIGrid>("Window/ScrollView_Item/UIGrid_Layer_3");
        minesGrid_Layer1 = _win.GetGameObject("Window/UIGrid_Mining_Layer_1");
        minesGrid_Layer2 = _win.GetGameObject("Window/UIGrid_Mining_Layer_2");
        minesGrid_Layer3 = _win.GetGameObject("Window/UIGrid_Mining_Layer_3");
        backGround_MinesMask = _win.GetComponent<UISprite>("Window/BackGround_MinesMask");
        returnLastLayer = _win.GetComponent<UIImageButton>("Window/Return");
        retrunLastLayerText = _win.GetComponent<UILabel>("Window/Return/Label");
        // Initial label for layer 1; OnUpdateEvent rewrites it on every layer switch.
        retrunLastLayerText.text = "第一层";

        UIEventListener.Get(close.gameObject).onClick = OnCloseWindowClick;
        UIEventListener.Get(shovel_Gold.gameObject).onClick = OnShovelToolsClick;
        UIEventListener.Get(shovel_Gem.gameObject).onClick = OnShovelToolsClick;
        UIEventListener.Get(returnLastLayer.gameObject).onClick = OnReturnLastLayerClick;

        GameData.globalData.windowData.treasureData.AddDelegate(MiningDataRefresh);
        GameData.globalData.playerData.heroInfoData.AddDelegate(HeroInfoDataRefresh);
        NetworkProtocol.RegisterHandler(19, 2, OnReceiveMiningInfo);
        //领取到奖励成功
        NetworkProtocol.RegisterHandler(19, 5, OnReveiveRewardPos);
        //进入下一层
        NetworkProtocol.RegisterHandler(19, 6, OnLayerActivePos);
        //打开挖宝界面 , 请求挖宝界面数据
        OnRequestMiningInfo();

        _win.GroupID = 1;
    }

    public override void OnOpen(Window _win)
    {
        base.OnOpen(_win);
        TreasureDataInfo.Refresh();

        // A fresh preview is created on every open and destroyed by its tag in OnClose. Its render
        // texture is shown in the model widget at 200 by 200.
        modelPreview = Singleton<ModelPreviewManager>.Instance.CreateModelPreview("英雄");
        int heroModelID = BattleUtility.GetHeroModelID(GameData.globalData.playerData.heroInfoData.CurHeroInfo.classID, 0);
        modelPreview.SetModelPreview(heroModelID, CharacterType.HERO);
        model.mainTexture = modelPreview.GetRenderTexture;
        model.width = 200;
        model.height = 200;

        setHeroModelWuQi();
    }

    /// <summary>
    /// Clears the preview's equipment list and the model's equipment, then for each equipped sid
    /// scans every inventory entry for that sid. Each match is tagged as Equip and its table id is
    /// attached to the preview.
    /// </summary>
    public void setHeroModelWuQi()
    {
        EquipmentData equipmentData = GameData.globalData.playerData.equipmentData;
        InventoryData inventoryData = GameData.globalData.playerData.inventoryData;

        equipmentData.modelPreviewEquipMentTableIDList.Clear();
        if (modelPreview != null)
        {
            modelPreview.UnEqueimentItemToModel();
        }
        foreach (int sid in equipmentData.equipmentList)
        {
            foreach (InventoryInfo inventoryInfo in inventoryData.inventoryDictionary.Values)
            {
                if (inventoryInfo.sid == sid)
                {
                    InventoryInfo info = inventoryInfo;
                    info.dragItemType = DragItemType.Equip;
                    if (modelPreview != null)
                    {
                        equipmentData.modelPreviewEquipMentTableIDList.Add(info.tableID);
                        modelPreview.EqueimentItemToModel(info.tableID); 
                    }
                    if (inventoryInfo.tableID == 10229) //如果这个武器是神藤弓直接显示箭头
                    {
                        GuideArrowUILogic.SetArrowPos();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs every frame but does nothing until a layer switch is pending and the mask's TweenAlpha
    /// has disabled itself, meaning the fade-in started by GoLayer has finished. It then swaps the
    /// active grids, builds layer 2 or 3 the first time that layer is entered, and fades the mask
    /// back out.
    /// </summary>
    public override void OnUpdateEvent(Window _win)
    {
        base.OnUpdateEvent(_win);
        //每帧刷新
        TweenAlpha ta = backGround_MinesMask.GetComponent<TweenAlpha>();
        //如果背景Mask已经结束的话
        if (!ta.enabled && isGoNextLayer)
        {
            // Cleared first so the switch body runs only once per GoLayer call.
            isGoNextLayer = false;

            //启用对应勾选层的UIGrid 禁用其他层的Grid
            if (curLayer == LAYER_1)
            {
                retrunLastLayerText.text = "第一层";
                CommonUtility.ActivateAllChildControls<UISprite>(minesGrid_Layer1, true);
                CommonUtility.ActivateAllChildControls<UIDragScrollView>(miningItemGrid_Layer1.gameObject, true);
                CommonUtility.ActivateAllChildControls<UISprite>(minesGrid_Layer2, false);
                CommonUtility.ActivateAllChildControls<UIDragScrollView>(miningItemGrid_Layer2.gameObject, false);
                CommonUtility.ActivateAllChildControls<UISprite>(minesGrid_Layer3, false);
                CommonUtility.ActivateAllChildControls<UIDragScrollView>(miningItemGrid_Layer3.gameObject, false);
            }
            else if (curLayer == LAYER_2)
            {
                retrunLastLayerText.text = "返回到\n 第一层";
                CommonUtility.ActivateAllChildControls<UISprite>(minesGrid_Layer1, false); //激活第二层
                CommonUtility.ActivateAllChildControls<UIDragScrollView>(miningItemGrid_Layer1.gameObject, false);
                CommonUtility.ActivateAllChildControls<UISprite>(minesGrid_Layer2, true);
                CommonUtility.ActivateAllChildControls<UIDragScrollView>(miningItemGrid_Layer2.gameObject, true);
                CommonUtility.ActivateAllChildControls<UISprite>(minesGrid_Layer3, false);
                CommonUtility.ActivateAllChildControls<UIDragScrollView>(miningItemGrid_Layer3.gameObject, false);
            }
            else if (curLayer == LAYER_3)
            {
                retrunLastLayerText.text = "返回到\n 第二层";
                CommonUtility.ActivateAllChildControls<UISprite>(minesGrid_Layer1, false);
                CommonUtility.ActivateAllChildControls<UIDragScrollView>(miningItemGrid_Layer1.gameObject, false);
                CommonUtility.ActivateAllChildControls<UISprite>(minesGrid_Layer2, false);
                CommonUtility.ActivateAllChildControls<UIDragScrollView>(miningItemGrid_Layer2.gameObject, false);
                CommonUtility.ActivateAllChildControls<UISprite>(minesGrid_Layer3, true); //激活第三曾
                CommonUtility.ActivateAllChildControls<UIDragScrollView>(miningItemGrid_Layer3.gameObject, true);
            }

            //读取当前层的挖宝信息
            curActivePos = TreasureDataInfo.miningInfoDict[curLayer].activePos;
            List<int> posList = TreasureDataInfo.miningInfoDict[curLayer].posList;
            List<int> randPosList = TreasureDataInfo.miningInfoDict[curLayer].randPosList;
            item_mining mineingItem = TableManager.GetMiningConfig(TreasureDataInfo.miningInfoDict[curLayer].layerID);

            // Only the first visit to a layer builds its widgets. ResetMining empties these
            // dictionaries, so a new info packet causes the layers to be rebuilt on the next
            // visit. Layer 1 is never built here; OnReceiveMiningInfo builds it.
            if (curLayer == LAYER_2 && miningItemDic_Layer2.Count == 0)
            {
                miningItemDic_Layer2 = TreasureUtility.CreateMiningItem(miningItemGrid_Layer2, mineingItem, posList);
                minesDic_Layer2 = TreasureUtility.CreateMines(minesGrid_Layer2, posList, randPosList, mineingItem, OnDigClick);
                miningItemGrid_Layer2.repositionNow = true;
            }
            else if (curLayer == LAYER_3 && miningItemDic_Layer3.Count == 0)
            {
                miningItemDic_Layer3 = TreasureUtility.CreateMiningItem(miningItemGrid_Layer3, mineingItem, posList);
                minesDic_Layer3 = TreasureUtility.CreateMines(minesGrid_Layer3, posList, randPosList, mineingItem, OnDigClick);
                miningItemGrid_Layer3.repositionNow = true;
            }

            TreasureDataInfo.Refresh();
            // Fading the mask from 1 to 0 reveals the newly activated layer.
            TweenUtil.PlayerTweenAlpha(ta, 1f, 0f);
        }
    }

    public override void OnClose(Window _win)
    {
        base.OnClose(_win);
        if (modelPreview != null)
        {
            // Releases the preview made in OnOpen, keyed by its tag.
            Singleton<ModelPreviewManager>.Instance.DestroyModelPreview(modelPreview.tag);
        }
        MainGameUILogic_MainFunction.SetMainFunctionState(MainFunctionType.Treasure);
    }

    #region Delegate
    //当英雄信息刷新
    protected void HeroInfoDataRefresh(GameData _data)
    {
        // Gold and gem affordability depend on the hero's balances, so the prices are redrawn
        // whenever hero data changes.
        SetCostMoneyValue();
    }

    //挖宝模块数据刷新
    protected void MiningDataRefresh(GameData _data)
    {
        // Redraws the prices and enables the return button only above layer 1. If the layer has an
        // entrance, its mine is shown as a door. The reward label reads count/max; for example, a
        // layer with 9 positions and 3 rewards counted shows "3/9".
        SetCostMoneyValue();
        returnLastLayer.isEnabled = curLayer > 1;

        if (TreasureDataInfo.miningInfoDict[curLayer].activePos != 0)
        {
            if (curLayer == LAYER_1)
            {
                minesDic_Layer1[TreasureDataInfo.miningInfoDict[curLayer].activePos].spriteName = "Mining_Door";
            }
            else if (curLayer == LAYER_2)
            {
                minesDic_Layer2[TreasureDataInfo.miningInfoDict[curLayer].activePos].spriteName = "Mining_Door";
            }
            else if (curLayer == LAYER_3)
            {
                minesDic_Layer3[TreasureDataInfo.miningInfoDict[curLayer].activePos].spriteName = "Mining_Door";
            }
        }

        //奖励数
        if (curLayer == LAYER_1)
        {
            rewardNum.text = string.Format("{0}/{1}", rewardCountArray[0], maxRewardNumArray[0]);
        }
        else if (curLayer == LAYER_2)
        {
            rewardNum.text = string.Format("{0}/{1}", rewardCountArray[1], maxRewardNumArray[1]);
        }
        else if (curLayer == LAYER_3)
        {
            rewardNum.text = string.Format("{0}/{1}", rewardCountArray[2], maxRewardNumArray[2]);
        }
    }

    /// <summary>
    /// Gold price is 1000 plus 20 times times squared, cut down to a multiple of 100 by integer
    /// division. With times 7 that is 1000 + 980 = 1980, which becomes 1900; with times 3 it is
    /// 1180, which becomes 1100. Mathf.Pow returns a float, and the int cast truncates it.
    /// </summary>
    private void SetCostMoneyValue()
    {
        //金铲子价格(基础值(1000) + 系数(20)*次数^2)
        GolodCost = (int)(1000 + 20 * Mathf.Pow(times, 2));
        GolodCost = GolodCost / 100 * 100;
        shovel_GoldValue.text = UIUtil.CountToString(GolodCost);
        if (GolodCost > CurHeroInfo.gold)
        {
            shovel_GoldValue.text = UIUtil.ChangeTheColorText(GolodCost);
        }

        //钻石铲子价格(10 × 层数)
        GemCost = 10 * curLayer;
        shovel_GemValue.text = UIUtil.CountToString(GemCost);
        if (GemCost > CurHeroInfo.gem)
        {
            shovel_GemValue.text = UIUtil.ChangeTheColorText(GemCost);
        }
    }

    protected void OnCloseWindowClick(GameObject _obj)
    {
        OnClose(myWindow);
    }

    /// <summary>
    /// Only records the chosen shovel; digging happens later on a mine click, using this id as the
    /// request type.
    /// </summary>
    protected void OnShovelToolsClick(GameObject _obj)
    {
        UserInfo info = _obj.GetComponent<UserInfo>();
        curShovelID = info.userID;
    }

    /// <summary>
    /// The return button is disabled on layer 1 by MiningDataRefresh. A pending switch blocks the
    /// step back so curLayer cannot change mid-fade.
    /// </summary>
    protected void OnReturnLastLayerClick(GameObject _obj)
    {
        if (curLayer > 0 && !isGoNextLayer)
        {
            curLayer--;
            GoLayer();
        }
    }

    //挖掘墙层
    public void OnDigClick(GameObject _obj)
    {
        // Mine objects are named "pos" or "pos:state", so "5:0" means position 5, not yet dug.
        // Clicking the current entrance moves one layer deeper and returns in every case, even on
        // the last layer. Any other click must be an undug wall and must be affordable before a
        // dig is requested.
        string[] posInfo = _obj.transform.name.Split(':');
        if (curActivePos != 0 && curActivePos == Convert.ToInt32(posInfo[0]) && !isGoNextLayer)
        {
            // Layers arrive keyed 1 to N, so the dictionary count acts as the deepest layer; on
            // the last layer the entrance click does nothing.
            if (curLayer < TreasureDataInfo.miningInfoDict.Count)
            {
                curLayer++;
                GoLayer();
            }
            return;
        }
        else
        {
            //是否挖的是墙
            if (posInfo.Length < 2)
            {
                return;
            }

            curMinesID = Convert.ToInt32(posInfo[0]);
            // A state above 0 marks an already-dug wall, so the click is dropped without
            // contacting the server.
            curMinesHaveDug = Convert.ToInt32(posInfo[1]) > 0;
            if (curMinesHaveDug)
            {
                return;
            }

            //处理消耗, 如果用到的是金钱, 但当前金钱不足进行挖掘直接返回
            if (curShovelID == 2)
            {
                if (CurHeroInfo.gold < GolodCost)
                {
                    string content = TableManager.GetSystemMsgContent(4);
                    Singleton<TipBoxManager>.Instance.ShowSystemPromptBox(content, null, TipAnimationType.NONE);
                    return;
                }
            }
            else if (curShovelID == 1)
            {
                if (CurHeroInfo.gem < GemCost)
                {
                    string content = TableManager.GetSystemMsgContent(5);
                    Singleton<TipBoxManager>.Instance.ShowSystemPromptBox(content, null, TipAnimationType.NONE);
                    return;
                }
            }

            // No local state changes here; the outcome arrives through the (19,5) and (19,6)
            // handlers.
            OnRequestMining(curLayer, curMinesID, curShovelID);
        }
    }
    #endregion

    /// <summary>
    /// The caller has already changed curLayer. This only starts the mask fade from 0 to 1 and
    /// flags the switch; OnUpdateEvent finishes it after the tween ends.
    /// </summary>
    private void GoLayer()
    {
        //由万恶之源Tween控制
        TweenAlpha ta = backGround_MinesMask.GetComponent<TweenAlpha>();
        TweenUtil.PlayerTweenAlpha(ta, 0f, 1f);

        //进入下一层动作
        isGoNextLayer = true;
    }

    #region Request
    protected void OnRequestMiningInfo()
    {
        NetInterface.client2game.p1301_askDimingInfo.Request();
    }

    /// <summary>
    /// _type carries the shovel id, 2 for gold and 1 for gems.
    /// </summary>
    protected void OnRequestMining(int _layer, int _pos, int _type)
    {
        NetInterface.client2game.p1304_diming.Request(_layer, _pos, _type);
    }
    #endregion

    #region Receive
    /// <summary>
    /// Wipes all previous state, then stores each layer from the packet in the shared dictionary.
    /// For each layer it records the max as the number of positions and the count as the entries
    /// above 0. For example, pos [3,0,-1,2] gives max 4 and count 2.
    /// </summary>
    protected void OnReceiveMiningInfo(NetworkPacket _packet)
    {
        p1302_dimingInfo.data data = _packet.GetPacketData<p1302_dimingInfo.data>();
        ResetMining();
        for (int i = 0; i < data.dimingInfo.Count; i++)
        {
            TreasureInfo info = new TreasureInfo();
            info.layer = data.dimingInfo[i].layer;
            info.activePos = data.dimingInfo[i].activePos; //当前的入口;
            info.posList.Clear();
            info.posList.AddRange(data.dimingInfo[i].pos);
            info.randPosList.AddRange(data.dimingInfo[i].randPos);
            info.layerID = data.dimingInfo[i].layerID;
            // Keyed by the packet's layer number, which later lookups and the deeper-layer limit
            // in OnDigClick rely on.
            TreasureDataInfo.miningInfoDict[info.layer] = info;

            //计算最大可被摸取数
            if (info.layer == LAYER_1)
            {
                maxRewardNumArray[0] = info.posList.Count;
                rewardCountArray[0] = 0;
                for (int j = 0; j < info.posList.Count; j++)
                {
                    if (info.posList[j] > 0)
                        rewardCountArray[0]++;
                }
            }
            else if (info.layer == LAYER_2)
            {
                maxRewardNumArray[1] = info.posList.Count;
                rewardCountArray[1] = 0;
                for (int j = 0; j < info.posList.Count; j++)
                {
                    if (info.posList[j] > 0)
                        rewardCountArray[1]++;
                }
            }
            else if (info.layer == LAYER_3)
            {
                maxRewardNumArray[2] = info.posList.Count;
                rewardCountArray[2] = 0;
                for (int j = 0; j < info.posList.Count; j++)
                {
                    if (info.posList[j] > 0)
                        rewardCountArray[2]++;
                }
            }
        }

        #region CreateUI
        // ResetMining has just set curLayer to 1, so these reads take layer 1's data.
        curActivePos = TreasureDataInfo.miningInfoDict[curLayer].activePos;
        item_mining mineingItem = TableManager.GetMiningConfig(TreasureDataInfo.miningInfoDict[curLayer].layerID);
        List<int> posList = TreasureDataInfo.miningInfoDict[curLayer].posList;
        List<int> randPosList = TreasureDataInfo.miningInfoDict[curLayer].randPosList;
        // times is 0 after ResetMining, so this recomputes it as the total of entries above 0
        // across every layer. That total sets the next gold price.
        foreach(var value in TreasureDataInfo.miningInfoDict.Values)
        {
            for (int j = 0; j < value.posList.Count; j++ )
            {
                if (value.posList[j] > 0)
                    times++;
            }
        }

        // Builds layer 1's mines and restores its door if the server already reports an entrance.
        if (minesDic_Layer1.Count == 0)
        {
            minesDic_Layer1 = TreasureUtility.CreateMines(minesGrid_Layer1, posList, randPosList, mineingItem, OnDigClick);
            //检查是否已经有开启的入口
            if (TreasureDataInfo.miningInfoDict[curLayer].activePos != 0)
            {
                minesDic_Layer1[TreasureDataInfo.miningInfoDict[curLayer].activePos].spriteName = "Mining_Door";
            }
        }
        if (miningItemDic_Layer1.Count == 0)
        {
            miningItemDic_Layer1 = TreasureUtility.CreateMiningItem(miningItemGrid_Layer1, mineingItem, posList);
            miningItemGrid_Layer1.repositionNow = true;
        }
        #endregion
        // Refreshing shared data after the rebuild lets the delegates redraw prices and labels
        // from the new state.
        TreasureDataInfo.Refresh();
    }

    private void OnReveiveRewardPos(NetworkPacket _packet)
    {
        p1305_rewardPos.data data = _packet.GetPacketData<p1305_rewardPos.data>();
        //次数
        times++;
        curMinesID = data.pos;
        item_mining mineingItem = TableManager.GetMiningConfig(TreasureDataInfo.miningInfoDict[curLayer].layerID);
        item_mining_icon icon = TableManager.GetMiningIconConfig(data.pos);
        item_reward reward = TableManager.GetRewardTableConfig(data.rewardID);

        //reset数据
        TreasureInfo info = TreasureDataInfo.miningInfoDict[data.layer];
        // Positions are 1-based and posList is 0-based, so pos 4 writes index 3. The entry is set
        // to -1.
        info.posList[data.pos - 1] = -1; //标记为已被挖掘

        // Widgets are chosen by curLayer while the data entry is chosen by data.layer. The reward
        // item's icon turns white, the mine takes the opened icon, and a tip appears at the mine.
        if (curLayer == LAYER_1)
        {
            //显示下方物品
            miningItemDic_Layer1[data.rewardID].transform.FindChild("Icon").GetComponent<UISprite>().color = Color.white;
            //更改当前这个层的item信息是名字或者其他属性
            minesDic_Layer1[data.pos].spriteName = icon.OpenIconName;
            TreasureUtility.CreateMinesTip(minesDic_Layer1[data.pos].transform.position, reward);
            rewardCountArray[0] += 1;
        }
        else if (curLayer == LAYER_2)
        {
            minesDic_Layer2[data.pos].spriteName = icon.OpenIconName;
            //显示下方物品
            miningItemDic_Layer2[data.rewardID].transform.FindChild("Icon").GetComponent<UISprite>().color = Color.white;
            TreasureUtility.CreateMinesTip(minesDic_Layer2[data.pos].transform.position, reward);
            rewardCountArray[1] += 1;
        }
        else if (curLayer == LAYER_3)
        {
            minesDic_Layer3[data.pos].spriteName = icon.OpenIconName;
            //显示下方物品
            miningItemDic_Layer3[data.rewardID].transform.FindChild("Icon").GetComponent<UISprite>().color = Color.white; //显示下方物品
            TreasureUtility.CreateMinesTip(minesDic_Layer3[data.pos].transform.position, reward);
            rewardCountArray[2] += 1;
        }
        TreasureDataInfo.Refresh();
    }

    //找到入口激活
    private void OnLayerActivePos(NetworkPacket _packet)
    {
        // Records the new entrance in both the shared layer data and curActivePos, which
        // OnDigClick compares clicks against. It then turns that mine on the current layer into a
        // door.
        p1306_layerActivePos.data data = _packet.GetPacketData<p1306_layerActivePos.data>();
        TreasureInfo info = TreasureDataInfo.miningInfoDict[data.layer];
        info.activePos = data.activePos;
        curActivePos = data.activePos;

        if (curLayer == LAYER_1)
        {
            SetEntrance(info, minesDic_Layer1[info.activePos]);
        }
        else if (curLayer == LAYER_2)
        {
            SetEntrance(info, minesDic_Layer2[info.activePos]);
        }
        else if (curLayer == LAYER_3)
        {
            SetEntrance(info, minesDic_Layer3[info.activePos]);
        }
        TreasureDataInfo.Refresh();
    }

    /// <summary>
    /// Sets the door sprite and attaches a UserInfo carrying the entrance position, then returns
    /// the same sprite.
    /// </summary>
    private UISprite SetEntrance(TreasureInfo info, UISprite uiSprite)
    {
        uiSprite.spriteName = "Mining_Door";
        UserInfo sid = CommonUtility.AddComponent<UserInfo>(uiSprite.gameObject);
        sid.userID = curActivePos;
        return uiSprite;
    }
    #endregion

    /// <summary>
    /// Called at the start of every info packet so a repeated reply rebuilds from scratch. It
    /// clears the shared layer dictionary and all per-layer dictionaries and destroys grid
    /// children. It then returns the cursors to their starting values: layer 1, gold shovel, no
    /// entrance and zero digs.
    /// </summary>
    private void ResetMining()
    {
        //初始化清除之前的所有数据
        TreasureDataInfo.miningInfoDict.Clear();
        minesDic_Layer1.Clear();
        miningItemDic_Layer1.Clear();
        minesDic_Layer2.Clear();
        miningItemDic_Layer2.Clear();
        minesDic_Layer3.Clear();
        miningItemDic_Layer3.Clear();

        //清楚所有的子节点
        CommonUtility.DestroyAllChildControls<UIDragScrollView>(miningItemGrid_Layer1.gameObject);
        CommonUtility.DestroyAllChildControls<UIDragScrollView>(miningItemGrid_Layer2.gameObject);
        CommonUtility.DestroyAllChildControls<UIDragScrollView>(miningItemGrid_Layer3.gameObject);
        CommonUtility.DestroyAllChildControls<UISprite>(minesGrid_Layer1);
        CommonUtility.DestroyAllChildControls<UISprite>(minesGrid_Layer2);
        CommonUtility.DestroyAllChildControls<UISprite>(minesGrid_Layer3);

        curActivePos = 0;
        curLayer = 1;
        curMinesID = -1;
        curMinesHaveDug = true;
        curShovelID = 2;
        times = 0;
    }
}
