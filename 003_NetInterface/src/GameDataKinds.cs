/*
 * Holds the client's in-memory game state as a tree of GameData subclasses. GlobalData owns
 * player, guide, window, scene, battle, daily-refresh and reward data, and each owner creates its
 * children in field initializers. Most classes are plain field bags read and written by other
 * code; for example, DataUtil reads the current hero through globalData.playerData.heroInfoData.
 * The few classes with logic are HeroInfo, whose Lv setter pulls hero table rows to refresh stats,
 * leadership and the next-level exp target; LoadData and LoginRewardData, which carry callbacks;
 * and small helpers such as SkillInfo.tableID and the two reset methods.
 */
using System.Collections.Generic;
using UnityEngine;
using core;
using shopItemInfo = core.shopItemInfo;
using questInfo = core.questInfo;

/// <summary>
/// The first four counters share their names with DailyRefreshValueType members one to four.
/// foodBuy_Times alone starts at 1 rather than 0.
/// </summary>
public class DailyRefreshData : GameData
{
    public int quest_Refresh;
    public int exchange_Times;
    public int arena_Refresh_Times;
    public int dailyquest_accept_times;



    public int foodBuy_Times = 1;
}

public class EquipmentData : GameData
{
    public int equipMentAddTotal_Agility;
    public int equipMentAddTotal_Stamina;
    public int equipMentAddTotal_Intelligence;
    public int equipMentAddTotal_Strong;
    public List<int> equipmentList = new List<int>();
    public List<int> modelPreviewEquipMentTableIDList = new List<int>();

    /// <summary>
    /// Zeroes only the four attribute totals; both ID lists keep their contents.
    /// </summary>
    public void ResetEquipBonus()
    {
        equipMentAddTotal_Agility = 0;
        equipMentAddTotal_Stamina = 0;
        equipMentAddTotal_Intelligence = 0;
        equipMentAddTotal_Strong = 0;
    }
}

/// <summary>
/// Root of the state tree. Every child here is created by a field initializer, so none of these
/// references is null after construction unless someone reassigns it.
/// </summary>
public class GlobalData:GameData
{
    public PlayerData playerData = new PlayerData();
    public GuideData guideData = new GuideData();
    public WindowData windowData = new WindowData();
    public SceneData sceneData = new SceneData();
    public BattleData battleData = new BattleData();
    public DailyRefreshData dailyRefreshData = new DailyRefreshData();
    public RewardData rewardData = new RewardData();
}

/// <summary>
/// Groups state objects named after UI screens, each created together with its owner.
/// </summary>
public class WindowData:GameData
{
    public PlatformLoginData platformLoginData = new PlatformLoginData();
    public LoginData loginData = new LoginData();
    public LoadData loadUIData = new LoadData();
    public MainGameData mainGameData = new MainGameData();
    public LoginRewardData loginRewardData = new LoginRewardData();
    public TipBoxData tipBoxData = new TipBoxData();
    public ToolTipData toolTipData = new ToolTipData();
    public SuspendedTipsData specialTipData = new SuspendedTipsData();
    public TreasureData treasureData = new TreasureData();
    public PvpData pvpData = new PvpData();
    public TrainData trainData = new TrainData();
    public ShopData shopData = new ShopData();
    public MenuUnlockData unlockData = new MenuUnlockData();
}

/// <summary>
/// isShowExit and isUpdateGuild default to true, so code that never sets them sees them switched
/// on.
/// </summary>
public class SceneData : GameData
{
    public int curSkillNeedSp;
    public int curSkillNeedGold;
    public bool isShowExit = true;
    public bool isUpdateGuild = true;
}

/// <summary>
/// guideTye defaults to Unfinished, the zero value of GuideTye.
/// </summary>
public class GuideInfo
{
    public int guideID;
    public GuideTye guideTye;
}

public class GuideData:GameData
{
    public int assistClientType;
    /// <summary>
    /// Starts as an empty string rather than null.
    /// </summary>
    public string assistData = string.Empty;
    public bool finishAllGuide;
    public Dictionary<int, GuideInfo> guideInfoDict = new Dictionary<int, GuideInfo>();
}

