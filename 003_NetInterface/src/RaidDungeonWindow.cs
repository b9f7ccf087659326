/*
 * Builds and refreshes the raid dungeon window. Small holder classes group the widgets for stage
 * buttons, the task panel, reward slots, enemy soldier slots and the soldier preview popup. The
 * constructor looks widgets up by hierarchy path into fixed-size collections.
 * RefreshRaidDungeon_ButtonUIControl maps the current city's levels onto the stage buttons,
 * decides which are unlocked and selects the last unlocked one. That selection goes through
 * SelectRaidDungeon, which stores the global curFBID and refreshes the boss and food display, the
 * enemy soldiers, the rewards and the main-task panel. The soldier popup is opened on demand, and
 * it is cleaned up when its close button is pressed or a tween to zero scale finishes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// One stage slot. fbID stays -1 until a refresh assigns a level. pos is the slot's index in
/// raidDungeonButtonList and is copied into a UserInfo component so a click can find its slot.
/// </summary>
public class RaidDungeonButton
{
    public int fbID = -1;
    public int pos = 0;
    public bool isUnlock = false;
    public bool isComplete = false;
    public UIImageButton button;
    public UISprite task_Shrink;
    public GameObject scoreParent;
    public UISprite score;
    public List<UISprite> starList = new List<UISprite>();
    public UISprite selectIcon;
}
/// <summary>
/// Widgets of the main-task panel. rewardList gets RAIDDUNGEON_TASK_REWARD_NUM entries in the
/// constructor.
/// </summary>
public class RaidDungeonTask
{
    public UISprite backGround;
    public List<RaidDungeonReward> rewardList = new List<RaidDungeonReward>();
    public UIGrid rewardUIGrid;
    public UILabel title;
    public UILabel content;
    public UIImageButton receiveButton;
}
/// <summary>
/// Reward slot shared by the dungeon reward row and the task panel. In the dungeon row id holds the
/// item id, while in the task panel it holds the reward id. isChanceGet marks a drop that is not
/// guaranteed.
/// </summary>
public class RaidDungeonReward
{
    public int id = -1;
    public bool isChanceGet = false;
    public UISprite backGround;
    public UISprite icon;
    public UILabel num;
    public UILabel chanceGetIcon;
    public UISprite quality;
}
/// <summary>
/// Enemy soldier slot. pos is 1-based and is the key in raidDungeonSoldierDict.
/// </summary>
public class RaidDungeonSoldier
{
    public int id = -1;
    public int pos = 0;
    public UISprite icon;
    public UILabel lv;
    public UISprite lvParent;
}
public class RaidDungeonBuyButton
{
    public UIImageButton button;
    public UISprite icon;
    public UILabel power;
    public UILabel cost;
}
/// <summary>
/// Popup that previews a dungeon's soldiers. It is shown and hidden by toggling myWindow.
/// </summary>
public class RaidDungeonSoldierWindow
{
    public GameObject myWindow;
    public UIImageButton close;
    public TweenScale tweenScale;
    public UIGrid uiGrid;
}
public class RaidDungeonsWindow : UIControl
{
    #region UNITY组件
    public TweenScale windowTweenScale;
    /// <summary>
    /// These counts set how many slots the constructor creates. Each slot is looked up by child
    /// names 0 to N-1, so the scene hierarchy must have at least that many children.
    /// </summary>
    public const int RAIDDUNGEON_TASK_REWARD_NUM = 2;   //活动副本任务奖励数量
    public const int RAIDDUNGEONREWARD_NUM = 5;         //活动副本奖励数量
    public const int RAIDDUNGEONBUTTON_NUM = 4;         //活动副本关卡数量
    public const int RAIDDUNGEONBUTTONSTAR_NUM = 3;     //活动副本按钮星星数量
    public const int RAIDDUNGEONSOLDIER_NUM = 10;       //活动副本士兵数量
    #endregion

    #region 界面控件
    public UIImageButton closeWindow;               //关闭窗口            
    public UILabel fbName;                          //副本名
    public UILabel needFood;                        //所需饭量
    public UISprite myHeroIcon;                     //我的英雄icon
    public UISprite boss;                           //boss图标，选择难度的时候会显示
    public UIImageButton raidDungeonFight;          //副本挑战按钮
    public UIPlaySound InquirySoldier;               //查看士兵按钮
    public UIGrid raidDungeonRewardUIGrid;          //副本奖励
    /// <summary>
    /// Static lists are shared by every instance and cleared in the constructor, so the most
    /// recently built window owns them.
    /// </summary>
    public static List<RaidDungeonReward> raidDungeonRewardList = new List<RaidDungeonReward>();  //奖励
    public static List<RaidDungeonButton> raidDungeonButtonList = new List<RaidDungeonButton>();  //活动副本关卡按钮
    /// <summary>
    /// Keys run from 1 to RAIDDUNGEONSOLDIER_NUM, matching the 1-based loop in
    /// RefreshRaidDungeon_OtherUIControl.
    /// </summary>
    public Dictionary<int, RaidDungeonSoldier> raidDungeonSoldierDict = new Dictionary<int, RaidDungeonSoldier>();
    public RaidDungeonTask raidDungeonTask = new RaidDungeonTask();//活动任务
    public RaidDungeonSoldierWindow raidDungeonSoldierWindow = new RaidDungeonSoldierWindow();//查看士兵窗口
    /// <summary>
    /// Static. When the popup closes, each entry's tag is passed to ModelPreviewManager to destroy
    /// that preview.
    /// </summary>
    public static List<ModelPreview> solidermodelPreviewList = new List<ModelPreview>();//储存士兵预览窗口

    /// <summary>
    /// Resolves the same path as InquirySoldier, so both fields refer to one component.
    /// </summary>
    public UIPlaySound viewSoliderEntrance;       //查看士兵，也是跳转到查看士兵窗口（不扫荡）
    #endregion

    /// <summary>
    /// Index into raidDungeonButtonList, not a dungeon id. A value of -1 means nothing is selected
    /// yet.
    /// </summary>
    public int lastSelectFBIndex = -1;//上次选择的fb index
    /// <summary>
    /// Written both by the unlock loop, for the previous stage, and by the task refresh, for the
    /// selected stage, so it holds whichever ran last.
    /// </summary>
    public Task curMainTask;//当前副本的主线任务

    #region 构造函数
    public RaidDungeonsWindow(Window _win)
    {
        // Clearing before filling keeps each list at its fixed count. Slot positions are used as
        // indexes, so appending onto old entries would break those lookups.
        raidDungeonRewardList.Clear();
        raidDungeonButtonList.Clear();
        windowTweenScale = _win.GetComponent<TweenScale>("Window");
        //关闭按键
        closeWindow = _win.GetComponent<UIImageButton>("Window/UIImageButton_Close");
        //副本名
        fbName = _win.GetComponent<UILabel>("Window/UILabel_LevelName");
        //所需饭量
        needFood = _win.GetComponent<UILabel>("Window/Fight/UISprite_Food/UILabel_Value");
        //我的英雄头像
        myHeroIcon = _win.GetComponent<UISprite>("Window/UISprite_HeroIcon/HeroAvatar");
        //boss头像
        boss = _win.GetComponent<UISprite>("Window/UISprite_BossIcon/HeroAvatar");
        //开始战斗按钮
        raidDungeonFight = _win.GetComponent<UIImageButton>("Window/Fight");
        //查看士兵
        InquirySoldier = _win.GetComponent<UIPlaySound>("Window/EnemySoldiers");
        //查看士兵，也是跳转到查看士兵窗口（不扫荡）
        viewSoliderEntrance = _win.GetComponent<UIPlaySound>("Window/EnemySoldiers");

        //查看士兵窗口UI初始化
        raidDungeonSoldierWindow.myWindow = _win.GetGameObject("SolidersWindow");
        raidDungeonSoldierWindow.close = _win.GetComponent<UIImageButton>("SolidersWindow/BackGroup/UIImageButton_Close");
        raidDungeonSoldierWindow.tweenScale = _win.GetComponent<TweenScale>("SolidersWindow");
        raidDungeonSoldierWindow.uiGrid = _win.GetComponent<UIGrid>("SolidersWindow/ScrollView_Soliders/UIGrid");
        // Hooked so that a closing tween, one that ends at zero scale, hides the popup and frees
        // its previews through WindowScaleOnFinished.
        EventDelegate.Add(raidDungeonSoldierWindow.tweenScale.onFinished, WindowScaleOnFinished);
        UIEventListener.Get(raidDungeonSoldierWindow.close.gameObject).onClick = CloseRaidDungeonSoldierWindow;

        //主线任务
        raidDungeonTask.backGround = _win.GetComponent<UISprite>("Window/Sprite_Task");
        raidDungeonTask.title = _win.GetComponent<UILabel>("Window/Sprite_Task/Task_title");
        raidDungeonTask.content = _win.GetComponent<UILabel>("Window/Sprite_Task/Task_Content");
        raidDungeonTask.receiveButton = _win.GetComponent<UIImageButton>("Window/Sprite_Task/ImageButton_Receive");
        raidDungeonTask.rewardUIGrid = _win.GetComponent<UIGrid>("Window/Sprite_Task/TaskReward");
        // Slot i is found at the child named i. For example, i = 1 reads
        // "Window/Sprite_Task/TaskReward/1" and its sub-widgets.
        for (int i = 0; i < RAIDDUNGEON_TASK_REWARD_NUM; ++i)
        {
            RaidDungeonReward temp = new RaidDungeonReward();

            temp.backGround = _win.GetComponent<UISprite>("Window/Sprite_Task/TaskReward/" + i);
            temp.num = _win.GetComponent<UILabel>("Window/Sprite_Task/TaskReward/" + i + "/UILabel_Value");
            temp.icon = _win.GetComponent<UISprite>("Window/Sprite_Task/TaskReward/" + i + "/UISprite_Icon");
            temp.quality = _win.GetComponent<UISprite>("Window/Sprite_Task/TaskReward/" + i + "/UISprite_Quality");
            raidDungeonTask.rewardList.Add(temp);
        }

        //奖励
        raidDungeonRewardUIGrid = _win.GetComponent<UIGrid>("Window/UIGroup_Reward");
        // The dungeon reward slots start with id -1 and no chance flag until a dungeon is
        // selected.
        for (int i = 0; i < RAIDDUNGEONREWARD_NUM; ++i)
        {
            RaidDungeonReward raidDungeonReward = new RaidDungeonReward();

            raidDungeonReward.id = -1;
            raidDungeonReward.isChanceGet = false;
            raidDungeonReward.backGround = _win.GetComponent<UISprite>("Window/UIGroup_Reward/" + i);
            raidDungeonReward.num = _win.GetComponent<UILabel>("Window/UIGroup_Reward/" + i + "/UILabel_Num");
            raidDungeonReward.icon = _win.GetComponent<UISprite>("Window/UIGroup_Reward/" + i + "/UISprite_Icon");
            raidDungeonReward.quality = _win.GetComponent<UISprite>("Window/UIGroup_Reward/" + i + "/UISprite_Quality");
            raidDungeonReward.chanceGetIcon = _win.GetComponent<UILabel>("Window/UIGroup_Reward/" + i + "/UILabel_Chance");
            raidDungeonRewardList.Add(raidDungeonReward);
        }

        // Every stage button gets the same click handler. SelectRaidDungeon tells them apart
        // through the UserInfo attached during the button refresh.
        for (int i = 0; i < RAIDDUNGEONBUTTON_NUM; ++i)
        {
            RaidDungeonButton temp = new RaidDungeonButton();

            temp.fbID = -1;
            temp.pos = i;
            temp.isUnlock = false;
            temp.isComplete = false;
            temp.button = _win.GetComponent<UIImageButton>("Window/UIGrid_ToBattle" + "/" + i);
            temp.task_Shrink = _win.GetComponent<UISprite>("Window/UIGrid_ToBattle" + "/" + i + "/Task_Shrink");
            temp.selectIcon = _win.GetComponent<UISprite>("Window/UIGrid_ToBattle" + "/" + i + "/SelectButton");
            temp.scoreParent = _win.GetComponent<Transform>("Window/UIGrid_ToBattle" + "/" + i + "/Score").gameObject;
            temp.score = _win.GetComponent<UISprite>("Window/UIGrid_ToBattle" + "/" + i + "/Score/UISprite_Icon");
            for (int j = 0; j < RAIDDUNGEONBUTTONSTAR_NUM; ++j)
            {
                UISprite sprite_star = _win.GetComponent<UISprite>("Window/UIGrid_ToBattle" + "/" + i + "/Score" + "/UIGrid_Star" + "/" + j);
                temp.starList.Add(sprite_star);
            }
            UIEventListener.Get(temp.button.gameObject).onClick = SelectRaidDungeon;
            raidDungeonButtonList.Add(temp);
        }

        for (int i = 0; i < RAIDDUNGEONSOLDIER_NUM; ++i)
        {
            RaidDungeonSoldier temp = new RaidDungeonSoldier();
            // Stored as i + 1, so slot child "0" becomes key 1.
            temp.pos = i + 1;
            temp.icon = _win.GetComponent<UISprite>("Window/EnemySoldiers" + "/" + i);
            temp.lv = _win.GetComponent<UILabel>("Window/EnemySoldiers" + "/" + i + "/LV/UILabel_Value");
            temp.lvParent = _win.GetComponent<UISprite>("Window/EnemySoldiers" + "/" + i + "/LV");
            raidDungeonSoldierDict[temp.pos] = temp;
        }
        _win.GroupID = 1;
    }
    #endregion

    #region 副本界面按钮刷新数据（副本配置Dungeon）
    public void RefreshRaidDungeon_ButtonUIControl()
    {
        MainGameData mainGameData = GameData.globalData.windowData.mainGameData;
        // If the current city is missing from the table, the method logs and returns before
        // touching any button, so the previous layout stays visible.
        item_city cityInfo = TableManager.GetCityInfoConfig(mainGameData.curCityID);
        if (cityInfo == null)
        {
            Debug.LogError(string.Format("城市ID{0}, 配置表:item_City 中无该配置,看到这条信息请查看数据配置or找策划,谢谢!", mainGameData.curCityID));
            return;
        }

        //关卡隐藏
        foreach (RaidDungeonButton temp in raidDungeonButtonList)
            temp.button.gameObject.SetActive(false);
        //关卡显示
        RaidDungeonButton temp_UnlockedButton = null;
        // Levels are assigned to buttons in list order. Only the first RAIDDUNGEONBUTTON_NUM (4)
        // get a button, and further levels are skipped by the continue.
        List<item_dungeon> levelList = TableManager.GetLevelListByCity(cityInfo.CityID);
        RaidDungeonButton lastButton = null;
        for (int temp = 0; temp < levelList.Count; ++temp)
        {
            if (raidDungeonButtonList.Count <= temp)
                continue; //Log:越界了，配置表中副本比场景中的多

            item_dungeon dungeonInfo = levelList[temp];
            int fbid = dungeonInfo.LevelID;

            RaidDungeonButton currentButton = raidDungeonButtonList[temp];
            currentButton.button.gameObject.SetActive(true);
            currentButton.fbID = fbid;

            // Attaches, or reuses, a UserInfo holding the level id and slot index, which
            // SelectRaidDungeon reads on click.
            UserInfo userInfo = CommonUtility.AddComponent<UserInfo>(currentButton.button.gameObject);
            userInfo.userID = fbid;
            userInfo.pos = currentButton.pos;

            //判断前置FB是否开启
            bool isUnlocked = false;
            // PriorLevelID is a semicolon list. An entry of 0 unlocks the level at once. Any other
            // entry is looked up: Main levels need curMainID at least that id, and Hard levels
            // need curParagonID at least that id. The first failing entry stops the check.
            // Example: "1001;2001", with 1001 Main and 2001 Hard, curMainID 1005 and curParagonID
            // 2000, ends locked. An entry of another type leaves the previous result in place.
            string[] temp_priorLevelIDs = dungeonInfo.PriorLevelID.Split(';');
            for (int index = 0; index < temp_priorLevelIDs.Length; ++index)
            {
                int dungeonID = Convert.ToInt32(temp_priorLevelIDs[index]);
                if (dungeonID == 0)  //FB任务初始开放
                {
                    isUnlocked = true;
                    break;
                }

                item_dungeon temp_dungeonInfo = TableManager.GetDungeonInfoConfig(dungeonID);
                DungeonType dungeonType = (DungeonType)(int)System.Enum.Parse(typeof(DungeonType), temp_dungeonInfo.Type, true);
                if (dungeonType == DungeonType.Main)
                {
                    isUnlocked = mainGameData.curMainID >= dungeonID;
                }
                else if (dungeonType == DungeonType.Hard)
                {
                    isUnlocked = mainGameData.curParagonID >= dungeonID;
                }

                if (isUnlocked == false)
                    break;
            }
            //判断上一个FB是否完成
            if (lastButton != null)
            {
                // A stage is also locked while the previous stage still has a main task (lookup
                // not null) or is itself locked. As a result, one locked button locks every later
                // one.
                curMainTask = Singleton<TaskManager>.Instance.GetMainTaskByDungeonID(lastButton.fbID);
                //上个副本有主线任务 必须关闭 否则无法进入下个副本
                isUnlocked = (isUnlocked == true && curMainTask == null && lastButton.isUnlock == true);
            }
            // The task marker appears only on unlocked stages that have their own main task.
            if (isUnlocked == true)
            {
                Task temp_taskInfo = Singleton<TaskManager>.Instance.GetMainTaskByDungeonID(fbid);
                currentButton.task_Shrink.gameObject.SetActive(temp_taskInfo != null);
            }
            else
                currentButton.task_Shrink.gameObject.SetActive(false);
            currentButton.isUnlock = isUnlocked;
            // Completion drives the score badge: scoreParent is visible only when the stage counts
            // as finished.
            currentButton.isComplete = MainSceneUtility.IsFinishedMainThreadFB(fbid);
            currentButton.button.isEnabled = isUnlocked;
            currentButton.scoreParent.SetActive(currentButton.isComplete);
            // All selection markers are cleared here, and the auto-selection below sets one again.
            currentButton.selectIcon.gameObject.SetActive(false);
            if (isUnlocked == true)
                temp_UnlockedButton = currentButton;
            lastButton = currentButton;
        }

        // Selects the highest-index unlocked button, which refreshes the other panels. With none
        // unlocked, no selection happens and those panels keep their old content.
        if(temp_UnlockedButton != null)
            SelectRaidDungeon(temp_UnlockedButton.button.gameObject);
    }
    #endregion

    #region 副本界面其他UI刷新
    protected void RefreshRaidDungeon_OtherUIControl(int _curFBID)
    {
        // Resolves dungeon, then npc, then npc hero, then hero model. The boss icon is shown only
        // when the npc's HeroId is not 0.
        item_dungeon fbInfo = TableManager.GetDungeonInfoConfig(_curFBID);
        if (fbInfo == null)
        {
            Debug.LogError(string.Format("关卡ID{0}, 配置表:item_Dungeon 中无该配置,看到这条信息请查看数据配置or找策划,谢谢!", _curFBID));
        }
        item_npc fbUnitInfo = TableManager.GetNpc(fbInfo.InitialEnemyInfoID);
        if (fbUnitInfo == null)
        {
            Debug.LogError(string.Format("InitialEnemyInfoID{0}, 配置表:item_npc 中无该配置,看到这条信息请查看数据配置or找策划,谢谢!", fbInfo.InitialEnemyInfoID));
        }
        if (fbUnitInfo.HeroId != 0)
        {
            item_npchero fbEntrantInfo = TableManager.GetNpcHero(fbUnitInfo.HeroId);
            if (fbEntrantInfo == null)
            {
                Debug.LogError(string.Format("HeroId{0}, 配置表:item_npchero 中无该配置,看到这条信息请查看数据配置or找策划,谢谢!", fbUnitInfo.HeroId));
            }
            item_hero_model entrantInfo = TableManager.GetHeroModelConfig(fbEntrantInfo.Hero_Id);
            if (entrantInfo == null)
            {
                Debug.LogError(string.Format("Hero_Id{0}, 配置表:item_hero_model 中无该配置,看到这条信息请查看数据配置or找策划,谢谢!", fbEntrantInfo.Hero_Id));
            }
            boss.spriteName = entrantInfo.hero_icon;
            boss.gameObject.SetActive(true);
        }
        else
            boss.gameObject.SetActive(false);

        // The left portrait always shows the player's current hero, whatever dungeon is selected.
        myHeroIcon.spriteName = GameData.globalData.playerData.heroInfoData.CurHeroInfo.iconName;
        item_city cityInfo = TableManager.GetCityInfoConfig(GameData.globalData.windowData.mainGameData.curCityID);
        if (cityInfo == null)
        {
            Debug.LogError(string.Format("城市ID{0}, 配置表:item_City 中无该配置,看到这条信息请查看数据配置or找策划,谢谢!", GameData.globalData.windowData.mainGameData.curCityID));
        }
        // The title shows the city name, not the dungeon name.
        fbName.text = cityInfo.CityName;
        // Cost is shown negated. FoodNeeded 6 displays "-6" and is also stored on the fight button
        // as costPowerPoint 6, next to the dungeon id.
        needFood.text = "-" + fbInfo.FoodNeeded;

        UserInfo userInfo = CommonUtility.AddComponent<UserInfo>(raidDungeonFight.gameObject);
        userInfo.userID = _curFBID;
        userInfo.costPowerPoint = Convert.ToInt32(fbInfo.FoodNeeded);
        //关卡敌人预览
        string[] temp_soldierIDs = fbUnitInfo.SoldierIdList.Split(';');
        // SoldierIdList maps position by position onto dictionary keys 1 to n. Id 0 marks an empty
        // slot: a placeholder icon tinted black at 0.4 alpha, with the level hidden. Example:
        // "3;0" fills slot 1 with soldier 3 and greys slot 2. Slots past the list length keep
        // their previous content, and more than 10 entries would hit a missing dictionary key.
        for (int i = 1; i < temp_soldierIDs.Length + 1; ++i)
        {
            int soldierID = Convert.ToInt32(temp_soldierIDs[i - 1]);
            raidDungeonSoldierDict[i].lvParent.gameObject.SetActive(soldierID == 0 ? false : true);
            if (soldierID == 0)
            {
                raidDungeonSoldierDict[i].icon.spriteName = "soldier_icon_25";
                raidDungeonSoldierDict[i].icon.color = Color.black;
                raidDungeonSoldierDict[i].icon.alpha = 0.4f;
                continue;
            }
            else
            {
                raidDungeonSoldierDict[i].icon.color = Color.white;
                raidDungeonSoldierDict[i].icon.alpha = 1;
            }

            item_soldier soldierInfo = TableManager.GetSoldierConfig(soldierID);
            if (soldierInfo == null)
            {
                Debug.LogError(string.Format("士兵ID{0}, 配置表:item_soldier 中无该配置,看到这条信息请查看数据配置or找策划,谢谢!", soldierID));
                // Returning here leaves every later soldier slot unchanged.
                return;
            }
            raidDungeonSoldierDict[i].icon.spriteName = soldierInfo.iconName;
            raidDungeonSoldierDict[i].lv.text = soldierInfo.InitLv.ToString();
        }
    }
    #endregion

    #region 副本界面奖励,按品质排序
    protected void RefreshRaidDungeon_RewardUIControl(int _curFBID)
    {
        // All slots are hidden first, and only those matching an entry in RewardID are shown
        // again.
        foreach (RaidDungeonReward temp in raidDungeonRewardList)
            temp.backGround.gameObject.SetActive(false);
        item_dungeon FBInfo = TableManager.GetDungeonInfoConfig(_curFBID);
        if (FBInfo == null)
        {
            Debug.LogError(string.Format("FBID{0}, 配置表:item_dungeon 中无该配置,看到这条信息请查看数据配置or找策划,谢谢!", _curFBID));
            return;
        }
        // RewardID entries are matched to slots by index. The raidDungeonRewardList indexer throws
        // once there are more entries than its 5 slots.
        string[] str_soldierIDs = FBInfo.RewardID.ToString().Split(';');
        for (int i = 0; i < str_soldierIDs.Length; ++i)
        {
            int rewardID = Convert.ToInt32(str_soldierIDs[i]);
            RaidDungeonReward raidDungeonReward = raidDungeonRewardList[i];
            item_reward rewardInfo = TableManager.GetRewardTableConfig(rewardID);
            if (rewardInfo == null)
            {
                Debug.LogError(string.Format("RewardID{0}, 配置表:item_reward 中无该配置,看到这条信息请查看数据配置or找策划,谢谢!", rewardID));
                return;
            }
            raidDungeonReward.id = rewardInfo.ItemID;
            // The background object is named after the item id. Chance-based slots are renamed
            // again below.
            raidDungeonReward.backGround.name = rewardInfo.ItemID.ToString();
            RewardType rewardType = (RewardType)(int)System.Enum.Parse(typeof(RewardType), rewardInfo.Type, true);
            raidDungeonReward.num.text = UIUtil.CountToString(rewardInfo.Num);
            raidDungeonReward.icon.spriteName = UIUtil.GetRewardIconName(rewardInfo.RewardID);
            raidDungeonReward.quality.gameObject.SetActive(rewardType == RewardType.Item);
            if (rewardType == RewardType.Item)
            {
                raidDungeonReward.quality.spriteName = UIUtil.GetRewardQuality(rewardInfo.ItemID);
                raidDungeonReward.backGround.spriteName = "BackStorage";
                item_item raidDF = TableManager.GetItemConfig(rewardInfo.ItemID);
                if (raidDF != null)
                {
                    ItemQuality qual = (ItemQuality)raidDF.Quality;
                    if (qual == ItemQuality.Fragment) 
                    {
                        // Fragment items get a 60x60 icon and every other item an 80x80 icon.
                        // Non-item rewards keep whatever size the slot already had.
                        raidDungeonReward.icon.width = 60;
                        raidDungeonReward.icon.height = 60;
                    }
                    else 
                    {
                        raidDungeonReward.icon.width = 80;
                        raidDungeonReward.icon.height = 80;
                    }
                }
            }
            else
            {
                raidDungeonReward.backGround.spriteName = "GoodsBox";
            }
            // Chance / 100 below 100 means Chance below 10000. For example, Chance 10000 gives
            // 100, a guaranteed drop, while 5000 gives 50 and shows the chance label.
            raidDungeonReward.isChanceGet = rewardInfo.Chance / 100.0f < 100.0f ? true : false;
            raidDungeonReward.chanceGetIcon.gameObject.SetActive(raidDungeonReward.isChanceGet);
            if (raidDungeonReward.isChanceGet)
            {
                // Chance slots are renamed to slot index plus RAIDDUNGEONSOLDIER_NUM, so slot 2
                // becomes "12".
                raidDungeonReward.backGround.gameObject.name = (i + RAIDDUNGEONSOLDIER_NUM).ToString();
            }
            raidDungeonReward.backGround.gameObject.SetActive(true);
        }
        // Asks the grid to lay itself out again after slots were shown or hidden.
        raidDungeonRewardUIGrid.repositionNow = true;
    }
    #endregion

    #region 刷新副本评分
    //刷新副本评分
    public void RefreshRaidDungeonScore(RaidDungeonsScore fbScore)
    {
        // Updates only the first button whose fbID matches. Grade -1 hides the badge. Grade 0
        // shows the badge but leaves icon and stars unchanged. A positive grade loads the judge
        // icon. Stars: judge "S" shows all three, "A" hides only the middle star (index 1), and
        // any other judge shows only the middle one.
        foreach (RaidDungeonButton button in raidDungeonButtonList)
        {
            //刷新对应ID
            if (fbScore.fbID == button.fbID)
            {
                button.scoreParent.SetActive(fbScore.grade != -1);
                if (fbScore.grade > 0)
                {
                    item_dungeonjudgeadd c = TableManager.GetDungeonjudgeaddItem(fbScore.grade);
                    if (c == null)
                    {
                        Debug.LogError(string.Format("GradeID{0}, 配置表:item_dungeonjudgeadd 中无该配置,看到这条信息请查看数据配置or找策划,谢谢!", fbScore.grade));
                        return;
                    }
                    button.score.spriteName = c.JudgeIconName;
                    for (int i = 0; i < button.starList.Count; ++i)
                    {
                        switch (c.Judge)
                        {
                            case "S":
                                button.starList[i].gameObject.SetActive(true);
                                break;
                            case "A":
                                button.starList[i].gameObject.SetActive(!(i == 1));
                                break;
                            default:
                                button.starList[i].gameObject.SetActive(i == 1);
                                break;
                        }
                    }
                }
                break;
            }
        }
    }
    #endregion

    #region 副本主线任务
    //副本主线任务
    //_curFBID当前的副本ID
    public void RefreshRaidDungeon_TaskUIControl(int _curFBID)
    {
        //主线任务
        curMainTask = Singleton<TaskManager>.Instance.GetMainTaskByDungeonID(_curFBID);
        // With no main task for this dungeon, the whole panel is hidden and its rewards are left
        // untouched.
        if (curMainTask == null)
        {
            raidDungeonTask.backGround.gameObject.SetActive(false);
            return;
        }
        raidDungeonTask.backGround.gameObject.SetActive(true);

        raidDungeonTask.title.text = curMainTask.Config.QuestName;
        raidDungeonTask.content.text = curMainTask.Config.Description + curMainTask.GetTaskProgressString();
        // The receive button is visible only when the task reports its condition as met.
        raidDungeonTask.receiveButton.gameObject.SetActive(curMainTask.IsArchiveCondition());

        foreach (RaidDungeonReward temp in raidDungeonTask.rewardList)
            temp.backGround.gameObject.SetActive(false);

        // At most RAIDDUNGEON_TASK_REWARD_NUM (2) reward ids are shown, and any extra ids are
        // skipped.
        string[] rewardIDs = curMainTask.Config.RewardIDs.Split(';');
        for (int i = 0; i < rewardIDs.Length; ++i)
        {
            if (raidDungeonTask.rewardList.Count <= i)
                continue;

            //奖励UI
            RaidDungeonReward raidDungeonReward = raidDungeonTask.rewardList[i];
            int rewardID = Convert.ToInt32(rewardIDs[i]);
            raidDungeonReward.id = rewardID;
            raidDungeonReward.backGround.name = rewardID.ToString();

            //检验数据
            item_reward rewardInfo = TableManager.GetRewardTableConfig(rewardID);
            // A missing reward config returns before the grid is repositioned, leaving later slots
            // hidden.
            if (rewardInfo == null)
            {
                Debug.LogError(string.Format("RewardID{0}, 配置表:item_reward 中无该配置,看到这条信息请查看数据配置or找策划,谢谢!", rewardID));
                return;
            }
            RewardType rewardType = (RewardType)(int)System.Enum.Parse(typeof(RewardType), rewardInfo.Type, true);
            //刷新UI
            raidDungeonReward.num.text = UIUtil.CountToString(rewardInfo.Num);
            raidDungeonReward.icon.spriteName = UIUtil.GetRewardIconName(rewardInfo.RewardID);
            raidDungeonReward.quality.gameObject.SetActive(rewardType == RewardType.Item);
            //设置背景
            if (rewardType == RewardType.Item)
            {
                raidDungeonReward.quality.spriteName = UIUtil.GetRewardQuality(rewardInfo.ItemID);
                raidDungeonReward.backGround.spriteName = "BackStorage";
            }
            else
            {
                raidDungeonReward.backGround.spriteName = "GoodsBox";
            }
            raidDungeonReward.backGround.gameObject.SetActive(true);
        }
        raidDungeonTask.rewardUIGrid.repositionNow = true;
    }
    #endregion

    #region 查看副本的士兵信息（Animation动画预览）
    //_curFBID当前的副本ID
    public void RefreshRaidDungeon_SoldierUIControl(int _curFBID)
    {        
        // The popup is shown first, and then FBEntranceUtility fills its grid with this dungeon's
        // soldier previews.
        OpenRaidDungeonSoldierWindow();
        FBEntranceUtility.CreateFBCheckPointSolider(_curFBID, raidDungeonSoldierWindow.uiGrid);
    }
    //开启副本士兵查看窗口
    protected void OpenRaidDungeonSoldierWindow()
    {
        raidDungeonSoldierWindow.myWindow.gameObject.SetActive(true);
    }
    //关闭副本士兵查看窗口
    protected void CloseRaidDungeonSoldierWindow(GameObject _obj)
    {
        // Uses the same cleanup as WindowScaleOnFinished: hide the popup, destroy the previews and
        // remove the grid's UIDragScrollView children.
        raidDungeonSoldierWindow.myWindow.gameObject.SetActive(false);

        foreach (ModelPreview temp in solidermodelPreviewList)
        {
            //销毁模型
            Singleton<ModelPreviewManager>.Instance.DestroyModelPreview(temp.tag);
        }
        CommonUtility.DestroyAllChildControls<UIDragScrollView>(raidDungeonSoldierWindow.uiGrid.gameObject);
    }
    #endregion

    #region  查看士兵窗口动画
    public void WindowScaleOnFinished()
    {
        // Only a tween that ends at zero scale, a shrink, triggers cleanup. A tween that grows the
        // popup finishes without effect.
        if (raidDungeonSoldierWindow.tweenScale.to == Vector3.zero)
        {
            raidDungeonSoldierWindow.myWindow.gameObject.SetActive(false);
            foreach (ModelPreview temp in solidermodelPreviewList)
            {
                //销毁模型
                Singleton<ModelPreviewManager>.Instance.DestroyModelPreview(temp.tag);
            }
            CommonUtility.DestroyAllChildControls<UIDragScrollView>(raidDungeonSoldierWindow.uiGrid.gameObject);
        }
    }
    #endregion


    #region 副本挑战功能
    //参数：选择副本的按钮
    protected void SelectRaidDungeon(GameObject _obj)
    {
        //更改选择ICON
        UserInfo userInfo = _obj.GetComponent<UserInfo>();
        // Deselects the previous slot by its stored index before marking the new one.
        if (lastSelectFBIndex != -1)
        {
            raidDungeonButtonList[lastSelectFBIndex].selectIcon.gameObject.SetActive(false);
        }
        // Reads pos from the UserInfo attached in RefreshRaidDungeon_ButtonUIControl, so the click
        // maps back to its slot.
        raidDungeonButtonList[userInfo.pos].selectIcon.gameObject.SetActive(true);
        lastSelectFBIndex = userInfo.pos;

        //参数
        int fbID = raidDungeonButtonList[userInfo.pos].fbID;
        // Published globally so that code outside this window can read the selected dungeon.
        GameData.globalData.windowData.mainGameData.curFBID = fbID;

        //刷新UI数据
        RefreshRaidDungeon_OtherUIControl(fbID);        //BOSS图标/消耗等
        // All three refreshes run for the same fbID, one after another.
        RefreshRaidDungeon_RewardUIControl(fbID);       //奖励
        RefreshRaidDungeon_TaskUIControl(fbID);         //主线任务
    }

    //判断副本中是否掉落对应道具，_itemID主界面的道具进入副本查看掉落
    public static bool IsHaveRewardItem(int _itemID, int _fbID)
    {
        // Reports whether any reward of the dungeon has the given item id. Reward ids with no
        // config are skipped instead of ending the search, and a missing dungeon gives false.
        item_dungeon FBInfo = TableManager.GetDungeonInfoConfig(_fbID);
         if (FBInfo == null)
        {
            Debug.LogError(string.Format("FBID{0}, 配置表:item_dungeon 中无该配置,看到这条信息请查看数据配置or找策划,谢谢!", _fbID));
            return false;
        }
        string[] str_soldierIDs = FBInfo.RewardID.ToString().Split(';');
        for (int i = 0; i < str_soldierIDs.Length; ++i)
        {
            int rewardID = Convert.ToInt32(str_soldierIDs[i]);
            item_reward rewardInfo = TableManager.GetRewardTableConfig(rewardID);
            if (rewardInfo != null && rewardInfo.ItemID == _itemID)
                return true;

        }
        return false;
    }
         
    #endregion
}
