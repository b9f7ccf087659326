/*
 * Builds and runs the training window's widgets and is the base for TrainingUILogic. Init binds
 * every widget by hierarchy path into trainUIWindowControl. Each redraw picks a selected train,
 * creates or updates one control per train in a static dictionary keyed by typeID, fills the info
 * panel and decides whether the main menu shows a training hint. All train data is read through
 * the trainData property from the global store, which the network subclass writes to. Button
 * handlers confirm costs with the player, then call TrainingUILogic's static requests to start,
 * speed up or finish an upgrade.
 */
using System.Collections.Generic;
using UnityEngine;
//训练场逻辑CS
public class TrainingUIWindow : UILogic
{
    /// <summary>
    /// Window root kept statically so the static GetTrainPos can convert control positions into its
    /// local space.
    /// </summary>
    protected static GameObject trainingUIWindow;
    /// <summary>
    /// Maps timer id to train typeID. It is filled and read by the countdown code in
    /// TrainingUILogic.
    /// </summary>
    protected Dictionary<int, int> timeCountdownDict = new Dictionary<int, int>();

    /// <summary>
    /// Static and keyed by typeID, so each train gets one control that lasts across redraws. Later
    /// redraws reuse it.
    /// </summary>
    static public Dictionary<int, TrainUIControl> trainUIControlDict = new Dictionary<int, TrainUIControl>();

    /// <summary>
    /// Currency widgets for the selected train. CreateCurrency returns the dictionary, which is
    /// stored back here.
    /// </summary>
    public Dictionary<MaterialType, CurrencyUIControl> currencyDict = new Dictionary<MaterialType, CurrencyUIControl>();
    public TrainUIWindowControl trainUIWindowControl = new TrainUIWindowControl();
    /// <summary>
    /// True while any train has time left. It disables the upgrade button, so a second upgrade
    /// cannot start during one.
    /// </summary>
    private bool isUpdateing;
    /// <summary>
    /// Reads the global store every time. Both this class and TrainingUILogic therefore work on the
    /// same train dictionary.
    /// </summary>
    public TrainData trainData
    {
        get { return GameData.globalData.windowData.trainData; }
    }
    public TrainingUIWindow()
    {
    }

    public override void OnInitEvent(Window _win)
    {
        // These paths must match the window prefab's hierarchy; a renamed node breaks the binding.
        trainUIWindowControl.parent = _win.GetGameObject("Window");
        trainUIWindowControl.close = _win.GetComponent<UIImageButton>("Window/UIImageButton_Close");
        trainUIWindowControl.trainUIGrid = _win.GetComponent<UIGrid>("Window/UISprite_Technology/UIScrollViewl_Box/UIGrid");
        trainUIWindowControl.ore = _win.GetComponent<UILabel>("Window/UISprite_Technology/UIGrid_Currency/Material_1/Value");
        trainUIWindowControl.crystal = _win.GetComponent<UILabel>("Window/UISprite_Technology/UIGrid_Currency/Material_2/Value");
        trainUIWindowControl.mithril = _win.GetComponent<UILabel>("Window/UISprite_Technology/UIGrid_Currency/Material_3/Value");
        trainUIWindowControl.thorium = _win.GetComponent<UILabel>("Window/UISprite_Technology/UIGrid_Currency/Material_4/Value");

        trainUIWindowControl.info = new TrainingInfoUIControl();
        trainUIWindowControl.info.parent = _win.GetGameObject("Window/TrainingUpgrade");
        trainUIWindowControl.info.icon = _win.GetComponent<UISprite>("Window/TrainingUpgrade/Icon");
        trainUIWindowControl.info.lv = _win.GetComponent<UILabel>("Window/TrainingUpgrade/Lv/Value");
        trainUIWindowControl.info.name = _win.GetComponent<UILabel>("Window/TrainingUpgrade/Name/Value");
        trainUIWindowControl.info.comment = _win.GetComponent<UILabel>("Window/TrainingUpgrade/UIScrollViewl_Info/Content");
        trainUIWindowControl.info.costTime = _win.GetComponent<UILabel>("Window/TrainingUpgrade/CostTime");
        trainUIWindowControl.info.upgrade = _win.GetComponent<UIImageButton>("Window/TrainingUpgrade/Button_Upgrade");
        trainUIWindowControl.info.speedUp = _win.GetComponent<UIImageButton>("Window/TrainingUpgrade/Button_SpeedUp");
        trainUIWindowControl.info.currencyUIGrid = _win.GetComponent<UIGrid>("Window/TrainingUpgrade/UIGrid_Currency");

        UIEventListener.Get(trainUIWindowControl.close.gameObject).onClick = OnCloseMainWindow;
        // myWindow is read only after this base call.
        base.OnInitEvent(_win);
        _win.GroupID = (int) WindowGroupID.BasePageUI;
        trainingUIWindow = myWindow.uiGameObject;
    }