/// <summary>
/// cId and classID start at -1 rather than 0. The attribute fields are protected and are normally
/// written through the Lv setter.
/// </summary>
public class HeroInfo
{
    public int cId = -1;
    public PlayerGender playerGender;
    public string iconName = string.Empty;
    public string cName = string.Empty;
    public int classID = -1;
    public bool isLevelUp;
    /// <summary>
    /// Writing lv directly bypasses the Lv setter, so stats, leadership and maxExp are not
    /// refreshed.
    /// </summary>
    public int lv;
    /// <summary>
    /// lastToFBLv and curMaxLeadership both start at 1. As a result, the first level change that
    /// finds a table row records 1 as LastMaxLeadership.
    /// </summary>
    protected int lastToFBLv = 1;
    protected int lastLv;
    protected int lastMaxLeadership_;
    protected int curMaxLeadership = 1;
    public float exp;
    public int powerPointleftRefreshTime;
    public float powerPoint;
    public int gold;
    public int gem;
    public int ore;
    public int crystal;
    public int mithril;
    public int thorium;
    public int skillPoint;
    public float maxExp;

    protected int agility;
    protected int stamina;
    protected int intelligence;
    protected int strong;

    /// <summary>
    /// Setting a different level stores the old level in LastLv and sets isLevelUp only when the
    /// level rises. It then reloads attributes and leadership from the new level's hero row, and
    /// maxExp from the next level's row. Setting the same value does nothing, so isLevelUp keeps
    /// whatever it held before.
    /// </summary>
    public int Lv
    {
        get { return lv; }
        set
        {
            if (value != lv)
            {
                // For example, going from 5 to 6 sets isLevelUp true and LastLv 5; dropping from 6
                // to 3 sets it false.
                isLevelUp = value > lv;
                LastLv = lv;
                lv = value;
                // If the new level has no row, the stats and leadership keep their old values,
                // even though lv and LastLv have already changed.
                item_hero baseData = TableManager.GetHeroDicConfig(Lv);
                if (baseData != null)
                {
                    // The old cap is copied before it is overwritten, so LastMaxLeadership holds
                    // the value from before this change.
                    LastMaxLeadership = CurMaxLeaderShip;
                    CurMaxLeaderShip = baseData.SoldierNumber;
                    Agility = baseData.Agility;
                    Stamina = baseData.Stamina;
                    Intelligence = baseData.Intelligence;
                    Strong = baseData.Strong;
                }
                // maxExp is the HeroExp of the next level's row. At the top level, where there is
                // no next row, maxExp keeps its previous value.
                item_hero baseData1 = TableManager.GetHeroDicConfig(lv + 1);
                if (baseData1 != null)
                {
                    maxExp = baseData1.HeroExp;
                }
            }
        }
    }

    /// <summary>
    /// The change checks in these setters have no side effect, so the setters behave like plain
    /// assignments.
    /// </summary>
    public int LastToFBLv
    {
        get { return lastToFBLv; }
        set
        {
            if (value != lastToFBLv)
            {
                lastToFBLv = value;
            }
        }
    }

    public int LastLv
    {
        get { return lastLv; }
        set
        {
            if (value != lastLv)
            {
                lastLv = value;
            }
        }
    }

    public int LastMaxLeadership
    {
        get { return lastMaxLeadership_; }
        set
        {
            if (value != lastMaxLeadership_)
            {
                lastMaxLeadership_ = value;
            }
        }
    }

    public int CurMaxLeaderShip
    {
        get { return curMaxLeadership; }
        set
        {
            if (value != curMaxLeadership)
            {
                curMaxLeadership = value;
            }
        }
    }

    public int Agility
    {
        get { return agility; }
        set { agility = value; }
    }

    public int Stamina
    {
        get { return stamina; }
        set { stamina = value; }
    }

    public int Intelligence
    {
        get { return intelligence; }
        set { intelligence = value; }
    }

    public int Strong
    {
        get { return strong; }
        set { strong = value; }
    }
}

public class AlchemyAddData
{
    public int addStrong;
    public int addAgility;
    public int addStamina;
    public int addIntelligence;
}

