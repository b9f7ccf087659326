/*
 * Drives two NGUI panels of the level flow: the entrance panel for a city's levels and the
 * post-battle settlement panel. Each panel class first looks up its widgets by fixed hierarchy
 * paths in FindUIControl. Its Refresh methods then fill those widgets from the shared
 * GameData.globalData state and from TableManager config rows. The entrance panel works out which
 * levels are unlocked and stores the current one's ID in mainGameData.curFBID; its reward, food
 * and enemy-soldier views read that same ID, so the button pass has to run before them. The
 * settlement panel shows stars, rewards scaled by the doubling count, soldier experience bars
 * animated by a coroutine, and a judge text line.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using ProtoBuf;
using UnityEngine;

/// <summary>
/// Holds the widgets of the level-entrance panel and refreshes them for the current city.
/// FindUIControl has to run once before any Refresh or Reset call, because each of them walks the
/// lists it fills.
/// </summary>
public class FBEntranceUIControl : UIControl
{
    /// <summary>
    /// Slot counts for the prefab: ten enemy soldier icons, five reward slots, four level buttons
    /// and three stars per button. FindUIControl creates exactly this many entries, named "0"
    /// upward in the hierarchy, and its star loop uses a literal 3 that matches MaxStarNum.
    /// </summary>
    public const int MaxSoldierNum = 10;
    public const int MaxRewardNum = 5;
    public const int MaxFBButtonNum = 4;
    public const int MaxStarNum = 3;

    public bool isPowerpointEnough;

    public UIImageButton close;
    public UISprite heroIcon;
    public UISprite enemyIcon;
    public UILabel needFood;
    public UILabel cityName;

    public UIGrid enemySoldierViewUIGrid;
    public GameObject enemySoldierView;
    public GameObject enemySoldierViewWindow;
    public UIImageButton enemySoldierViewWindow_Close;

    public List<FBSoldierUIControl> enemySoldierList = new List<FBSoldierUIControl>();
    public List<FBRewardUIControl> fbRewardList = new List<FBRewardUIControl>();
    public List<FBEntranceButtonUIControl> fbButtonList = new List<FBEntranceButtonUIControl>();

    protected int FBIndex;
    protected FBEntranceButtonUIControl curFBButton;
    protected FBEntranceButtonUIControl lastFBButton;
    /// <summary>
    /// Stays -1 until RefreshFBButtonUIControl selects a level, then holds that button's position
    /// in fbButtonList.
    /// </summary>
    protected int lastFBIndex = -1;

    /// <summary>
    /// Looks up every widget by its path under the window and builds the per-slot control lists.
    /// The lists are not cleared here, so a second call would append a second set of entries to
    /// each one.
    /// </summary>
    public void FindUIControl(Window _win)
    {
        close = _win.GetComponent<UIImageButton>("Window/UIImageButton_Close");
        heroIcon = _win.GetComponent<UISprite>("Window/UISprite_HeroIcon/HeroAvatar");
        enemyIcon = _win.GetComponent<UISprite>("Window/UISprite_BossIcon/HeroAvatar");
        needFood = _win.GetComponent<UILabel>("Window/UISprite_Food/UILabel_Value");
        cityName = _win.GetComponent<UILabel>("Window/UILabel_LevelName");

        enemySoldierViewWindow = _win.GetGameObject("SolidersWindow");
        enemySoldierViewUIGrid = _win.GetComponent<UIGrid>("SolidersWindow/ScrollView_Soliders/UIGrid");
        enemySoldierViewWindow_Close = _win.GetComponent<UIImageButton>("SolidersWindow/BackGroup/UIImageButton_Close");

        enemySoldierView = _win.GetGameObject("Window/EnemySoldiers");
        // Each enemy soldier slot is a child named by its index, such as "Window/EnemySoldiers/3",
        // with its level label under "LV/Label".
        for (int i = 0; i < MaxSoldierNum; i++)
        {
            FBSoldierUIControl soldier = new FBSoldierUIControl();
            soldier.icon = _win.GetComponent<UISprite>("Window/EnemySoldiers/" + i);
            soldier.lvParent = _win.GetGameObject("Window/EnemySoldiers/" + i + "/LV");
            soldier.lv = _win.GetComponent<UILabel>("Window/EnemySoldiers/" + i +"/LV/Label");
            enemySoldierList.Add(soldier);
        }

        for (int i = 0; i < MaxRewardNum; i++)
        {
            FBRewardUIControl fBReward = new FBRewardUIControl();
            // id starts as the slot index, and RefreshRewardUIControl later overwrites it with a
            // reward table ID. Every slot holds the same UIGrid reference, so any slot can ask the
            // grid to reposition.
            fBReward.id = i;
            fBReward.uiGrid = _win.GetComponent<UIGrid>("Window/UIGroup_Reward/UIGrid");
            fBReward.parent = _win.GetGameObject("Window/UIGroup_Reward/UIGrid/" + i);
            fBReward.backGround = _win.GetComponent<UISprite>("Window/UIGroup_Reward/UIGrid/" + i);
            fBReward.icon = _win.GetComponent<UISprite>("Window/UIGroup_Reward/UIGrid/" + i + "/UISprite_Icon");
            fBReward.num = _win.GetComponent<UILabel>("Window/UIGroup_Reward/UIGrid/" + i + "/UILabel_Value");
            fBReward.quality = _win.GetComponent<UISprite>("Window/UIGroup_Reward/UIGrid/" + i + "/UISprite_Quality");
            fBReward.chanceGet = _win.GetGameObject("Window/UIGroup_Reward/UIGrid/" + i + "/Chance");
            fbRewardList.Add(fBReward);
        }

        for (int i = 0; i < MaxFBButtonNum; i++)
        {
            FBEntranceButtonUIControl fbButton = new FBEntranceButtonUIControl();
            fbButton.id = i;
            fbButton.parent = _win.GetGameObject("Window/UIGrid_ToBattle/" + i);
            fbButton.unlockIcon = _win.GetComponent<UISprite>("Window/UIGrid_ToBattle/" + i + "/Inquiry/UnlockIcon");
            fbButton.score = _win.GetComponent<UISprite>("Window/UIGrid_ToBattle/" + i + "/Inquiry/Score/Score");
            fbButton.fight = _win.GetComponent<UIImageButton>("Window/UIGrid_ToBattle/" + i + "/Fight");
            fbButton.fightText = _win.GetComponent<UILabel>("Window/UIGrid_ToBattle/" + i + "/Fight/Fight");
            // The tween components sit on the label and on the score group, so they are fetched
            // from those objects after the lookups above.
            fbButton.fightTextPos = fbButton.fightText.GetComponent<TweenPosition>();
            fbButton.unlockTip = _win.GetComponent<UIPlaySound>("Window/UIGrid_ToBattle/" + i + "/UnlockTip");
            fbButton.Inquiry = _win.GetComponent<UIImageButton>("Window/UIGrid_ToBattle/" + i + "/Inquiry");
            fbButton.scoreParent = _win.GetGameObject("Window/UIGrid_ToBattle/" + i + "/Inquiry/Score");
            fbButton.scorePos = fbButton.scoreParent.GetComponent<TweenPosition>();
            for (int j = 0; j < 3; j++)
            {
                UISprite score = _win.GetComponent<UISprite>("Window/UIGrid_ToBattle/" + i + "/Inquiry/Score/UIGrid_Star/" + j);
                fbButton.starList.Add(score);
            }
            // A UserInfo component is attached to each button's root object. pos records the slot
            // index now, and RefreshFBButtonUIControl later stores the level ID in tableID.
            fbButton.userInfo = CommonUtility.AddComponent<UserInfo>(fbButton.parent);
            fbButton.userInfo.pos = i;
            fbButtonList.Add(fbButton);
        }
    }

    /// <summary>
    /// Moves the Fight button to the clicked slot. Every button first falls back to its Inquiry
    /// state, enabled only if unlocked, and then only curFBIndex shows Fight. The reward and enemy
    /// views read mainGameData.curFBID rather than curFBIndex, so the chosen level's ID has to be
    /// stored there before this is called.
    /// </summary>
    public void RefreshClickUIControl(int curFBIndex)
    {
        foreach (FBEntranceButtonUIControl fb in fbButtonList)
        {
            fb.fight.gameObject.SetActive(false);
            fb.Inquiry.gameObject.SetActive(true);
            fb.Inquiry.isEnabled = fb.isUnlock;
        }
        fbButtonList[curFBIndex].Inquiry.gameObject.SetActive(false);
        fbButtonList[curFBIndex].fight.gameObject.SetActive(true);
        RefreshRewardUIControl();
        RefreshOtherUIControl();
    }

    /// <summary>
    /// Full refresh in a fixed order. Reset clears slot state, and the button pass then decides and
    /// stores curFBID. Only after that can the info and reward views, which both look up curFBID,
    /// show the right level.
    /// </summary>
    public void RefreshUIControl()
    {
        ResetUIControl();
        RefreshFBButtonUIControl();
        RefreshOtherUIControl();
        RefreshRewardUIControl();
    }

    /// <summary>
    /// Places the city's levels on the buttons, works out which of them are unlocked, and makes the
    /// last unlocked level the current one.
    /// </summary>
    public void RefreshFBButtonUIControl()
    {
        item_city itemCity = TableManager.GetCityInfoConfig(GameData.globalData.windowData.mainGameData.curCityID);
        if (itemCity == null)
        {
            Debug.LogError("Item_city Table is null");
        }

        //first enter curFBID is 0
        if (GameData.globalData.windowData.mainGameData.curFBID == 0)
        {
            // A curFBID of 0 is replaced by the city's first level, so the dungeon lookup below
            // gets a real ID.
            GameData.globalData.windowData.mainGameData.curFBID = MainSceneUtility.GetFirstLevelID(itemCity.CityID);
        }
        item_dungeon ItemDungeon = TableManager.GetDungeonInfoConfig(GameData.globalData.windowData.mainGameData.curFBID);
        if (ItemDungeon == null)
        {
            Debug.LogError("Item_dungeon Table is Null");
        }

        // All buttons are hidden first, and only those matched to a level in this city are shown
        // again. A city with two levels therefore leaves buttons 2 and 3 hidden.
        for (int i = 0; i < fbButtonList.Count; i++)
        {
            fbButtonList[i].parent.SetActive(false);
        }

        // This local shadows the field of the same name. It ends up holding the last unlocked
        // button in list order.
        FBEntranceButtonUIControl curFBButton = null;
        // A prior level counts as satisfied when its ID is at most curMainID for Main levels, or
        // at most curParagonID for Hard levels.
        int curMainID = GameData.globalData.windowData.mainGameData.curMainID;
        int curEliteId = GameData.globalData.windowData.mainGameData.curParagonID;

        List<item_dungeon> FBList = TableManager.GetLevelListByCity(itemCity.CityID);

        if (FBList.Count > 0)
        {
            // Levels beyond the number of buttons are skipped; with six levels, only the first
            // four get buttons.
            for (int i = 0, imax = FBList.Count; i < imax; i++)
            {
                if (fbButtonList.Count > i)
                {
                    item_dungeon itemdungeon = FBList[i];

                    int curFBID = itemdungeon.LevelID;
                    // The Type text is matched to DungeonType ignoring case, so "main" and "Main"
                    // parse the same way; unknown text makes Enum.Parse throw.
                    DungeonType curFBType = (DungeonType)Enum.Parse(typeof(DungeonType), itemdungeon.Type, true);

                    fbButtonList[i].parent.SetActive(true);

                    // The root object is renamed to the level ID. The ID is also kept in id, which
                    // becomes curFBID if this button ends up current, and in userInfo.tableID.
                    fbButtonList[i].parent.name = curFBID.ToString();
                    fbButtonList[i].id = curFBID;
                    fbButtonList[i].userInfo.tableID = curFBID;

                    bool finished = MainSceneUtility.IsFinishedMainThreadFB(curFBID);

                    bool enable = false;
                    // PriorLevelID is a ';'-separated list of integer IDs, where 0 means no
                    // requirement. The IDs are checked in turn, and the first unmet one stops the
                    // loop. For example, with "1003;2001" and curMainID 1005, the Main level 1003
                    // passes; the Hard level 2001 then fails if curParagonID is below 2001, and
                    // the button stays locked.
                    string[] PriorLevelIDs = itemdungeon.PriorLevelID.Split(new char[] { ';' });

                    if (PriorLevelIDs.Length > 0)
                    {
                        foreach (string id in PriorLevelIDs)
                        {
                            int priorId = Convert.ToInt32(id);
                            //no priorId enable is true
                            if (priorId != 0)
                            {
                                //get prior level
                                item_dungeon itemdungeon1 = TableManager.GetDungeonInfoConfig(priorId);
                                // A prior level whose type is neither Main nor Hard leaves enable
                                // at its previous value.
                                DungeonType prioryType = (DungeonType)Enum.Parse(typeof(DungeonType), itemdungeon1.Type, true);
                                if (prioryType == DungeonType.Main)
                                {
                                    enable = (curMainID >= priorId ? true : false);
                                 }
                                else if (prioryType == DungeonType.Hard)
                                {
                                    enable = (curEliteId >= priorId ? true : false);
                                }

                                if (!enable)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                enable = true;
                            }
                    }

                        // Locked buttons show the lock icon and unlock tip and have Inquiry
                        // disabled. The score group appears only for finished levels.
                        fbButtonList[i].pos = i;
                        fbButtonList[i].isUnlock = enable;
                        fbButtonList[i].isComplete = finished;
                        fbButtonList[i].unlockIcon.gameObject.SetActive(!enable);
                        fbButtonList[i].Inquiry.gameObject.SetActive(true);
                        fbButtonList[i].Inquiry.isEnabled = enable;
                        fbButtonList[i].unlockTip.gameObject.SetActive(!enable);
                        fbButtonList[i].scoreParent.SetActive(finished);
                        // Each unlocked button overwrites curFBButton, so the current level is the
                        // unlocked one furthest along the list. isFight is set on every unlocked
                        // button along the way.
                        if(enable)
                        {
                            curFBButton = fbButtonList[i];
                            curFBButton.isFight = true;
                        }
                    }
                }
            }
            // The chosen level becomes curFBID, and its button shows Fight instead of Inquiry. If
            // no button is unlocked, curFBID keeps its earlier value and lastFBIndex is left
            // unchanged.
            if ((curFBButton != null))
            {
                GameData.globalData.windowData.mainGameData.curFBID = curFBButton.id;
                curFBButton.Inquiry.gameObject.SetActive(false);
                curFBButton.fight.gameObject.SetActive(true);
                lastFBIndex = curFBButton.pos;
            }
        }
    }

    /// <summary>
    /// Fills the reward slots from the RewardID list of the level in curFBID, one slot per
    /// ';'-separated reward ID.
    /// </summary>
    void RefreshRewardUIControl()
    {
        foreach (FBRewardUIControl fb in fbRewardList)
        {
            fb.parent.gameObject.SetActive(false);
        }

        item_dungeon ItemDungeon = TableManager.GetDungeonInfoConfig(GameData.globalData.windowData.mainGameData.curFBID);
        if (ItemDungeon == null)
        {
            Debug.LogError("Item_dungeon Table is Null");
        }

        // ToString lets the split run on RewardID whatever its stored type. Each piece must be an
        // integer string for Convert.ToInt32.
        String[] rewardIdList = ItemDungeon.RewardID.ToString().Split(new char[] { ';' });

        for (int i = 0; i < rewardIdList.Length; i++)
        {
	        int curRewardID = Convert.ToInt32(rewardIdList[i]);

            fbRewardList[i].id = curRewardID;

            // Guaranteed rewards keep their slot index as the object name; chance rewards are
            // renamed further down.
            fbRewardList[i].parent.name = i.ToString();

            item_reward itemreward = TableManager.GetRewardTableConfig(curRewardID);
            if (itemreward == null)
            {
                Debug.LogError("rewardTable Table is Null");
            }
            // Items get a quality frame and the storage background. Every other reward type gets
            // the plain goods box and no quality frame.
            RewardType type = (RewardType)Enum.Parse(typeof(RewardType), itemreward.Type, true);
            fbRewardList[i].num.text = UIUtil.CountToString(itemreward.Num);
            fbRewardList[i].icon.spriteName = UIUtil.GetRewardIconName(itemreward.RewardID);
            fbRewardList[i].quality.gameObject.SetActive(type == RewardType.Item);
	        
	        if(type == RewardType.Item)
	        {
	            fbRewardList[i].quality.spriteName = UIUtil.GetRewardQuality(itemreward.ItemID);
	            fbRewardList[i].backGround.spriteName = "BackStorage";
                
                item_item itemitem = TableManager.GetItemConfig(itemreward.ItemID);
                if (itemitem != null)
                {
                    // Fragment items use a 60x60 icon and other items use 80x80. If the item row
                    // is missing, the icon keeps whatever size it already had.
                    ItemQuality itemquality=(ItemQuality)itemitem.Quality;
                    if (itemquality == ItemQuality.Fragment)
                    {
                        fbRewardList[i].icon.width = 60;
                        fbRewardList[i].icon.height = 60;
                    }else
                    {
                        fbRewardList[i].icon.width = 80;
                        fbRewardList[i].icon.height= 80;
                    }
                }
	        }else
	        {
	             fbRewardList[i].backGround.spriteName = "GoodsBox";
	        }
            // Chance is divided by 100 before the test, so any Chance below 10000 marks the reward
            // as not guaranteed. Chance 2500 gives 25, which is under 100, so the chance marker
            // shows; Chance 10000 gives exactly 100, so the marker is hidden.
            fbRewardList[i].isChanceGet = (itemreward.Chance / 100.0f) < 100f;
            fbRewardList[i].chanceGet.SetActive(fbRewardList[i].isChanceGet);
            if (fbRewardList[i].isChanceGet)
            {
                // A chance reward is named with its index plus MaxSoldierNum, so slot 2 becomes
                // "12". This keeps its name apart from the plain indices used by guaranteed
                // rewards.
                fbRewardList[i].parent.name = (i + MaxSoldierNum).ToString();
            }
            // Flags the shared grid to reposition, so newly shown and renamed slots are laid out
            // again.
            fbRewardList[i].uiGrid.repositionNow = true;
            fbRewardList[i].parent.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Fills the header and enemy preview. The boss icon comes from country, then boss NPC hero,
    /// then hero model; the player icon comes from the current hero. The city name, food cost and
    /// enemy soldiers come from curCityID and curFBID.
    /// </summary>
    public void RefreshOtherUIControl()
    {
        item_country itemCountry = TableManager.GetCountry(GameData.globalData.windowData.mainGameData.curCountryID);
        if (itemCountry == null)
        {
            Debug.LogError("Item_country Table is null");
        }
        item_npchero itemNPCHero = TableManager.GetNpcHero(itemCountry.BossID);
        if (itemNPCHero == null)
        {
            Debug.LogError("Item_country Table is null");
        }
        item_hero_model itemHeroModle = TableManager.GetHeroModelConfig(itemNPCHero.Hero_Id);
        if (itemHeroModle == null)
        {
            Debug.LogError("Item_country Table is null");
        }

        heroIcon.spriteName = GameData.globalData.playerData.heroInfoData.CurHeroInfo.iconName;
        enemyIcon.spriteName = itemHeroModle.hero_icon;

        item_city itemCity = TableManager.GetCityInfoConfig(GameData.globalData.windowData.mainGameData.curCityID);
        if (itemCity == null)
        {
            Debug.LogError("Item_city Table is null");
        }
        cityName.text = itemCity.CityName;

        item_dungeon itemDungeon = TableManager.GetDungeonInfoConfig(GameData.globalData.windowData.mainGameData.curFBID);
        if (itemDungeon == null)
        {
            Debug.LogError("Item_dungeon Table is Null");
        }
        // The food cost is shown as a negative amount: FoodNeeded 6 displays "-6".
        needFood.text = "-" + itemDungeon.FoodNeeded;

        item_npc itemNPC = TableManager.GetNpc(GameData.globalData.windowData.mainGameData.curFBID);
        // The NPC row is looked up by curFBID, so its ID is the level's ID. SoldierIdList is
        // ';'-separated, with 0 marking an empty slot. Each index addresses enemySoldierList, so
        // the list can hold at most MaxSoldierNum entries.
        String[] soldierIdList = itemNPC.SoldierIdList.Split(new char[] { ';' });

        for (int i = 0; i < soldierIdList.Length; i++)
        {
            int enemySoldierId = Convert.ToInt32(soldierIdList[i]);
            enemySoldierList[i].lvParent.SetActive(enemySoldierId != 0);
            // An empty slot shows a placeholder sprite dimmed to black at 40% opacity, with its
            // level label hidden. Alpha is set after color because assigning a Color also replaces
            // the alpha.
            if (enemySoldierId == 0)
            {
                enemySoldierList[i].icon.spriteName = "soldier_icon_25";
                enemySoldierList[i].icon.color = Color.black;
                enemySoldierList[i].icon.alpha = 0.4f;

            }
            else
            {
                // A filled slot is reset to full white, which undoes any dimming left by an
                // earlier refresh. A missing soldier row is logged, and the slot keeps its
                // previous sprite and level text.
                enemySoldierList[i].icon.color = Color.white;
                enemySoldierList[i].icon.alpha = 1f;
                item_soldier itemSoldier = TableManager.GetSoldierConfig(enemySoldierId);
                if (itemSoldier == null)
                {
                    Debug.LogError(String.Format("item_Solider id:{0} is null..", enemySoldierId));
                    continue;
                }
                enemySoldierList[i].icon.spriteName = itemSoldier.iconName;
                enemySoldierList[i].lv.text = itemSoldier.InitLv.ToString();
            }
        }
    }

    /// <summary>
    /// Returns both slot lists to a blank state: ids are cleared, chance markers and reward slots
    /// are hidden, and every button is locked with no score and no Fight showing.
    /// RefreshFBButtonUIControl then decides again which buttons show and which level is current.
    /// </summary>
    public override void ResetUIControl()
    {
        foreach (FBRewardUIControl fb in fbRewardList)
        {
            fb.id = 0;
            fb.isChanceGet = false;
            fb.chanceGet.SetActive(false);
            fb.parent.SetActive(false);
        }

        foreach (FBEntranceButtonUIControl fb in fbButtonList)
        {
            fb.id = 0;
            fb.isUnlock = false;
            fb.isComplete = false;
            fb.unlockIcon.gameObject.SetActive(true);
            fb.scoreParent.SetActive(fb.isComplete);
            fb.fight.gameObject.SetActive(false);
            fb.Inquiry.isEnabled = fb.isUnlock;
        }
    }
}

/// <summary>
/// Per-soldier widgets of the settlement screen. During a refresh, isShow records which slots are
/// in use before their objects are toggled.
/// </summary>
public class BattleSettlementSoldierUIControl : UIControl
{
    public bool isShow;
    public UILabel lv;
    public UISprite icon;
    public UISlider exp;
}

/// <summary>
/// Controls the post-battle result window. FindUIControl must run first; RefreshUIControl and
/// RefreshSoldierUIControl then fill the window from battleData, rewardData and the soldier data.
/// </summary>
public class BattleSettlementUIControl : UIControl
{
    public const int MaxSoldierNum = 8;
    public const int MaxRewardNum = 5;
    /// <summary>
    /// doubleRewardCountNum counts reward doublings already applied. Once it equals
    /// MaxDoubleRewardNum (2), the double-reward button stays hidden.
    /// </summary>
    public const int MaxDoubleRewardNum = 2;
    public const int MaxStarNum = 3;

    public UIImageButton ok;
    public UIImageButton replay;

    public UILabel doubleRewardCount;
    public UILabel doubleRewardCostValue;
    public UIImageButton doubleReward;
    /// <summary>
    /// RefreshUIControl reads this count both to scale the shown rewards and to label the next
    /// doubling; doubleRewardCostGemNum is only shown as text.
    /// </summary>
    public int doubleRewardCountNum;
    public int doubleRewardCostGemNum;

    public UISprite backGround_win;
    public TweenScale lose;
    public UISprite backGround_lose;
    public UISprite heroIcon;
    public UILabel scoreBonus;
    public List<UISprite> scoreList = new List<UISprite>();
    public List<RewardUIControl> rewardUIControlList = new List<RewardUIControl>();
    public List<BattleSettlementSoldierUIControl> soldierUIControlList = new List<BattleSettlementSoldierUIControl>();

    public UILabel describe;
    public UISprite loot;

    /// <summary>
    /// Looks up the window's widgets by path. The stars are "Score_0" to "Score_2", and soldier and
    /// reward slots are children named by their index.
    /// </summary>
    public void FindUIControl(Window _win)
    {
        ok = _win.GetComponent<UIImageButton>("UIButton_OK");
        replay = _win.GetComponent<UIImageButton>("UIButton_Replay");
        doubleReward = _win.GetComponent<UIImageButton>("UIButton_RewardDouble");
        loot = _win.GetComponent<UISprite>("Sprite_Loot");
        doubleRewardCount = _win.GetComponent<UILabel>("UIButton_RewardDouble/UILabel_DoubleCount");
        doubleRewardCostValue = _win.GetComponent<UILabel>("UIButton_RewardDouble/UILabel_GemValue/UILabel_Value");
        backGround_win = _win.GetComponent<UISprite>("UISprite_BackgroundWindow_win");
        backGround_lose = _win.GetComponent<UISprite>("UISprite_BackgroundWindow_Lose");
        scoreBonus = _win.GetComponent<UILabel>("UISprite_Score/Label");
        lose = _win.GetComponent<TweenScale>("UISprite_Score/Score_Lose");
        describe = _win.GetComponent<UILabel>("UILable_Describe");
        heroIcon = _win.GetComponent<UISprite>("UISprite_HeroIcon/HeroAvatar");
        for (int i = 0; i < MaxStarNum; i++)
        {
            UISprite score = _win.GetComponent<UISprite>("UISprite_Score/Score_Stra/Score_" + i);
            scoreList.Add(score);
        }

        for (int i = 0; i < MaxSoldierNum; i++)
        {
            BattleSettlementSoldierUIControl soldierUIControl = new BattleSettlementSoldierUIControl();
            soldierUIControl.lv = _win.GetComponent<UILabel>("UIGrid_SoldierGroup/" + i + "/LV/Label");
            soldierUIControl.exp = _win.GetComponent<UISlider>("UIGrid_SoldierGroup/" + i + "/Progress Bar");
            soldierUIControl.icon = _win.GetComponent<UISprite>("UIGrid_SoldierGroup/" + i);
            soldierUIControl.parent = _win.GetGameObject("UIGrid_SoldierGroup/" + i);
            soldierUIControlList.Add(soldierUIControl);
        }

        for (int i = 0; i < MaxRewardNum; i++)
        {
            RewardUIControl rewardUIControl = new RewardUIControl();
            rewardUIControl.id = i;
            rewardUIControl.icon = _win.GetComponent<UISprite>("Reward/" + i + "/UISprite_Icon");
            rewardUIControl.num = _win.GetComponent<UILabel>("Reward/" + i + "/UILabel_Value");
            rewardUIControl.quality = _win.GetComponent<UISprite>("Reward/" + i + "/UISprite_Quality");
            rewardUIControl.backGround = _win.GetComponent<UISprite>("Reward/" + i);
            rewardUIControl.parent = _win.GetGameObject("Reward/" + i);
            rewardUIControlList.Add(rewardUIControl);
        }
    }

    /// <summary>
    /// Gives each soldier with pos above 0 the next free slot, in the order the soldier dictionary
    /// yields its values, and prepares or starts its experience animation. Deployed soldiers past
    /// the eighth get no slot, and any unused slots are hidden at the end.
    /// </summary>
    public void RefreshSoldierUIControl()
    {
        foreach (BattleSettlementSoldierUIControl soldier in soldierUIControlList)
        {
            soldier.isShow = false;
        }
        int i = 0;
        foreach (SoldierInfo si in GameData.globalData.playerData.soliderGameData.soldierDict.Values)
        {
            if (si.pos > 0)
            {
                if (soldierUIControlList.Count > i)
                {
                    soldierUIControlList[i].isShow = true;
                    soldierUIControlList[i].parent.gameObject.SetActive(true);
                    soldierUIControlList[i].icon.spriteName = si.icon;


                    si.addExpAnimation = new AddExpAniamtionInfo();
                    si.addExpAnimation.lastLv = si.LastLv;

                    si.addExpAnimation.from = 0;
                    // Below level 60 the bar is animated; at level 60 and above, the label shows
                    // "Max" with a full bar.
                    if (si.lv < 60)
                    {
                        float fromValue = 0f;
                        if (si.LastExp != 0)
                        {
                            // from is the old fill: LastExp divided by the table value for LastLv
                            // + 1. to adds the levels gained to the new fill. For example, LastLv
                            // 3, LastExp 50 and a table value of 200 give from = 0.25. Then lv 4,
                            // exp 30 and a table value of 100 for level 5 give to = 1 + 0.3 = 1.3,
                            // so the bar wraps once.
                            fromValue = (float)si.LastExp / (float)TableManager.GetSoldierMaxExpConfig(si.LastLv + 1);
                        }
                        soldierUIControlList[i].exp.value = fromValue;
                        soldierUIControlList[i].lv.text = si.LastLv.ToString();

                        si.addExpAnimation.from = fromValue;
                        si.addExpAnimation.to = Mathf.Abs(si.LastLv - si.lv) + (float)si.exp / (float)TableManager.GetSoldierMaxExpConfig(si.lv + 1);
                        si.addExpAnimation.time = 1f;
                        si.addExpAnimation.lastLv = si.LastLv;

                        // Only non-failure results are animated. After a loss the bar and label
                        // keep the old values, and level 0 is shown as "1".
                        if (GameData.globalData.battleData.BattleResults != BattleResultsType.FAILURE)
                        {
                            StageManager.myStageManager.StartCoroutine(ExpAnimation(si.addExpAnimation, soldierUIControlList[i]));
                        }
                        else
                        {
                            if (si.LastLv == 0)
                            {
                                soldierUIControlList[i].lv.text = "1";
                            }
                        }
                    }
                    else
                    {
                        soldierUIControlList[i].lv.text = "Max";
                        soldierUIControlList[i].exp.value = 1f;
                    }
                }
                // i counts every deployed soldier, including those past the last slot.
                i++;
            }
        }

        foreach (BattleSettlementSoldierUIControl soldier in soldierUIControlList)
        {
            soldier.parent.gameObject.SetActive(soldier.isShow);
        }
    }

    /// <summary>
    /// Builds the result view. If no judge row matches TotalScore, it returns before touching
    /// anything else, so the win/lose visuals, rewards and text all keep their previous state.
    /// </summary>
    public void RefreshUIControl()
    {
        heroIcon.spriteName = GameData.globalData.playerData.heroInfoData.CurHeroInfo.iconName;
        int totalscore = GameData.globalData.battleData.TotalScore;
        item_dungeonjudgeadd ItemDungeonjudgeadd = TableManager.GetDungeonjudgeaddItem(totalscore);
        if (ItemDungeonjudgeadd == null)
        {
            return;
        }
        bool isWin = GameData.globalData.battleData.BattleResults == BattleResultsType.WIN;

        foreach (RewardUIControl reward in rewardUIControlList)
        {
            reward.parent.gameObject.SetActive(isWin);
        }

        scoreBonus.gameObject.SetActive(isWin);
        // Doubling is offered only on a win that is neither PvP nor a replay, and only while
        // doubleRewardCountNum differs from MaxDoubleRewardNum.
        doubleReward.gameObject.SetActive(isWin && !GameData.globalData.windowData.pvpData.isPvp
                                          && this.doubleRewardCountNum != MaxDoubleRewardNum  && !GameData.globalData.battleData.isReplay);
        loot.gameObject.SetActive(isWin);
        backGround_win.gameObject.SetActive(GameData.globalData.battleData.BattleResults == BattleResultsType.WIN);
        backGround_lose.gameObject.SetActive(GameData.globalData.battleData.BattleResults == BattleResultsType.FAILURE);

        if (GameData.globalData.battleData.BattleResults == BattleResultsType.WIN)
        {
            lose.gameObject.SetActive(false);

            string judgeKey = ItemDungeonjudgeadd.Judge;
            if (judgeKey != null)
            {
                // The judge letter chooses the stars. S shows all three, playing Stra_01 to
                // Stra_03; A shows the two outer stars; B and C show only the middle one. Any
                // other letter leaves the stars as they were.
                switch (judgeKey)
                {
                    case "S":
                        for (int i = 0; i < scoreList.Count; i++)
                        {
                            scoreList[i].gameObject.SetActive(true);
                            scoreList[i].gameObject.GetComponent<Animation>().Play(string.Format("Stra_0{0}", (i + 1)));
                        }
                        break;
                    case "A":
                        scoreList[0].gameObject.SetActive(true);
                        scoreList[1].gameObject.SetActive(false);
                        scoreList[2].gameObject.SetActive(true);
                        scoreList[0].gameObject.GetComponent<Animation>().Play("Stra_01");
                        scoreList[2].gameObject.GetComponent<Animation>().Play("Stra_03");
                        break;
                    case "B":
                    case "C":
                        scoreList[0].gameObject.SetActive(false);
                        scoreList[1].gameObject.SetActive(true);
                        scoreList[2].gameObject.SetActive(false);
                        scoreList[1].gameObject.GetComponent<Animation>().Play("Stra_02");
                        break;
                }
            }

            // A RewardAdd of 0 clears the bonus text. Otherwise message 500 is formatted with
            // RewardAdd and prefixed with "+".
            if (ItemDungeonjudgeadd.RewardAdd == 0)
            {
                scoreBonus.text = String.Empty;
            }
            else
            {
                scoreBonus.text = "+" + MessageUtility.ModifyMessage(500, ItemDungeonjudgeadd.RewardAdd);
            }

        }
        else if (GameData.globalData.battleData.BattleResults == BattleResultsType.FAILURE)
        {
            for (int i = 0; i < scoreList.Count; i++)
            {
                scoreList[i].gameObject.SetActive(false);
            }

            lose.gameObject.SetActive(true);
            TweenUtil.PlayerTweenScale(lose);

            TweenUtil.PlayerTweenAlpha(lose.gameObject.GetComponent<TweenAlpha>());
        }


        List<RewardItemInfo> tempList = new List<RewardItemInfo>();
        tempList.Clear();

        int goldCount = GameData.globalData.rewardData.totalGold;
        int gemCount = GameData.globalData.rewardData.totalGem;
        int expCount = GameData.globalData.rewardData.totalExp;
        int spCount = GameData.globalData.rewardData.totalSp;
        int medalCount = GameData.globalData.rewardData.arenaInteral;

        int totalOre = GameData.globalData.rewardData.totalOre;
        int totalCrystal = GameData.globalData.rewardData.totalCrystal;
        int totalMithril = GameData.globalData.rewardData.totalMithril;
        int totalThorium = GameData.globalData.rewardData.totalThorium;

        List<RewardItemInfo> itemList = GameData.globalData.rewardData.totalItemList;


        // The label shows the multiplier the next doubling would give, 2 + 2 x count: "2" before
        // any doubling and "4" after one.
        doubleRewardCount.text = (2 + this.doubleRewardCountNum * 2).ToString();
        doubleRewardCostValue.text = this.doubleRewardCostGemNum.ToString();

        // After k doublings, each positive total is multiplied by 2k, so gold 150 becomes 300
        // after one doubling and 600 after two. Zero and negative totals are left unchanged.
        if (doubleRewardCountNum > 0)
        {
            if (goldCount > 0)
            {
                goldCount = goldCount * (2 * doubleRewardCountNum);
            }

            if (gemCount > 0)
            {
                gemCount = gemCount * (2 * doubleRewardCountNum);
            }

            if (expCount > 0)
            {
                expCount = expCount * (2 * doubleRewardCountNum);
            }

			if (spCount > 0)
			{
				spCount = spCount * (2 * doubleRewardCountNum);
			}
            if (totalOre > 0) {
                totalOre *= (2 * doubleRewardCountNum);
            }
            if (totalCrystal > 0) {
                totalCrystal *= (2 * doubleRewardCountNum);
            }
            if (totalMithril > 0) {
                totalMithril *= (2 * doubleRewardCountNum);
            }
            if (totalThorium > 0) {
                totalThorium *= (2 * doubleRewardCountNum);
            }

            if (medalCount > 0) {
                medalCount *= (2 * doubleRewardCountNum);
            }


        }

        // Entries are collected in a fixed order: gold, gems, exp, sp, the four materials (icon
        // indices 1 to 4), medals, then items. Only the first MaxRewardNum entries reach a slot.
        if (goldCount > 0)
        {
            RewardItemInfo goldInfo = new RewardItemInfo();
            goldInfo.Icon = "Icon_Gold";
            goldInfo.backGround = "GoodsBox";
            goldInfo.Num = goldCount;
            tempList.Add(goldInfo);
        }
        if (gemCount > 0)
        {
            RewardItemInfo gemInfo = new RewardItemInfo();
            gemInfo.Icon = "Icon_Gems";
            gemInfo.backGround = "GoodsBox";
            gemInfo.Num = gemCount;
            tempList.Add(gemInfo);
        }
        if (expCount > 0)
        {
            RewardItemInfo expInfo = new RewardItemInfo();
            expInfo.Icon = "Icon_Exp";
            expInfo.backGround = "GoodsBox";
            expInfo.Num = expCount;
            tempList.Add(expInfo);
        }
        if (spCount > 0)
        {
            RewardItemInfo spInfo = new RewardItemInfo();
            spInfo.Icon = "Icon_Sp";
            spInfo.backGround = "GoodsBox";
            spInfo.Num = spCount;
            tempList.Add(spInfo);
        }
        if (totalOre>0) {
            RewardItemInfo oreInfo = new RewardItemInfo();
            oreInfo.Icon =UIUtil.GetMaterialIconName(1);
            oreInfo.backGround = "GoodsBox";
            oreInfo.Num = totalOre;
            tempList.Add(oreInfo);
        }
        if (totalCrystal>0) {
            RewardItemInfo crystalInfo = new RewardItemInfo();
            crystalInfo.Icon =UIUtil.GetMaterialIconName(2);
            crystalInfo.backGround = "GoodsBox";
            crystalInfo.Num = totalCrystal;
            tempList.Add(crystalInfo);
        }
        if (totalMithril>0) {
            RewardItemInfo mithrilInfo = new RewardItemInfo();
            mithrilInfo.Icon = UIUtil.GetMaterialIconName(3);
            mithrilInfo.backGround = "GoodsBox";
            mithrilInfo.Num = totalMithril;
            tempList.Add(mithrilInfo);
        }
        if (totalThorium>0) {
            RewardItemInfo thoriumInfo = new RewardItemInfo();
            thoriumInfo.Icon = UIUtil.GetMaterialIconName(4);
            thoriumInfo.backGround = "GoodsBox";
            thoriumInfo.Num = totalThorium;
            tempList.Add(thoriumInfo);
        }

        // Medals are listed whenever the value is non-zero, so a negative arena value also
        // appears; only positive values were scaled by doubling.
        if (medalCount != 0) {
            RewardItemInfo medalInfo = new RewardItemInfo();
            medalInfo.Icon = "Medal";
            medalInfo.backGround = "GoodsBox";
            medalInfo.Num = medalCount;
            tempList.Add(medalInfo);
        }

        for (int i = 0; i < itemList.Count; i++)
        {
            RewardItemInfo itemInfo = new RewardItemInfo();
            itemInfo.id = itemList[i].id;
            itemInfo.Icon = itemList[i].Icon;
            itemInfo.backGround = "BackStorage";
            itemInfo.quality = itemList[i].quality;
            itemInfo.Num = itemList[i].Num;

            // Item counts are doubled the same way, but without the positive check used for the
            // totals above.
            if (doubleRewardCountNum > 0)
            {
                itemInfo.Num = itemList[i].Num * (2 * doubleRewardCountNum);
            }
            tempList.Add(itemInfo);
        }

        // Every slot is hidden first and shown again only if it has an entry. The quality frame
        // shows only when the quality name is not the empty string.
        for (int i = 0; i < rewardUIControlList.Count; i++)
        {
            rewardUIControlList[i].parent.gameObject.SetActive(false);

            if (i < tempList.Count)
            {
                rewardUIControlList[i].id = tempList[i].id;

                rewardUIControlList[i].parent.gameObject.SetActive(true);
                rewardUIControlList[i].backGround.spriteName = tempList[i].backGround;
                rewardUIControlList[i].icon.spriteName = tempList[i].Icon;
                rewardUIControlList[i].num.text = UIUtil.CountToString(tempList[i].Num);
                rewardUIControlList[i].quality.spriteName = tempList[i].quality;
                rewardUIControlList[i].quality.gameObject.SetActive(tempList[i].quality != String.Empty);
            }
        }

        // The describe line changes only on a first view that is not a replay. After a doubling it
        // keeps the earlier text, so a doubling does not pick a new line.
        if (!GameData.globalData.battleData.isReplay && doubleRewardCountNum < 1)
        {
            // An S judge always uses the fixed HeroInfo text with value 6. Otherwise one text is
            // built per scoreDict entry and one is chosen at random. Random.Range with ints
            // excludes its upper bound, so every index can be picked, and scoreDict needs at least
            // one entry.
            if (ItemDungeonjudgeadd.Judge.ToUpper() == "S")
            {
                string describeText = string.Empty;
                describeText = TableManager.GetDungeonjudgeTextItem(BallteScoreType.HeroInfo, 6);
                describe.text = describeText;
            }
            else
            {
                List<String> total = new List<string>();

                total.Clear();
                foreach (BallteScoreType key in GameData.globalData.battleData.scoreDict.Keys)
                {
                    int value = GameData.globalData.battleData.scoreDict[key];

                    total.Add(TableManager.GetDungeonjudgeTextItem(key, value));
                }

                describe.text = total[UnityEngine.Random.Range(0, total.Count)];
            }
        }
    }

    /// <summary>
    /// Moves the bar from info.from to info.to over about info.time seconds, one step per frame.
    /// The whole part of the running value is the number of levels gained, and the fractional part
    /// is the bar fill.
    /// </summary>
    protected IEnumerator ExpAnimation(AddExpAniamtionInfo info, BattleSettlementSoldierUIControl uiControl)
    {
        // With from 0.25, to 1.3 and time 1, speed is 1.05 per second.
        float speed = (info.to - info.from) / info.time;
        int lv = info.lastLv;
        double exp = 0;

        for (float i = info.from; i < info.to; i += Time.deltaTime * speed)
        {
            // i % 1 keeps only the fill, so the bar wraps to empty each time i passes a whole
            // number. lv rises to lastLv plus the whole part of i, at most one level per frame.
            uiControl.exp.value = i % 1;
            // exp holds the latest running value rounded to two places; i / 1 is simply i.
            exp = Math.Round(i / 1, 2);

            if (lv < info.lastLv + (int)i)
            {
                lv++;
            }
            uiControl.lv.text = lv.ToString();
            yield return null;
        }

        // If the last frame's value rounds to exactly 1, the bar reached full without wrapping, so
        // it is emptied and one more level is shown. If from equals to, the loop never runs and
        // exp stays 0.
        if (exp == 1)
        {
            uiControl.exp.value = 0f;
            lv++;
            uiControl.lv.text = lv.ToString();
        }
    }

    /// <summary>
    /// Closes every soldier and reward slot through CloseUIControl; the star, background and button
    /// widgets are left untouched.
    /// </summary>
    public override void ResetUIControl()
    {
        foreach (BattleSettlementSoldierUIControl soldier in soldierUIControlList)
        {
            soldier.CloseUIControl();
        }

        foreach (RewardUIControl reward in rewardUIControlList)
        {
            reward.CloseUIControl();
        }
    }
}