    public override void OnOpen(Window _win)
    {
        base.OnOpen(_win);
        RefreshTrainingUIControlWindow();
        var functionTipEvent = GameData.globalData.windowData.mainGameData.functionTipEvent;
        // Opening the window clears the main menu's training hint.
        if (functionTipEvent!=null)
        functionTipEvent(MainFunctionType.Training,false);
    }

    public override void OnClose(Window _win)
    {
        base.OnClose(_win);
        MainGameUILogic_MainFunction.SetMainFunctionState(MainFunctionType.Training);
    }

    /// <summary>
    /// 刷新训练场窗口
    /// </summary>
    public void RefreshTrainingUIControlWindow()
    {
        // With nothing selected, the train at grid position (1,1) becomes the default.
        if (trainData.curTrain == null) //如果当前选中的为空 则取出默认选中的 即 战机维修舱
        {
            foreach (var train in trainData.trainDict.Values)
            {
                if (train.pos.x == 1 && train.pos.y == 1)
                {
                    trainData.curTrain = train;
                    break;
                }
            }
        }
        // Receive handlers may store a new Train object, so the selection is re-read by typeID to
        // point at the stored one.
        if (trainData.curTrain != null && trainData.trainDict.ContainsKey(trainData.curTrain.typeID))
        {
            trainData.curTrain = trainData.trainDict[trainData.curTrain.typeID];
        }
        trainUIWindowControl.RefreshUIControl(); //刷新货币
        RefreshTrainUICongtrol(); //刷新训练数据
        RefreshTrainInfoUICongtrol();
        // Hint rule: skip trains at full level or not enabled for the hero's level. Any remaining
        // train with time left forces the hint off and ends the scan. Otherwise the hint shows for
        // the first train whose five costs are all covered. Example: 500 ore needed with 400 held
        // means that train is skipped.
        var isShow = false;
        foreach (var train in trainData.trainDict.Values)
        {
            if (train.isFulllevel) continue;
            if (!TrainingUtility.TrainIsEnabled(GameData.globalData.playerData.heroInfoData.CurHeroInfo.Lv, train)) continue;
            if (train.surplusTime > 0)
            {
                isShow = false;
                break;
            }
            var heroInfo = GameData.globalData.playerData.heroInfoData.CurHeroInfo;
            if (train.costMetrial_Crystal > heroInfo.crystal)
            {
                continue;
            }

            if (train.costMetrial_Mithril > heroInfo.mithril)
            {
                continue;
            }

            if (train.costMetrial_Ore > heroInfo.ore)
            {
                continue;
            }

            if (train.costMetrial_Thorium > heroInfo.thorium)
            {
                continue;
            }
            if (train.updateGold > heroInfo.gold)
            {
                continue;
            }

            isShow = true;
            break;
        }
        var mainFunctionType = GameData.globalData.windowData.mainGameData.functionTipEvent;
        if (mainFunctionType != null)
            mainFunctionType(MainFunctionType.Training, isShow);

    }