public class HeroInfoData:GameData
{
    private List<HeroInfo> _roleList = new List<HeroInfo>();
    /// <summary>
    /// Starts as a fresh HeroInfo rather than null, so reads such as DataUtil's see a hero object
    /// unless a caller assigns null. Nothing here adds it to RoleList.
    /// </summary>
    private HeroInfo _curHeroInfo = new HeroInfo();
    
    public AlchemyAddData addAlchemyData = new AlchemyAddData();

    public List<HeroInfo> RoleList
    {
        get { return _roleList; } 
        set { _roleList = value; }
    }

    public HeroInfo CurHeroInfo
    {
        get { return _curHeroInfo; }
        set { _curHeroInfo = value; }
    }
}

public class InventoryInfo
{
    public int sid;
    public int tableID;
    public int num;
    public string name = string.Empty;
    public string iconNmae = string.Empty;
    public string qualityIconName = string.Empty;
    public string effectIconName = string.Empty;
    /// <summary>
    /// Has no initializer, so it starts null, unlike the other string fields, which start empty.
    /// </summary>
    public string texture_name;
    public DragItemType dragItemType;

    public ItemQuality qualityType;
}

/// <summary>
/// Two independent int-keyed maps; nothing here keeps an entry in one in step with the other.
/// </summary>
public class InventoryData:GameData
{
    public Dictionary<int, InventoryInfo> inventoryDictionary = new Dictionary<int, InventoryInfo>();
    public Dictionary<int, InventoryInfo> backpackDict = new Dictionary<int, InventoryInfo>();
}

public class LoadData : GameData
{
    public delegate void RefreshDataProgressBar(float _value);

    private float progressValue;

    /// <summary>
    /// Every assignment fires the callback, even when the value is unchanged, so a listener may see
    /// a repeat such as 0.5 followed by 0.5.
    /// </summary>
    public float ProgressValue
    {
        get { return progressValue; }
        set
        {
            progressValue = value;

            // The null check lets progress be set before any listener subscribes.
            if (RefreshDataProgressBarEvent != null)
                RefreshDataProgressBarEvent(progressValue);
        }
    }

    /// <summary>
    /// A public delegate field: assigning with = replaces any earlier listener, while += chains
    /// listeners.
    /// </summary>
    public RefreshDataProgressBar RefreshDataProgressBarEvent;
}

/// <summary>
/// id, port and state start at -1 rather than 0.
/// </summary>
public class ServerInfo
{
    public string name = string.Empty;
    public int id = -1;
    public string ip = string.Empty;
    public int port = -1;
    public int state = -1;
    public string serverState = string.Empty;
    public string serverColor = string.Empty;
}

public class LoginData : GameData
{
    public bool isRoleExist;
    public bool screenLog;
    /// <summary>
    /// A SortedDictionary, so enumeration yields the servers in ascending key order.
    /// </summary>
    public SortedDictionary<int, ServerInfo> serverListDic = new SortedDictionary<int, ServerInfo>();
    /// <summary>
    /// Starts as a blank ServerInfo with id -1 rather than null.
    /// </summary>
    public ServerInfo curServerInfo = new ServerInfo();
    public string macAddress = string.Empty;   
    public string userName = string.Empty;
    public string password = string.Empty;
    public string platformType = string.Empty;
    public string platformUserName = string.Empty;
    public string gameServerName = string.Empty;
    public string accessToken = string.Empty;
    public string centerServerIP = "203.0.113.10";
    public int centerServerPort = 8501;



}

public class LoginRewardInfo
{
    public int level;
    private int leftSec;
    private bool isAchieved;
    private bool isFinish;
    
    /// <summary>
    /// Like the other setters here, the inequality check only skips an identical write.
    /// </summary>
    public int LeftSec
    {
        get { return leftSec; }
        set 
        {
            if (value != leftSec)
            {
                leftSec = value;
            }
        }
    }

    public bool IsAchieved
    {
        get { return isAchieved; }
        set
        {
            if (value != isAchieved)
            {
                isAchieved = value;
            }
        }
    }
}

public class LoginRewardData : GameData
{
    public delegate void OnLoginRewardCountDownEvent(int time);

    protected LoginRewardInfo loginRewardInfo = new LoginRewardInfo();

    /// <summary>
    /// The setter compares references, so assigning the same instance does nothing, and a different
    /// instance replaces the current one even when its contents are equal.
    /// </summary>
    public LoginRewardInfo CurLoginRewardInfo
    {
        get { return loginRewardInfo; }
        set
        {
            if (value != loginRewardInfo)
            {
                loginRewardInfo = value;
            }
        }
    }

    /// <summary>
    /// Starts null; invoking it with no subscriber would throw, so callers check it before
    /// invoking.
    /// </summary>
    public OnLoginRewardCountDownEvent onLoginRewardCountDownEvent;
}

public class MainGameData : GameData
{
    public delegate void FunctionTipEvnet(MainFunctionType _type, bool _show);
    
    /// <summary>
    /// curCountryID and curCityID default to 1 rather than 0, while FirstEnterMainScene and isFight
    /// default to true.
    /// </summary>
    public int curCountryID = 1;
    public int curCityID = 1;
    public int curFBID;
    public Vector2 CountryOffset = Vector2.zero;
    public bool FirstEnterMainScene = true;
    public bool isFight = true;
    public bool NeedPlayAnimation;
    public int roadID;
    public int roadCountryID;
    public int curMainID;
    public int curParagonID;
    public MainFunctionType mainFunctionType;
    public bool shopUnlock;
    public bool exChangeUnlock;
    /// <summary>
    /// Starts null until some code assigns a handler.
    /// </summary>
    public FunctionTipEvnet functionTipEvent;
}

public class MenuUnlockData : GameData
{
    public string icon_name = string.Empty;
    public UnityEngine.Vector3 from = UnityEngine.Vector3.zero;
    public UnityEngine.Vector3 to = UnityEngine.Vector3.zero;
    /// <summary>
    /// duration defaults to 3, and from and to both start at the origin.
    /// </summary>
    public float duration = 3f;
}

public class PlatformLoginData : GameData
{
    public string serverIpStr = "10.0.0.25";
    public int serverPortInt = 8501;
    public string userNameStr = "007";
    public string passwordStr = "007";
}

public class PlayerData : GameData
{
    public HeroInfoData heroInfoData = new HeroInfoData();
    public EquipmentData equipmentData = new EquipmentData();
    public SoliderGameData soliderGameData = new SoliderGameData();
    public SkillData skillData = new SkillData();
    public InventoryData inventoryData = new InventoryData();
    public TaskData taskData = new TaskData();
}

#region Arena Data

public class TargetSoldier
{
    public int initID;
    public int curID;
}

public class ArenaTargetInfo
{
    public int pos;
    public int cid;
    public int reportId;
    public bool isKilled;
    public bool isStrikeBack;
    public int arenaSort;
    public int arenaIntegral;
    public int goldRewardValue;
    /// <summary>
    /// Each target gets its own HeroInfo, so setting its Lv runs the same table lookups as the
    /// player's hero does.
    /// </summary>
    public HeroInfo targetInfo = new HeroInfo();
    public List<TargetSoldier> targetSoldierInfoList = new List<TargetSoldier>();
}

public class RankInfo
{
    public int integralOrSort;
    public int curMilitaryRankID;
    public int achiveTimes;
    public int leftTime;
}

public class PvpData : GameData
{
    public bool isPvp;
    public RankInfo rankingInfo = new RankInfo();
    public RankInfo militaryRankInfo = new RankInfo();
    /// <summary>
    /// The fight map and the strike-back map are independent; nothing here moves a target between
    /// them.
    /// </summary>
    public Dictionary<int, ArenaTargetInfo> fightTargetDict = new Dictionary<int, ArenaTargetInfo>();
    public Dictionary<int, ArenaTargetInfo> strikeBackTargetDict = new Dictionary<int, ArenaTargetInfo>();
}

#endregion Arena Data

public class RewardItemInfo
{
    public int id;
    public int Num;
    public string Icon = string.Empty;
    public string quality = string.Empty;
    public string backGround = string.Empty;
}