    /// <summary>
    /// 刷新训练控件 这里 只有出场训练的数据会发生变化 所以，只刷新静态训练数据，其余则不变
    /// </summary>
    public void RefreshTrainUICongtrol()
    {
        // Computed before the controls are refreshed; RefreshTrainInfoUICongtrol reads it to
        // enable the upgrade button.
        isUpdateing = false;
        foreach (var train in trainData.trainDict.Values)
        {
            if (train.surplusTime > 0)
            {
                isUpdateing = true;
                break;
            }
        }
        foreach (var train in trainData.trainDict.Values) //遍历训练数据列表
        {
            TrainUIControl trainUIControl = null;
            if (!trainUIControlDict.ContainsKey(train.typeID))
            {
                // First sighting of a typeID builds its control. The attached UserInfo records
                // tableID and the Train for the click handler.
                trainUIControl = new TrainUIControl(train, trainUIWindowControl.trainUIGrid);
                UserInfo user = CommonUtility.AddComponent<UserInfo>(trainUIControl.train.gameObject);
                user.userID = train.tableID;
                user.objectValue = train;
                UIEventListener.Get(trainUIControl.train.gameObject).onClick = OnSelectTrainUIControlClick;
                trainUIControlDict[train.typeID] = trainUIControl;
            }
            else
            {
                trainUIControl = trainUIControlDict[train.typeID];
            }
            // Every control is refreshed with the current Train, new or reused.
            trainUIControl.RefreshUIControl(train);
        }
    }

    /// <summary>
    /// 刷新训练介绍控件
    /// </summary>
    public void RefreshTrainInfoUICongtrol()
    {
        var train = trainData.curTrain;
        var lastTrain = trainData.LastTrain;
        // Both lookups use the indexer, so the previous and current trains must already have
        // controls. RefreshTrainUICongtrol runs first in the full redraw.
        if (lastTrain != null)
            trainUIControlDict[lastTrain.typeID].selectStateIcon.gameObject.SetActive(false);
        if (train != null)
            trainUIControlDict[train.typeID].selectStateIcon.gameObject.SetActive(true);
        trainUIWindowControl.info.SetSwitchState(train != null);
        if (train != null)
        {
            trainUIWindowControl.info.icon.spriteName = train.iconName;
            // Level 0 displays as 1, full level displays the full-level text, and any other level
            // shows its number.
            if (train.lv == 0)
                trainUIWindowControl.info.lv.text = "1";
            else if (train.isFulllevel)
                trainUIWindowControl.info.lv.text = "满级";
            else
                trainUIWindowControl.info.lv.text = train.lv.ToString();
            trainUIWindowControl.info.name.text = train.name;
            // The duration label appears only when there is a positive duration and the train is
            // not at full level.
            trainUIWindowControl.info.costTime.gameObject.SetActive(train.updateTime > 0 && !train.isFulllevel);
            if (train.updateTime > 0)
            {
                trainUIWindowControl.info.costTime.text = TimeUtil.SecondsToTime_Twe(train.updateTime);
            }
            trainUIWindowControl.info.comment.text = train.comment;

            // The add buttons get their click handler again after every rebuild.
            currencyDict = TrainingUtility.CreateCurrency(train, currencyDict, trainUIWindowControl.info.currencyUIGrid);
            foreach (var control in currencyDict.Values)
            {
                UIEventListener.Get(control.add.gameObject).onClick = OnBuyCurrencyClick;
            }
            trainUIWindowControl.info.currencyUIGrid.gameObject.SetActive(!train.isFulllevel);
            UserInfo user = null;
            // Speed-up and upgrade are exclusive: speed-up while upgrading, upgrade otherwise, and
            // neither at full level.
            trainUIWindowControl.info.speedUp.gameObject.SetActive(train.isUpdate && !(train.isFulllevel));
            trainUIWindowControl.info.upgrade.gameObject.SetActive(!train.isUpdate && !(train.isFulllevel));
            var heroLv = GameData.globalData.playerData.heroInfoData.CurHeroInfo.Lv;
            // Enabled only if the hero's level allows this train and no train is upgrading.
            trainUIWindowControl.info.upgrade.isEnabled = TrainingUtility.TrainIsEnabled(heroLv, train) && !isUpdateing;
            if (!train.isFulllevel)
            {
                if (train.isUpdate)
                {
                    // The button's UserInfo carries the Train that the click handler reads.
                    user = CommonUtility.AddComponent<UserInfo>(trainUIWindowControl.info.speedUp.gameObject);
                    user.objectValue = train;
                    UIEventListener.Get(trainUIWindowControl.info.speedUp.gameObject).onClick = OnSpeedUpTrainClick;
                }
                else
                {
                    user = CommonUtility.AddComponent<UserInfo>(trainUIWindowControl.info.upgrade.gameObject);
                    user.objectValue = train;
                    UIEventListener.Get(trainUIWindowControl.info.upgrade.gameObject).onClick = OnUpdateTrainClick;
                }
            }
        }
    }