/// <summary>
/// Nothing here resets the totals, so code that reuses this object must zero them and clear both
/// lists itself.
/// </summary>
public class RewardData : GameData
{
    public int totalGold;
    public int totalGem;
    public int totalOre;
    public int totalCrystal;
    public int totalMithril;
    public int totalThorium;
    public int totalExp;
    public int totalFood;
    public int totalSp;

    public int arenaInteral;
    public List<int> addSoldierIDList = new List<int>();
    public List<RewardItemInfo> totalItemList = new List<RewardItemInfo>();
}

public class GGPShopItem
{
    public int id;
    public int price;
    /// <summary>
    /// Every string field in this class starts empty rather than null.
    /// </summary>
    public string sku = string.Empty;
    public string payload = string.Empty;
    public string itemName = string.Empty;
    public string signedData = string.Empty;
    public string signature = string.Empty;
}

public class ShopData : GameData
{
    public List<shopItemInfo.data> tabOneItemInfos = new List<shopItemInfo.data>();
    public List<shopItemInfo.data> tabTwoItemInfos = new List<shopItemInfo.data>();
    public List<shopItemInfo.data> tabOneCanBuyItemInfos = new List<shopItemInfo.data>();
    public List<shopItemInfo.data> tabTwoCanBuyItemInfos = new List<shopItemInfo.data>();
    public Dictionary<string, GGPShopItem> dictRealMoneyItems = new Dictionary<string, GGPShopItem>();
    public Dictionary<string, GGPShopItem> dictOwnedItems = new Dictionary<string, GGPShopItem>();
    public int timeStamp;
    /// <summary>
    /// A new ShopData starts on PageType.TabOne.
    /// </summary>
    public PageType pageType = PageType.TabOne;
}

public class SkillInfo
{
    public int typeID;
    public int lv;
    /// <summary>
    /// Derived, not stored: typeID 1000 with lv 3 gives 1003, and the result follows any change to
    /// either field.
    /// </summary>
    public int tableID
    {
        get
        {
            return typeID + lv;
        }
    }
}

public class SkillData:GameData
{
    /// <summary>
    /// These are static but not readonly, so a write anywhere changes them for every user.
    /// </summary>
    public static int SkillTree_Max = 9;
    public static int SKILL_MAXLEVEL = 10;
    public int talentSkillID;
    /// <summary>
    /// Starts null, unlike the two skill dictionaries and skillList.
    /// </summary>
    public SkillInfo talentSkill;
    public Dictionary<int, SkillInfo> active_SkillDict = new Dictionary<int, SkillInfo>();
    public Dictionary<int, SkillInfo> passive_SkillDict = new Dictionary<int, SkillInfo>();
    public List<int> skillList = new List<int>();
}

#region Solider Data
/// <summary>
/// name, introduce, icon, careerIcon and nationalIcon start null. The button icon names have
/// defaults, and careersChangeIDs, soldierSkill and addExpAnimation start as empty objects.
/// </summary>
public class SoldierInfo
{
    #region Variable
    public int sid;
    public int initID;
    public int curID;            // 单位兵种
    public int curClassID;
    public int baseType;
    public int resetID;
    public int professionID;
    public string name;
    protected float lastExp;      // 用于记录兵之前的经验值
    public float exp;             // 兵的经验值
    public float maxExp;          // 下一级所需的经验值
    public int lv;                // 单位等级
    /// <summary>
    /// Starts at 1, while lv itself starts at 0.
    /// </summary>
    protected int lastLv = 1;          // 用于记录兵之前的等级值
    public float attack;          // 单位攻击力
    public float defence;         // 单位防御力
    public float hp;              // 单位血量
    public string introduce;
    public int leftSec;           // 训练时间剩余时间
    public int updateID;           //训练升级ID，用于UI显示
    public int pos;
    public bool isActive;          // 是否出战
    public int recruitingGem;                // 招募所需钻石
    public int recruitingGold;               // 招募所需金币
    public List<int> careersChangeIDs= new List<int>() ;    // 转职表配置的转职ID
    public int careersChangeGold;            // 转职所需金币
    public int careersChangeCD;              // 转职所需时间
    public int prefabID;                     // 模型ID
    public string icon;                      // 头像
    public string careerIcon;                    // 职业头像
    public string nationalIcon;
    public float train_addAttack;               // 科技所加的攻击力
    public float train_addDefence;               // 科技所加的防御力
    public float train_addHp;                    // 科技所加的hp
    public float posX;                           // 出生位置
    public SoldierStateType soldierState;            // 士兵当前状态   


    public string normalRecruitingIcon = "Button_Recruit";
    public string pressRecruitingIcon = "Button_Recruit_Actived";
    public string normalSpeedUpIcon = "Button_SpeedUp";
    public string pressSpeedUpIcon = "Button_SpeedUp_Actived";
    public string normalCareersChangeIcon = "Button_Upgrade";
    public string pressCareersChangeIcon = "Button_Upgrade_Actived";
    public SoldierSkillInfo soldierSkill = new SoldierSkillInfo();
     
    #endregion

    // 用于记录兵之前的经验值
    public float LastExp
    {
        get { return lastExp; }
        set
        {
            if (value != lastExp)
            {
                lastExp = value;
            }
        }
    }

    // 用于记录兵之前的等级值
    public int LastLv
    {
        get { return lastLv; }
        set
        {
            if (value != lastLv)
            {
                lastLv = value;
            }
        }
    }

    /// <summary>
    /// Each soldier owns its own animation record; records are never shared between soldiers.
    /// </summary>
    public AddExpAniamtionInfo addExpAnimation = new AddExpAniamtionInfo();
}

public class AddExpAniamtionInfo
{
    /// <summary>
    /// 兵种升级后，播放加经验条动画时记录兵种上一级经验值与当经验值之间的差
    /// </summary>
    public int lastLv;
    public float from;
    public float to;
    public float time;
}

public class SoldierSkillInfo
{
    public List<string> specialIcons = new List<string>();
    public List<string> specialTexts = new List<string>();
}

public class SoliderGameData:GameData
{
    #region Variable

    /// <summary>
    /// Mutable statics like SkillData's limits, so a change to them affects every instance.
    /// </summary>
    public static int Min_ChangeID = 10001;
    public static int Max_ChangeID = 10036;

    /// <summary>
    /// Starts null until a soldier is chosen; curCareersChangeID likewise starts at -1 rather than
    /// 0.
    /// </summary>
    public SoldierInfo curSoldierInfo;          //当前属性信息
    public int curLeadershipValue;              //当前已配置士兵数量
    public List<SoldierInfo> toBattleSoldierList = new List<SoldierInfo>();
    public bool isHaveRecruitSoldier;           //是否拥有招募士兵
    public int curCareersChangeID = -1;    //当前转职id

    #endregion
    public Dictionary<int, SoldierInfo> soldierDict = new Dictionary<int, SoldierInfo>();
    
}
#endregion

public class SuspendedTipsInfo
{
    public string icon;
    public string name;
}

public class SuspendedTipsData : GameData
{
    public Vector3 pos = Vector3.zero;
    public List<SuspendedTipsInfo> specialTipList = new List<SuspendedTipsInfo>();
}

public class AcceptedTaskData : GameData
{
    /// <summary>
    /// 主线任务
    /// </summary>
    public Dictionary<int, questInfo.data> PrimaryTasks = new Dictionary<int, questInfo.data>();

    /// <summary>
    /// 支线
    /// </summary>
    public Dictionary<int, questInfo.data> OptionalTasks = new Dictionary<int, questInfo.data>();

    /// <summary>
    /// 日常
    /// </summary>
    public Dictionary<int, questInfo.data> DailyTasks = new Dictionary<int, questInfo.data>();

    /// <summary>
    /// 活动
    /// </summary>
    public Dictionary<int, questInfo.data> ActivityTasks = new Dictionary<int, questInfo.data>();
}

public class CompletedTaskData : GameData
{
    /// <summary>
    /// A HashSet, so adding an ID that is already complete has no effect.
    /// </summary>
    public HashSet<int> completedTasks = new HashSet<int>();
}

public class DailyTaskData : GameData
{
    public List<int> dailyTasks = new List<int>();
}

public class CompletedTaskToNotifyData : GameData
{
    /// <summary>
    /// 需要打开任务列表通知完成任务的标志
    /// </summary>
    public bool openTaskWindow = false;