    #region 控件事件相关

    protected void OnCloseMainWindow(GameObject obj)
    {
        OnClose(myWindow);
    }

    protected void OnSelectTrainUIControlClick(GameObject obj)
    {
        var userData = CommonUtility.GetComponent<UserInfo>(obj);
        // Clicking the already selected train does nothing.
        if (trainData.curTrain == userData.objectValue as Train)
            return;
        // The previous selection is saved so the next info redraw can hide its selection marker.
        trainData.LastTrain = trainData.curTrain;
        trainData.curTrain = userData.objectValue as Train;
        RefreshTrainInfoUICongtrol();
    }

    protected void OnBuyCurrencyClick(GameObject obj)
    {
        UserInfo user = CommonUtility.GetComponent<UserInfo>(obj);
        // The chosen material is only logged. The shop then opens on its second tab.
        Debug.LogError(string.Format("购买材料:{0}", (MaterialType) user.typeIndex));
        GameData.globalData.windowData.shopData.pageType = PageType.TabTwo;
        Singleton<WindowManager>.Instance.ToggleWindow(myWindow.WindowName,"Shop");
    }

    protected void OnSpeedUpTrainClick(GameObject obj)
    {
        UserInfo user = CommonUtility.GetComponent<UserInfo>(obj);
        var trainInfo = user.objectValue as Train;
        // Rounds the remaining seconds up to whole minutes, one gem per minute. Example: 61 s
        // gives (61+59)/60 = 2; 60 s gives 1; 0 s gives 0, which the next line raises to 1. The
        // time is read from the button's Train, but the cost is written to the current selection.
        trainData.curTrain.speedUpCostGem = (trainInfo.surplusTime + 59)/60; //一分钟消耗1个钻石
        if (trainData.curTrain.speedUpCostGem <= 0) trainData.curTrain.speedUpCostGem = 1;
        MessageUtility.ModifyMessage(552, trainData.curTrain.speedUpCostGem, OnSpeedUp);
    }

    protected void OnSpeedUp(bool isOK)
    {
        // Only a confirmed dialog with enough gems sends the request, with isSpeedUp 1.
        if (isOK && DataUtil.IsEnoughGem(trainData.curTrain.speedUpCostGem))
        {
            TrainingUILogic.OnRquestEndUpdate(trainData.curTrain.typeID, 1);
        }
    }

    protected void OnUpdateTrainClick(GameObject obj)
    {
        UserInfo user = CommonUtility.GetComponent<UserInfo>(obj);
        Train trianInfo = user.objectValue as Train;
        // Builds one " label:amount " segment for each nonzero cost, with labels from message ids.
        // An amount is recoloured when it exceeds what the hero holds. The segments are joined
        // into a single argument for message 550.
        string[] goldList = new string[] {string.Empty};
        string goldSource = string.Empty;
        string oreSource = string.Empty;
        string crystalSource = string.Empty;
        string mithrilSource = string.Empty;
        string thoriumSource = string.Empty;
        if (trianInfo.updateGold != 0)
        {
            string goldString = UIUtil.CountToString(trianInfo.updateGold);
            if (trianInfo.updateGold > GameData.globalData.playerData.heroInfoData.CurHeroInfo.gold)
            {
                goldString = UIUtil.ChangeTheColorText(trianInfo.updateGold);
            }
            goldSource = string.Format(" {0}:{1} ", MessageUtility.ModifyMessage(5001), goldString);
        }
        if (trianInfo.costMetrial_Ore != 0)
        {
            string oreString = UIUtil.CountToString(trianInfo.costMetrial_Ore);
            if (trianInfo.costMetrial_Ore > GameData.globalData.playerData.heroInfoData.CurHeroInfo.ore)
            {
                oreString = UIUtil.ChangeTheColorText(trianInfo.costMetrial_Ore);
            }
            oreSource = string.Format(" {0}:{1} ", MessageUtility.ModifyMessage(5003), oreString);
        }
        if (trianInfo.costMetrial_Crystal != 0)
        {
            string crystalstring = UIUtil.CountToString(trianInfo.costMetrial_Crystal);
            if (trianInfo.costMetrial_Crystal > GameData.globalData.playerData.heroInfoData.CurHeroInfo.crystal)
            {
                crystalstring = UIUtil.ChangeTheColorText(trianInfo.costMetrial_Crystal);
            }
            crystalSource = string.Format(" {0}:{1} ", MessageUtility.ModifyMessage(5004), crystalstring);
        }
        if (trianInfo.costMetrial_Mithril != 0)
        {
            string mithrilstring = UIUtil.CountToString(trianInfo.costMetrial_Mithril);
            if (trianInfo.costMetrial_Mithril > GameData.globalData.playerData.heroInfoData.CurHeroInfo.mithril)
            {
                mithrilstring = UIUtil.ChangeTheColorText(trianInfo.costMetrial_Mithril);
            }
            mithrilSource = string.Format(" {0}:{1} ", MessageUtility.ModifyMessage(5005), mithrilstring);
        }

        if (trianInfo.costMetrial_Thorium != 0)
        {
            string thoriumString = UIUtil.CountToString(trianInfo.costMetrial_Thorium);
            if (trianInfo.costMetrial_Thorium > GameData.globalData.playerData.heroInfoData.CurHeroInfo.thorium)
            {
                thoriumString = UIUtil.ChangeTheColorText(trianInfo.costMetrial_Thorium);
            }
            thoriumSource = string.Format(" {0}:{1} ", MessageUtility.ModifyMessage(5006), thoriumString);
        }
        goldList = new string[] {goldSource + oreSource + crystalSource + mithrilSource + thoriumSource};
        MessageUtility.ModifyMessage(550, goldList, OnUpdateTrain);
    }

    protected void OnUpdateTrain(bool isOK)
    {
        if (isOK)
        {
            var nowMetrial = GameData.globalData.playerData.heroInfoData.CurHeroInfo;
            // If any of the four materials is short, a shop prompt is shown instead of the
            // request. Gold is checked separately through IsEnoughGold.
            if (trainData.curTrain.costMetrial_Ore > nowMetrial.ore || trainData.curTrain.costMetrial_Crystal > nowMetrial.crystal
                || trainData.curTrain.costMetrial_Mithril > nowMetrial.mithril || trainData.curTrain.costMetrial_Thorium > nowMetrial.thorium)
            {
                Singleton<TipBoxManager>.Instance.ShowConfirmationBox("系统小提示", TableManager.GetSystemMsg(551).Sysmsg + "是否到商店购买材料?", gotoShop, string.Empty, TipAnimationType.NONE);
                return;
            }
            if (!DataUtil.IsEnoughGold(trainData.curTrain.updateGold))
                return;
            // The server reply comes back through TrainingUILogic's receive handlers.
            TrainingUILogic.OnRquestStartUpdate(trainData.curTrain.typeID);
        }
    }

    private void gotoShop(bool isOK)
    {
        if (isOK)
        {
            GameData.globalData.windowData.shopData.pageType = PageType.TabTwo;
            Singleton<WindowManager>.Instance.ToggleWindow(myWindow.WindowName,"Shop");
        }
    }
    #endregion

    /// <summary>
    /// Matches a control by tableID, not typeID, and returns its position local to the window root.
    /// Returns Vector3.zero when no control matches.
    /// </summary>
    static public Vector3 GetTrainPos(int _trainTableID)
    {
        foreach (var trainUIControl in TrainingUIWindow.trainUIControlDict.Values)
        {
            if (trainUIControl.tableID == _trainTableID)
            {
                return trainingUIWindow.transform.InverseTransformPoint(trainUIControl.parent.transform.position);
            }
        }
        return Vector3.zero;
    }
}