    /// <summary>
    /// 需要弹出任务通知完成标志
    /// </summary>
    public bool taskNotityFlag = false;

    /// <summary>
    /// 完成的任务需要通知
    /// </summary>
    public Queue<int> completedTasks = new Queue<int>();
}

public class TaskData : GameData
{
    public AcceptedTaskData acceptedTaskData = new AcceptedTaskData();
    public CompletedTaskData completedTaskData = new CompletedTaskData();
    public DailyTaskData dailyTaskData = new DailyTaskData();
    public CompletedTaskToNotifyData notifyTaskData = new CompletedTaskToNotifyData();
}

public class TipBoxInfo
{
    public int id = -1;
    public int mainId;
    public int subId;
    public string title = string.Empty;
    public string content = string.Empty;
    /// <summary>
    /// A fresh box starts with these labels, while RestTipBoxData writes 取消 and 确认 instead.
    /// </summary>
    public string leftButton_Lable = "关闭";
    public string rightButton_Lable = "确定";
    public string tip = string.Empty;
    public string imageId = string.Empty;
    public TipAnimationType animationType;
    public TipBoxType prompType = TipBoxType.SYSTEMPROMPT;
    public TipBoxManager.OnTipBoxEvent OnTipBoxEvent;

    /// <summary>
    /// Returns all twelve fields to a blank state and drops OnTipBoxEvent, so a reused box cannot
    /// fire the previous caller's handler.
    /// </summary>
    public void RestTipBoxData()
    {
        mainId = 0;
        subId = 0;
        id = -1;
        title = string.Empty;
        content = string.Empty;
        leftButton_Lable = "取消";
        rightButton_Lable = "确认";
        tip = string.Empty;
        imageId = string.Empty;
        animationType = TipAnimationType.NONE;
        prompType = TipBoxType.SYSTEMPROMPT;
        OnTipBoxEvent = null;
    }



}


/// <summary>
/// Four separate TipBoxInfo instances, one per box kind, so resetting one leaves the others
/// untouched.
/// </summary>
public class TipBoxData : GameData
{
    public TipBoxInfo secondaryConfirmationBox = new TipBoxInfo();
    public TipBoxInfo systemConfirmationBox = new TipBoxInfo();
    public TipBoxInfo systemPromptBox = new TipBoxInfo();
    public TipBoxInfo waitingBox = new TipBoxInfo();
}

public class ToolTipData : GameData
{
    public int sid;
    public int tableID;
    public int num;
}

public class Currency
{
    public MaterialType type;
    public int value;
    public string iconName = string.Empty;
}

public class Train
{
    public int tableID;
    public int lastTypeID;
    public int typeID;
    public int lv;
    public int surplusTime;
    public bool isUpdate;
    public int speedUpCostGem;
    public bool isFulllevel;
    /// <summary>
    /// name, comment, iconName and effectSoldierTypes start null.
    /// </summary>
    public string name;
    public string comment;
    public int requiredLv;
    public int preTypeID;
    public int updateGold;
    public int updateTime;
    public int costMetrial_Ore;
    public int costMetrial_Crystal;
    public int costMetrial_Mithril;
    public int costMetrial_Thorium;
    public Vector2 pos = Vector2.zero;
    public string iconName;
    public string[] effectSoldierTypes;

    public int addAttack;
    public int addDef;
    public int addHp;
}

public class TrainData : GameData
{
    private Train lastTrain;

    /// <summary>
    /// The setter compares references, so assigning the same Train does nothing; both lastTrain and
    /// curTrain start null.
    /// </summary>
    public Train LastTrain
    {
        get { return lastTrain; }
        set
        {
            if (value != lastTrain)
            {
                lastTrain = value;
            }
        }
    }

    public Train curTrain;
    public Dictionary<int, Train> trainDict = new Dictionary<int, Train>();
}

public class TreasureInfo
{
    public int layer;
    public int layerID;
    public int activePos;
    public List<int> posList = new List<int>();
    public List<int> randPosList = new List<int>();

}

public class TreasureData : GameData
{
    public Dictionary<int, TreasureInfo> miningInfoDict = new Dictionary<int, TreasureInfo>();
}
