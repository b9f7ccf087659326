/*
 * Holds the game's configuration tables as static dictionaries and lists. Load* methods fill them
 * and Get* methods read them. Each loader passes a fresh list by ref to TableUtil.load, walks the
 * returned rows and files each row under one of its columns: a later row with the same key
 * replaces an earlier one, while grouped tables append to lists. LoadBeginConfig and LoadAll run
 * fixed batches of loaders, and LoadAll advances the loading-screen progress counter once per
 * table. Many lookups return null for id 0 or a missing key, and some also log an error. Several
 * derived values (keyword pattern, arena maximum, wanted-crime range, food-buy maximum) are fixed
 * during loading, and because every field is static, loaders that append duplicate entries when
 * rerun.
 */
using System.Collections.Generic;

public class TableManager {
    //配置表所在目录
    public static string MAIN_PATH = "RefData";

    //加载提示语
    protected static System.Collections.Generic.Dictionary<int, item_tips> loadTipDict = new System.Collections.Generic.Dictionary<int, item_tips>();

    //新手引导
    protected static System.Collections.Generic.Dictionary<int, item_guide> guideDict = new System.Collections.Generic.Dictionary<int, item_guide>();
    /// <summary>
    /// Keyed by TalkID and read through GetGuideTalk; filled by LoadGuideTalkTableConfigs, which
    /// LoadBeginConfig runs.
    /// </summary>
    protected static System.Collections.Generic.Dictionary<int, item_guideTalk> guideTalkDict = new System.Collections.Generic.Dictionary<int, item_guideTalk>();

    //系统提示语言
    protected static System.Collections.Generic.Dictionary<int, item_systemmsg> _systemMsgDict = new System.Collections.Generic.Dictionary<int, item_systemmsg>();
    //显示场景
    private static System.Collections.Generic.Dictionary<int, item_scene> _sceneDict = new System.Collections.Generic.Dictionary<int, item_scene>();
    //随机名称
    private static System.Collections.Generic.List<string> _randomNameList_Dudes1 = new System.Collections.Generic.List<string>();
    /// <summary>
    /// Each of the six name lists holds the non-empty cells of one item_randomname column in row
    /// order, so their lengths can differ; GetRandomNameConfig hands them out by column name.
    /// </summary>
    private static System.Collections.Generic.List<string> _randomNameList_Dudes2 = new System.Collections.Generic.List<string>();
    private static System.Collections.Generic.List<string> _randomNameList_Ladies1 = new System.Collections.Generic.List<string>();
    private static System.Collections.Generic.List<string> _randomNameList_Ladies2 = new System.Collections.Generic.List<string>();
    private static System.Collections.Generic.List<string> _randomNameList_Places1 = new System.Collections.Generic.List<string>();
    private static System.Collections.Generic.List<string> _randomNameList_Places2 = new System.Collections.Generic.List<string>();
    //选择形象
    private static System.Collections.Generic.Dictionary<int, item_chooseavatar> _chooseAvatarTableDic = new System.Collections.Generic.Dictionary<int, item_chooseavatar>();
    //屏蔽字库
    protected static string keyWord = "(";
    /// <summary>
    /// Keyed by the row's Name, while ReplaceKeyword and IsContainKeyWord scan every entry's Value,
    /// so two rows sharing a Name leave only the later Value active. keyWord above starts as a
    /// single opening parenthesis and is extended by LoadKeywordTable.
    /// </summary>
    protected static System.Collections.Generic.Dictionary<string, item_keyword> _keyWordDict = new System.Collections.Generic.Dictionary<string, item_keyword>();
    //战场场景模板
    private static System.Collections.Generic.Dictionary<int, item_battle_scene> _dictBattleScenes = new System.Collections.Generic.Dictionary<int, item_battle_scene>();
    //剧情声音配置
    private static System.Collections.Generic.Dictionary<int, item_moviesound> dictMovieSounds = new System.Collections.Generic.Dictionary<int, item_moviesound>();

    //英雄配置表
    private static System.Collections.Generic.Dictionary<int, item_hero> _heroDict = new System.Collections.Generic.Dictionary<int, item_hero>();
    //Npc配置表
    private static System.Collections.Generic.Dictionary<int, item_npc> _npcDict = new System.Collections.Generic.Dictionary<int, item_npc>();
    //NpcHero配置表
    private static System.Collections.Generic.Dictionary<int, item_npchero> _npcHeroDict = new System.Collections.Generic.Dictionary<int, item_npchero>();
    //兵种配置表
    private static System.Collections.Generic.Dictionary<int, item_soldier> _soldierDict = new System.Collections.Generic.Dictionary<int, item_soldier>();
    //兵种模型配置表
    private static System.Collections.Generic.Dictionary<int, item_soldier_model> _soldierModelDict = new System.Collections.Generic.Dictionary<int, item_soldier_model>();

    //副本条件事件表
    protected static System.Collections.Generic.Dictionary<FuncCondition_Dungeon, item_dungeonevent> _dungeonEventDict = new System.Collections.Generic.Dictionary<FuncCondition_Dungeon, item_dungeonevent>();

    //每天任务刷新、
    private static System.Collections.Generic.Dictionary<int, item_dailyquestrefresh> _dictDailyQuestRefresh = new System.Collections.Generic.Dictionary<int, item_dailyquestrefresh>();

    //地址主线：Road表
    private static System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, item_map>> _countryRoadDict = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, item_map>>();
    //地址主线：Waypoint表
    private static System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<item_map_waypoint>>> _countryWaypointDict = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<item_map_waypoint>>>();
    //地图城市结点
    private static System.Collections.Generic.SortedDictionary<int, System.Collections.Generic.SortedDictionary<int, item_map_citypoint>> _dicMapCityPoints = new System.Collections.Generic.SortedDictionary<int, System.Collections.Generic.SortedDictionary<int, item_map_citypoint>>();
    //城市ID到地图城市结点
    private static System.Collections.Generic.Dictionary<int, item_map_citypoint> _dicCityID2MapCityPoint = new System.Collections.Generic.Dictionary<int, item_map_citypoint>();
    //国家
    private static System.Collections.Generic.Dictionary<int, item_country> _countryDict = new System.Collections.Generic.Dictionary<int, item_country>();

    //特写模型数据
    private static System.Collections.Generic.Dictionary<int, item_effect_model> _effectModelDict = new System.Collections.Generic.Dictionary<int, item_effect_model>();
    //技能Model
    private static System.Collections.Generic.Dictionary<int, item_skill_model> _skillModelDict = new System.Collections.Generic.Dictionary<int, item_skill_model>();
    //技能基础配置
    private static System.Collections.Generic.Dictionary<int, item_skill> _skillDict = new System.Collections.Generic.Dictionary<int, item_skill>();
    //技能技能树
    private static System.Collections.Generic.Dictionary<int, item_skill_tree> _skillTreeDict = new System.Collections.Generic.Dictionary<int, item_skill_tree>();
    //技能技能位置
    private static System.Collections.Generic.Dictionary<int, item_skillpos> _skillPosDict = new System.Collections.Generic.Dictionary<int, item_skillpos>();
    //英雄Model
    private static System.Collections.Generic.Dictionary<int, item_hero_model> _heroModelDict = new System.Collections.Generic.Dictionary<int, item_hero_model>();
    //物品配置
    private static System.Collections.Generic.Dictionary<int, item_item> _itemDict = new System.Collections.Generic.Dictionary<int, item_item>();
    //战场场景玩家站位
    private static System.Collections.Generic.Dictionary<int, item_battle_scene_pos> _battleScenePosDict = new System.Collections.Generic.Dictionary<int, item_battle_scene_pos>();

    //关卡结点走向
    private static System.Collections.Generic.Dictionary<int, item_levelpos> _levelPosConfig = new System.Collections.Generic.Dictionary<int, item_levelpos>();
    /// <summary>
    /// 级别信息
    /// </summary>
    public static System.Collections.Generic.Dictionary<int, item_city> _cityInfoTableDic = new System.Collections.Generic.Dictionary<int, item_city>();

    /// <summary>
    /// 地下城信息
    /// </summary>
    public static System.Collections.Generic.Dictionary<int, item_dungeon> _dungeonInfoTableDic = new System.Collections.Generic.Dictionary<int, item_dungeon>();

    /// <summary>
    /// 城市中Dungen.Seq的列表，用于排序
    /// </summary>
    private static System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<item_dungeon>> _cityDungeonInfoDict = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<item_dungeon>>(); 

    /// <summary>
    /// 城市
    /// </summary>
    private static System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<item_city>> _countryCityInfoDict = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<item_city>>();

    /// <summary>
    /// 战局评分评价
    /// </summary>
    public static System.Collections.Generic.Dictionary<int, item_dungeonjudgeadd> _dungeonjudgeaddDict = new System.Collections.Generic.Dictionary<int, item_dungeonjudgeadd>();

    #region dungeonjudgeText
    /// <summary>
    /// Maps four score categories to the texts from one column each of item_dungeonjudgeText;
    /// GetDungeonjudgeTextItem indexes these lists from 1, not 0.
    /// </summary>
    public static System.Collections.Generic.Dictionary<BallteScoreType, System.Collections.Generic.List<string>> _dungeonjudgeTextDict = new System.Collections.Generic.Dictionary<BallteScoreType, System.Collections.Generic.List<string>>();
    #endregion

    //奖励配置
    public static System.Collections.Generic.Dictionary<int, item_reward> _rewardTableDic = new System.Collections.Generic.Dictionary<int, item_reward>();

    //挖矿
    protected static System.Collections.Generic.Dictionary<int, item_mining> _miningDict = new System.Collections.Generic.Dictionary<int, item_mining>();

    /// <summary>
    /// Keyed by the row's Id and read through GetMiningIconConfig, which returns null without
    /// logging when the id is missing.
    /// </summary>
    private static System.Collections.Generic.Dictionary<int, item_mining_icon> _miningIconDict = new System.Collections.Generic.Dictionary<int, item_mining_icon>();

    // 兑换元宝需要士勋
    private static System.Collections.Generic.Dictionary<int, item_exchangecost> _exChangeCostDict = new System.Collections.Generic.Dictionary<int, item_exchangecost>();
    /// <summary>
    /// Keyed by HeroLevel rather than a row id, so GetExChangeHeroBonusConfig's argument is a hero
    /// level.
    /// </summary>
    private static System.Collections.Generic.Dictionary<int, item_exchangeherobonus> _exChangeHeroBonusDict = new System.Collections.Generic.Dictionary<int, item_exchangeherobonus>();

    //竞技奖励表
    public static System.Collections.Generic.Dictionary<int, item_arena_integralreward> _item_arena_integralrewardDict = new System.Collections.Generic.Dictionary<int, item_arena_integralreward>();
    /// <summary>
    /// Largest Rank_Start among the integral reward rows, computed by TableMaxValue right after
    /// loading; GetItem_Arena_IntegralrewardTableConfig uses it when asked for -1.
    /// </summary>
    protected static int integralRewardMaxValue = 0;
    /// <summary>
    /// Ends as the RankID of the last rank reward row read in table order, which equals the largest
    /// RankID only when the table lists ranks ascending.
    /// </summary>
    public static int maxMilitaryRankID = 0;
    /// <summary>
    /// Keyed by RankID; the lookup by integral ignores the key and depends on the order in which
    /// the dictionary yields its rows.
    /// </summary>
    public static System.Collections.Generic.Dictionary<int, item_arena_rankreward> _item_arena_rankrewardDict = new System.Collections.Generic.Dictionary<int, item_arena_rankreward>();
    #region WantedCrime
    /// <summary>
    /// ID of the first wanted-crime row read; with max it bounds the random pick in GetWantedCrime.
    /// </summary>
    private static int min = 0;
    /// <summary>
    /// ID of the last wanted-crime row read, included in the random range.
    /// </summary>
    private static int max = 0;
    #endregion
    //通缉犯
    #region WantedCrimeTable
    public static System.Collections.Generic.Dictionary<int, item_wanted_crime> wantedCrimeDict = new System.Collections.Generic.Dictionary<int, item_wanted_crime>();
    #endregion

    //任务配置表
    private static System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<item_quest>> _preTaskDict = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<item_quest>>();
    /// <summary>
    /// Every quest keyed by QuestID; _preTaskDict beside it maps a quest id to the quests whose
    /// NextQuestID points at it, that is, its predecessors.
    /// </summary>
    private static System.Collections.Generic.Dictionary<int, item_quest> _taskDict = new System.Collections.Generic.Dictionary<int, item_quest>();
    /// <summary>
    /// Quests that no other quest names as NextQuestID, computed in LoadTaskTable's second pass
    /// once every link is known.
    /// </summary>
    private static System.Collections.Generic.List<item_quest> _nopreTasks = new System.Collections.Generic.List<item_quest>();
    //通过关卡ID排序
    private static System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<item_quest>> _questDictSortByDungeon = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<item_quest>>();
    //军需科技表
    protected static System.Collections.Generic.Dictionary<int, item_technology> _trainDict = new System.Collections.Generic.Dictionary<int, item_technology>();

    //商店图标表
    private static System.Collections.Generic.Dictionary<int, item_shop_icons> _dictShopIcons = new System.Collections.Generic.Dictionary<int, item_shop_icons>();
    //商店物品表
    private static System.Collections.Generic.Dictionary<int, item_shopitem> _dictShopItems = new System.Collections.Generic.Dictionary<int, item_shopitem>();

    //路费购买次数表
    protected static int maxFoodBuyTimes = 0;
    /// <summary>
    /// Keyed by Times; maxFoodBuyTimes above takes the Times of the last row read.
    /// </summary>
    protected static System.Collections.Generic.Dictionary<int, item_foodbuy> foodBuyDict = new System.Collections.Generic.Dictionary<int, item_foodbuy>();

    //登录奖励表
    private static System.Collections.Generic.Dictionary<int, item_loginreward> loginrewardDict = new System.Collections.Generic.Dictionary<int, item_loginreward>();

    //服务器版本信息表
    private static item_version _versionConfig = null;

    //解锁回放表
    private static System.Collections.Generic.Dictionary<int, item_unlockmovieplay> unlockmovieplayDict = new System.Collections.Generic.Dictionary<int, item_unlockmovieplay>();

    /// <summary>
    /// Keyed by the row's ID and read through GetColorConfig, which returns null without logging.
    /// </summary>
    private static System.Collections.Generic.Dictionary<int, item_color> colorDict = new System.Collections.Generic.Dictionary<int, item_color>();

    /// <summary>
    /// Runs thirty-four table loaders in a fixed order and increments the shared
    /// loadUIData.ProgressValue after each, so the counter rises by exactly 34; adding or removing
    /// a loader changes that total. LoadSoldierConfigs is the only one that skips work when already
    /// filled. The others rerun, and those that append (city and dungeon lists, map waypoints)
    /// would duplicate entries if LoadAll ran twice.
    /// </summary>
    public static void LoadAll() {
        // GameData.globalData must already be set up here; a null loadUIData throws at the first
        // increment, after the dungeon event table has loaded.
        LoadData slaveLoadData = GameData.globalData.windowData.loadUIData;
        LoadDungeonEventTableConfigs();
        slaveLoadData.ProgressValue++;
        LoadCountriesTableConfigs();
        slaveLoadData.ProgressValue++;
        LoadSkillModelsTableConfigs();
        slaveLoadData.ProgressValue++;
        LoadSkillTreeDictConfigs();
        slaveLoadData.ProgressValue++;
        LoadSkillPosConfigs();
        slaveLoadData.ProgressValue++;
        LoadHeroModelConfigs();
        slaveLoadData.ProgressValue++;
        LoadBattleScenePos();
        slaveLoadData.ProgressValue++;
        LoadCityInfoConfig();
        slaveLoadData.ProgressValue++;
        LoadLevelPosConfig();
        slaveLoadData.ProgressValue++;
        LoadDungeonjudgeaddTable();
        slaveLoadData.ProgressValue++;
        LoadDungeonjudgeTextTable();
        slaveLoadData.ProgressValue++;
        LoadMiningTableConfig();
        slaveLoadData.ProgressValue++;
        LoadMiningIconTableConfig();
        slaveLoadData.ProgressValue++;
        LoadExChangeCostTableConfig();
        slaveLoadData.ProgressValue++;
        LoadExChangeHeroBonusTableConfig();
        slaveLoadData.ProgressValue++;
        LoadItem_Arena_IntegralrewardTableConfig();
        slaveLoadData.ProgressValue++;
        LoadItem_Arena_RankrewardTableConfig();
        slaveLoadData.ProgressValue++;
        LoadWantedCrimeTable();
        slaveLoadData.ProgressValue++;
        LoadShopIconsTable();
        slaveLoadData.ProgressValue++;
        LoadShopItemTable();
        slaveLoadData.ProgressValue++;
        LoadFoodBuyTable();
        slaveLoadData.ProgressValue++;
        LoadLoginrewardTable();
        slaveLoadData.ProgressValue++;
        LoadUnlockMoviePlay();
        slaveLoadData.ProgressValue++;
        LoadColorTable();
        slaveLoadData.ProgressValue++;
        // Besides caching the first version row, this sets the debug and screen-log flags and the
        // login center server address.
        LoadVersionInfo();
        slaveLoadData.ProgressValue++;
        LoadEffectModels();
        slaveLoadData.ProgressValue++;
        LoadMapRoadsTableConfigs();
        slaveLoadData.ProgressValue++;
        LoadDungeonInfoConfig();
        slaveLoadData.ProgressValue++;
        LoadDailyQuestRefreshTableConfigs();
        slaveLoadData.ProgressValue++;
        LoadMapCityPointsTableConfigs();
        slaveLoadData.ProgressValue++;
        LoadItemConfigs();
        slaveLoadData.ProgressValue++;
        // Also seeds GameData's train data with one entry per level-one technology type, not just
        // the lookup dictionary.
        LoadTrainTable();
        slaveLoadData.ProgressValue++;
        LoadRewardTableConfig();
        slaveLoadData.ProgressValue++;
        // Returns at once if soldiers are already loaded, yet the counter below still advances,
        // keeping the total at 34.
        LoadSoldierConfigs();
        slaveLoadData.ProgressValue++;
    }

    /// <summary>
    /// Loads fourteen tables that LoadAll does not touch, without reporting progress. Hero level
    /// lookups, guides, NPCs, soldier models and system messages depend on this having run.
    /// LoadKeywordTable and LoadRandomNameConfig append to shared state, so a second call doubles
    /// the name lists and extends the keyword pattern again.
    /// </summary>
    public static void LoadBeginConfig() {
        LoadTipConfigs();
        LoadSystemMsgTable();
        LoadSceneConfigs();
        LoadRandomNameConfig();
        LoadChooseAvatarConfig();
        LoadKeywordTable();
        LoadBattleSceneTable();
        LoadMovieSoundConfigs();
        LoadHeroTableConfig();
        LoadNpcsTableConfig();
        LoadNpcHerosTableConfig();
        LoadGuideTableConfigs();
        LoadGuideTalkTableConfigs();
        LoadSoldierModelConfigs();
    }

    /// <summary>
    /// 加载提示语配置
    /// </summary>
    public static void LoadTipConfigs() {
        System.Collections.Generic.List<item_tips> _tableList = new System.Collections.Generic.List<item_tips>();
        TableUtil.load(typeof(item_tips), ref _tableList);
        foreach (item_tips tbl in _tableList) {
            // Rows with the same tipsid overwrite one another; only the last survives.
            loadTipDict[tbl.tipsid] = tbl;
        }
    }

    /// <summary>
    /// 获取加载提示语内容
    /// </summary>
    /// <returns></returns>
    public static string GetLoadTipText() {
        // Unity's integer Random.Range excludes its upper bound, so tip ids 1 through 8 are drawn;
        // an id without a row gives string.Empty rather than null.
        int tipID = UnityEngine.Random.Range(1, 9);
        if (loadTipDict.ContainsKey(tipID)) {
            return loadTipDict[tipID].tips;
        }
        return string.Empty;
    }

    /// <summary>
    /// Works like GetLoadTipText but draws tip ids 100 to 104, since the integer Range excludes
    /// 105; a drawn id with no row gives string.Empty.
    /// </summary>
    public static string GetSoldierTipText() {
        int tipID = UnityEngine.Random.Range(100, 105);
        if (loadTipDict.ContainsKey(tipID)) {
            return loadTipDict[tipID].tips;
        }
        return string.Empty;
    }

    /// <summary>
    /// 加载新手引导配置
    /// </summary>
    public static void LoadGuideTableConfigs() {
        System.Collections.Generic.List<item_guide> _tableList = new System.Collections.Generic.List<item_guide>();
        TableUtil.load(typeof(item_guide), ref _tableList);
        foreach (item_guide tbl in _tableList) {
            // Keyed by ID. GetGuide(TrigerType, int) still scans every value, because it matches
            // on the trigger columns, not on this key.
            guideDict[tbl.ID] = tbl;
        }
    }

    /// <summary>
    /// 获取引导数据
    /// </summary>
    /// <param name="_type">触发类型</param>
    /// <param name="value">触发条件</param>
    /// <returns>新手引导数据</returns>
    public static item_guide GetGuide(TrigerType _type, int value) {
        // Linear scan over every guide. The trigger column is stored as text, so the enum is
        // compared by its name with case-sensitive string equality, and TrigerValue must match
        // exactly. The first match in the dictionary's enumeration order is returned, or null when
        // none match.
        foreach (item_guide gt in guideDict.Values) {
            if (gt.TrigerType == _type.ToString() && gt.TrigerValue == value) {
                return gt;
            }
        }
        return null;
    }

    /// <summary>
    /// 获取对应的引导ID的数据项
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public static item_guide GetGuide(int _id) {
        // Returns null instead of throwing for an unknown id, so callers must check the result.
        if (guideDict.ContainsKey(_id)) {
            return guideDict[_id];
        }
        return null;
    }

    /// <summary>
    /// 加载新手引导表
    /// </summary>
    public static void LoadGuideTalkTableConfigs() {
        System.Collections.Generic.List<item_guideTalk> _tableList = new System.Collections.Generic.List<item_guideTalk>();
        TableUtil.load(typeof(item_guideTalk), ref _tableList);
        foreach (item_guideTalk tbl in _tableList) {
            guideTalkDict[tbl.TalkID] = tbl;
        }
    }

    /// <summary>
    /// Returns the talk row for a TalkID, or null when absent.
    /// </summary>
    public static item_guideTalk GetGuideTalk(int _id) {
        if (guideTalkDict.ContainsKey(_id)) {
            return guideTalkDict[_id];
        }
        return null;
    }

    /// <summary>
    /// Keyed by ID, with a later duplicate replacing an earlier one. GetSystemMsg and both
    /// GetSystemMsgContent overloads read this dictionary and log an error for any missing id.
    /// </summary>
    protected static void LoadSystemMsgTable() {
        System.Collections.Generic.List<item_systemmsg> _tableList = new System.Collections.Generic.List<item_systemmsg>();
        TableUtil.load(typeof(item_systemmsg), ref _tableList);
        foreach (item_systemmsg tbl in _tableList) {
            _systemMsgDict[tbl.ID] = tbl;
        }
    }

    /// <summary>
    /// 获取提示语
    /// </summary>
    /// <param name="msgID">系统消息ID</param>
    /// <returns></returns>
    public static item_systemmsg GetSystemMsg(int msgID) {
        if (_systemMsgDict.ContainsKey(msgID)) {
            return _systemMsgDict[msgID];
        } else {
            // The log names the key and the item_systemmsg table; the caller still receives null
            // and must check it.
            UnityEngine.Debug.LogError(string.Format("系统信息Key:{0}, 配置表:item_systemmsg 中无该配置,看到这条信息请查看数据配置or找策划,谢谢!", msgID));
            return null;
        }
    }

    /// <summary>
    /// 获取提示语
    /// </summary>
    /// <param name="msgID">系统消息ID</param>
    /// <returns></returns>
    public static string GetSystemMsgContent(int msgID) {
        // Returns only the Sysmsg text. A missing id logs the same error but yields string.Empty,
        // so the result can be displayed without a null check.
        if (_systemMsgDict.ContainsKey(msgID)) {
            return _systemMsgDict[msgID].Sysmsg;
        } else {
            UnityEngine.Debug.LogError(string.Format("系统信息Key:{0}, 配置表:item_systemmsg 中无该配置,看到这条信息请查看数据配置or找策划,谢谢!", msgID));
            return string.Empty;
        }
    }

    /// <summary>
    /// 获取提示语
    /// </summary>
    /// <param name="msgID">系统消息ID</param>
    /// <param name="value1"></param>
    /// <param name="value2"></param>
    /// <returns></returns>
    public static string GetSystemMsgContent(int msgID, int value1, int value2) {
        if (_systemMsgDict.ContainsKey(msgID)) {
            string _valueKey1 = "{0}"; //替换字符的Key
            // Placeholders are swapped with string.Replace, not string.Format, so other braces in
            // the text are left alone and an absent placeholder is simply skipped. Example: 'Won
            // {0} of {1}' with 3 and 5 becomes 'Won 3 of 5', and every occurrence of a placeholder
            // is replaced.
            string _msgContent = _systemMsgDict[msgID].Sysmsg;
            if (_msgContent.Contains(_valueKey1)) {
                _msgContent = _msgContent.Replace(_valueKey1, value1.ToString());
            }
            // {0} is replaced first; value1 is an integer, so its text adds no braces and this
            // second pass touches only placeholders from the original message.
            _valueKey1 = "{1}";
            if (_msgContent.Contains(_valueKey1)) {
                _msgContent = _msgContent.Replace(_valueKey1, value2.ToString());
            }

            return _msgContent;
        } else {
            UnityEngine.Debug.LogError(string.Format("系统信息Key:{0}, 配置表:item_systemmsg 中无该配置,看到这条信息请查看数据配置or找策划,谢谢!", msgID));
            return string.Empty;
        }
    }

    /// <summary>
    /// 加载场景配置信息
    /// </summary>
    public static void LoadSceneConfigs() {
        System.Collections.Generic.List<item_scene> _tableList = new System.Collections.Generic.List<item_scene>();
        TableUtil.load(typeof(item_scene), ref _tableList);
        foreach (item_scene tbl in _tableList) {
            // Keyed by the type column rather than a row id; a later row with the same type
            // replaces the earlier one.
            _sceneDict[tbl.type] = tbl;
        }
    }

    /// <summary>
    /// 获取场景配置
    /// </summary>
    /// <param name="type">玩家所在场景的类型</param>
    /// <returns>场景配置信息</returns>
    public static item_scene GetSceneConfig(int type) {
        // Type 0 returns null before any lookup, so a row stored under type 0 can never be
        // fetched.
        if (type == 0) {
            return null;
        }
        if (!_sceneDict.ContainsKey(type)) {
            return null;
        }
        return _sceneDict[type];
    }

    /// <summary>
    /// 加载随机名称
    /// </summary>
    public static void LoadRandomNameConfig() {
        System.Collections.Generic.List<item_randomname> _tableList = new System.Collections.Generic.List<item_randomname>();
        TableUtil.load(typeof(item_randomname), ref _tableList);
        // Each row can add to any of the six lists, and empty cells are skipped. A column with
        // fewer names yields a shorter list, and running this twice appends every name again.
        foreach (item_randomname tbl in _tableList) {
            if (tbl.Dudes1 != string.Empty) {
                _randomNameList_Dudes1.Add(tbl.Dudes1);
            }

            if (tbl.Dudes2 != string.Empty) {
                _randomNameList_Dudes2.Add(tbl.Dudes2);
            }

            if (tbl.Ladies1 != string.Empty) {
                _randomNameList_Ladies1.Add(tbl.Ladies1);
            }

            if (tbl.Ladies2 != string.Empty) {
                _randomNameList_Ladies2.Add(tbl.Ladies2);
            }

            if (tbl.Places1 != string.Empty) {
                _randomNameList_Places1.Add(tbl.Places1);
            }

            if (tbl.Places2 != string.Empty) {
                _randomNameList_Places2.Add(tbl.Places2);
            }
        }
    }

    /// <summary>
    /// 获取随机命名队列
    /// </summary>
    /// <param name="_type">随机名称类型</param>
    /// <returns>获取随机命名名称队列</returns>
    public static System.Collections.Generic.List<string> GetRandomNameConfig(string _type) {
        // An empty string, null or any name other than the six cases gives null; matching is
        // case-sensitive. The returned list is the shared static instance, so changing it changes
        // what every later caller sees.
        if (_type == string.Empty) {
            return null;
        }
        switch (_type) {
            case "Dudes1":
                return _randomNameList_Dudes1;
            case "Dudes2":
                return _randomNameList_Dudes2;
            case "Ladies1":
                return _randomNameList_Ladies1;
            case "Ladies2":
                return _randomNameList_Ladies2;
            case "Places1":
                return _randomNameList_Places1;
            case "Places2":
                return _randomNameList_Places2;
        }
        return null;
    }

    /// <summary>
    /// 加载选择形象配置
    /// </summary>
    public static void LoadChooseAvatarConfig() {
        System.Collections.Generic.List<item_chooseavatar> _tableList = new System.Collections.Generic.List<item_chooseavatar>();
        TableUtil.load(typeof(item_chooseavatar), ref _tableList);
        foreach (item_chooseavatar tbl in _tableList) {
            // Keyed by ID; GetChooseAvatarTableDic exposes this same dictionary.
            _chooseAvatarTableDic[tbl.ID] = tbl;
        }
    }

    /// <summary>
    /// 获取选择形象信息表
    /// </summary>
    /// <returns></returns>
    public static System.Collections.Generic.Dictionary<int, item_chooseavatar> GetChooseAvatarTableDic() {
        // Returns the live static dictionary, not a copy, so edits by the caller affect every
        // other reader.
        return _chooseAvatarTableDic;
    }

    /// <summary>
    /// Returns the avatar row for the id, or null; _data only carries that null.
    /// </summary>
    public static item_chooseavatar GetChooseAvatarConfig(int _id) {
        item_chooseavatar _data = null;
        if (_chooseAvatarTableDic.ContainsKey(_id)) {
            return _chooseAvatarTableDic[_id];
        }
        return _data;
    }

    /// <summary>
    /// 屏蔽字表数据加载
    /// </summary>
    public static void LoadKeywordTable() {
        System.Collections.Generic.List<item_keyword> _tableList = new System.Collections.Generic.List<item_keyword>();
        TableUtil.load(typeof(item_keyword), ref _tableList);
        foreach (item_keyword tbl in _tableList) {
            // Key为屏蔽字的名字，Value为屏蔽字的值
            // RegEx正则表达式,检测时按顺序查找字库中的可屏蔽字符串并加入正则字符串中。
            _keyWordDict[tbl.Name] = tbl;
            // Each row appends '(Value)|', and the closing parenthesis is added after the loop.
            // With values 'ab' and 'cd' the field goes from '(' to '((ab)|(cd)|)'. A second call
            // keeps appending to the same field.
            keyWord += "(" + tbl.Value + ")|";
        }
        keyWord = keyWord + ")";
    }

    /// <summary>
    /// 替换屏蔽字
    /// </summary>
    /// <param name="text">需要替换的字符</param>
    /// <returns>替换后的字段</returns>
    public static string ReplaceKeyword(string text) {
        // Checks every keyword in the dictionary's order and masks each match with asterisks of
        // equal length, so 'bad' in 'so bad' gives 'so ***'. Each later keyword is searched in the
        // already masked text. text must not be null once any keyword is loaded, or Contains
        // throws.
        foreach (item_keyword kv in _keyWordDict.Values) {
            if (text.Contains(kv.Value)) {
                string dftTxt = getDefalutText(kv.Value);
                text = text.Replace(kv.Value, dftTxt);
            }
        }
        return text;
    }

    /// <summary>
    /// 如果包含屏蔽字则用*替换
    /// </summary>
    /// <param name="srcText"></param>
    /// <returns></returns>
    protected static string getDefalutText(string srcText) {
        // Builds one asterisk per character of srcText by repeated concatenation, so 'abc' yields
        // '***'.
        string retText = string.Empty;
        for (int i = 0; i < srcText.Length; i++) {
            retText += "*";
        }
        return retText;
    }

    /// <summary>
    /// 是否包含屏蔽字
    /// </summary>
    /// <param name="text">文本</param>
    /// <returns>如果有包含返回True</returns>
    public static bool IsContainKeyWord(string text) {
        // Stops at the first keyword found. It uses the same plain, case-sensitive Contains test
        // as ReplaceKeyword, not the keyWord pattern.
        bool retValue = false;
        foreach (item_keyword kv in _keyWordDict.Values) {
            if (text.Contains(kv.Value)) {
                retValue = true;
                break;
            }
        }
        return retValue;
    }

    /// <summary>
    /// Keyed by the scene's id column and read by GetBattleSceneConfig, which returns null for
    /// unknown ids.
    /// </summary>
    public static void LoadBattleSceneTable() {
        System.Collections.Generic.List<item_battle_scene> _tableList = new System.Collections.Generic.List<item_battle_scene>();
        TableUtil.load(typeof(item_battle_scene), ref _tableList);
        foreach (item_battle_scene scene in _tableList) {
            _dictBattleScenes[scene.id] = scene;
        }
    }

    /// <summary>
    /// Returns null without logging when the id has no battle scene row.
    /// </summary>
    public static item_battle_scene GetBattleSceneConfig(int id) {
        if (_dictBattleScenes.ContainsKey(id)) {
            return _dictBattleScenes[id];
        } else {
            return null;
        }
    }

    /// <summary>
    /// 电影音乐音效配置
    /// </summary>
    public static void LoadMovieSoundConfigs() {
        System.Collections.Generic.List<item_moviesound> _tableList = new System.Collections.Generic.List<item_moviesound>();
        TableUtil.load(typeof(item_moviesound), ref _tableList);
        foreach (item_moviesound tbl in _tableList) {
            dictMovieSounds[tbl.ID] = tbl;
        }
    }

    /// <summary>
    /// Returns the movie sound row for the id, or null without logging.
    /// </summary>
    public static item_moviesound GetMovieSoundConfig(int id) {
        if (dictMovieSounds.ContainsKey(id)) {
            return dictMovieSounds[id];
        } else {
            return null;
        }
    }

    /// <summary>
    /// 加载英雄配置
    /// </summary>
    public static void LoadHeroTableConfig() {
        System.Collections.Generic.List<item_hero> _heroList = new System.Collections.Generic.List<item_hero>();
        TableUtil.load(typeof(item_hero), ref _heroList);
        foreach (item_hero hero in _heroList) {
            // Keyed by Level, one row per hero level. The lookups below clamp levels above 60, so
            // every such level reads the row for level 60.
            _heroDict[hero.Level] = hero;
        }
    }

    /// <summary>
    /// 获取英雄配置
    /// </summary>
    /// <param name="_Lv">英雄等级</param>
    /// <returns>人物配置</returns>
    public static item_hero GetHeroDicConfig(int _Lv) {
        // Clamps only from above, so level 75 reads row 60. Zero or negative levels pass through
        // unchanged and return null unless the table holds such a row.
        _Lv = _Lv > 60 ? 60 : _Lv;
        if (_heroDict.ContainsKey(_Lv)) {
            return _heroDict[_Lv];
        }
        return null;
    }

    /// <summary>
    /// 获取该等级升级所需经验
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public static float GetHeroMaxExpConfig(int _id) {
        // Uses the same clamp as GetHeroDicConfig and returns the row's HeroExp, or 0 when the
        // level has no row.
        _id = _id > 60 ? 60 : _id;
        if (_heroDict.ContainsKey(_id)) {
            return _heroDict[_id].HeroExp;
        }
        return 0f;
    }

    /// <summary>
    /// Uses the same clamp and fallback as GetHeroMaxExpConfig but returns SoldierExp from the hero
    /// level row.
    /// </summary>
    public static float GetSoldierMaxExpConfig(int _id) {
        _id = _id > 60 ? 60 : _id;
        if (_heroDict.ContainsKey(_id)) {
            return _heroDict[_id].SoldierExp;
        }
        return 0f;
    }

    /// <summary>
    /// 获取技能解锁等级
    /// </summary>
    /// <param name="skillTypeID">技能ID</param>
    /// <returns>技能开启等级</returns>
    public static int GetSkillUnLock(int skillTypeID) {
        // Returns the Level of the first hero-level row whose SkillID equals the argument, in the
        // dictionary's enumeration order, or -1 when no level grants that skill.
        foreach (item_hero hero in _heroDict.Values) {
            if (hero.SkillID == skillTypeID) {
                return hero.Level;
            }
        }
        return -1;
    }

    /// <summary>
    /// Walks levels upward from curLv while rows exist and returns the first level whose
    /// SoldierNumber differs from curLv's. Example: levels 1–3 with SoldierNumber 2 and level 4
    /// with 3 return level 4 for curLv 1. If no later level differs, or a level number is missing
    /// from the table, curLv's own row comes back. curLv must have a row, or the first lookup
    /// throws KeyNotFoundException.
    /// </summary>
    public static item_hero GetNextHeroInfoConfig(int curLv) {
        int curNum = _heroDict[curLv].SoldierNumber;
        int tmpNum = -1;
        for (int lv = curLv; _heroDict.ContainsKey(lv); ++lv) {
            tmpNum = _heroDict[lv].SoldierNumber;
            if (curNum != tmpNum) {
                return _heroDict[lv];
            }
        }
        return _heroDict[curLv];
    }

    /// <summary>
    /// 读取NPC数据
    /// </summary>
    public static void LoadNpcsTableConfig() {
        System.Collections.Generic.List<item_npc> _tableList = new System.Collections.Generic.List<item_npc>();
        TableUtil.load(typeof(item_npc), ref _tableList);
        foreach (item_npc tbl in _tableList) {
            _npcDict[tbl.ID] = tbl;
        }
    }

    /// <summary>
    /// 获取Npc配置
    /// </summary>
    /// <param name="npcId"></param>
    /// <returns></returns>
    public static item_npc GetNpc(int npcId) {
        if (_npcDict.ContainsKey(npcId)) {
            return _npcDict[npcId];
        }
        return null;
    }

    /// <summary>
    /// 读取NpcHero数据
    /// </summary>
    public static void LoadNpcHerosTableConfig() {
        System.Collections.Generic.List<item_npchero> _tableList = new System.Collections.Generic.List<item_npchero>();
        TableUtil.load(typeof(item_npchero), ref _tableList);
        foreach (item_npchero tbl in _tableList) {
            _npcHeroDict[tbl.ID] = tbl;
        }
    }

    /// <summary>
    /// 获取NpcHero配置
    /// </summary>
    /// <param name="npcHeroId"></param>
    /// <returns></returns>
    public static item_npchero GetNpcHero(int npcHeroId) {
        if (_npcHeroDict.ContainsKey(npcHeroId)) {
            return _npcHeroDict[npcHeroId];
        }
        return null;
    }

    /// <summary>
    /// 读取士兵数据
    /// </summary>
    public static void LoadSoldierConfigs() {
        // Skips loading when the dictionary already has entries, so repeated LoadAll calls do not
        // reread this table.
        if (_soldierDict.Count > 0) {
            return;
        }
        System.Collections.Generic.List<item_soldier> _tableList = new System.Collections.Generic.List<item_soldier>();
        TableUtil.load(typeof(item_soldier), ref _tableList);
        foreach (item_soldier tbl in _tableList) {
            _soldierDict[tbl.Id] = tbl;
        }
    }

    /// <summary>
    /// 根据槽ID获取士兵信息
    /// </summary>
    /// <param name="soldierId">士兵ID</param>
    /// <returns>士兵对象</returns>
    public static item_soldier GetSoldierConfig(int soldierId) {

        //--新需求 配置表上没有兵 不判断为ID为0
        if (soldierId == 0) {
            // Id 0 is logged and rejected before the lookup, separately from unknown ids, which
            // are reported through DebugEx below.
            UnityEngine.Debug.LogError(string.Format("获取士兵配置失败! SoldierID为0"));
            return null;
        }
        //--

        if (!_soldierDict.ContainsKey(soldierId)) {
            DebugEx.LogError_ReadSoldierTable(soldierId);
            return null;
        }

        return _soldierDict[soldierId];
    }

    /// <summary>
    /// Collects the ids of other soldiers whose Soldier_Level equals info.curClassID and whose Type
    /// equals info.baseType, excluding info.curID. Only ids within SoliderGameData.Min_ChangeID to
    /// Max_ChangeID, inclusive, are kept. Returns a new list, empty when nothing qualifies, in the
    /// dictionary's enumeration order.
    /// </summary>
    public static List<int> GetSoldierChangeCareerIdList(SoldierInfo info) {
        List<int> llist = new List<int>();
        foreach (item_soldier tbl in _soldierDict.Values) { //find soldier list by lv group
            if (info.curClassID == tbl.Soldier_Level && info.baseType == tbl.Type) {
                if (info.curID != tbl.Id) {
                    if (tbl.Id >= SoliderGameData.Min_ChangeID && tbl.Id <= SoliderGameData.Max_ChangeID) {
                        llist.Add(tbl.Id);
                    }
                }
            }
        }
        return llist;
    }
    /// <summary>
    /// 读取士兵模型数据
    /// </summary>
    public static void LoadSoldierModelConfigs() {
        System.Collections.Generic.List<item_soldier_model> _tableList = new System.Collections.Generic.List<item_soldier_model>();
        TableUtil.load(typeof(item_soldier_model), ref _tableList);
        foreach (item_soldier_model tbl in _tableList) {
            // Keyed by the model id; GetSoldierModelConfig returns null for 0 or unknown ids
            // without logging.
            _soldierModelDict[tbl.id] = tbl;
        }
    }

    /// <summary>
    /// 获取士兵模型配置
    /// </summary>
    /// <param name="soldierModelID">士兵模型ID</param>
    /// <returns>士兵模型</returns>
    public static item_soldier_model GetSoldierModelConfig(int soldierModelId) {
        if (soldierModelId == 0) {
            return null;
        }

        if (!_soldierModelDict.ContainsKey(soldierModelId)) {
            return null;
        }

        return _soldierModelDict[soldierModelId];
    }

    /// <summary>
    /// 副本条件事件表数据加载
    /// </summary>
    public static void LoadDungeonEventTableConfigs() {
        System.Collections.Generic.List<item_dungeonevent> _tableList = new System.Collections.Generic.List<item_dungeonevent>();
        TableUtil.load(typeof(item_dungeonevent), ref _tableList);
        foreach (item_dungeonevent tbl in _tableList) {
            if (tbl.FuncConds != string.Empty) {
                // FuncConds holds condition names separated by ';'. Each segment is parsed
                // case-insensitively into FuncCondition_Dungeon, so 'arena' becomes Arena, and is
                // mapped to this row. A later row naming the same condition replaces the earlier
                // one. Enum.Parse throws on any segment that is not an enum name, including an
                // empty segment left by a trailing ';', which aborts the whole load.
                string[] _condsArr = tbl.FuncConds.Split(new char[] { (char)';' });
                // This starting value is overwritten by the first parse before it is used.
                FuncCondition_Dungeon _condParse = FuncCondition_Dungeon.Arena;
                for (int i = 0; i < _condsArr.Length; ++i) {
                    _condParse = (FuncCondition_Dungeon)System.Enum.Parse(typeof(FuncCondition_Dungeon), _condsArr[i], true);
                    _dungeonEventDict[_condParse] = tbl;
                }
            }
        }
    }

    /// <summary>
    /// 判断是否打开功能-判断并弹出提示框
    /// </summary>
    /// <param name="type">副本触发功能枚举</param>
    /// <returns>TRUE可以开</returns>
    public static bool IsDungeonEventOpenMessage(FuncCondition_Dungeon type) {
        // A condition with no row is always open. Otherwise the row's ID names the dungeon that
        // unlocks the feature, and that dungeon's type chooses the progress counter: Main compares
        // curMainID and Hard compares curParagonID, both opening at or above the ID. For example,
        // ID 1005 with curMainID 1003 is closed and shows message 450 with the dungeon's city
        // name. None, which GetDungeonType also returns for an unknown dungeon, is open;
        // CastleAttack, Treasure and any other type fall through to false.
        if (_dungeonEventDict.ContainsKey(type)) {
            MainGameData tmpMainData = GameData.globalData.windowData.mainGameData;
            int _checkDungeonID = _dungeonEventDict[type].ID;
            switch (GetDungeonType(_checkDungeonID)) {
                    case DungeonType.None:
                    return true;
                    case DungeonType.Main:
                    if (tmpMainData.curMainID >= _checkDungeonID) {
                        return true;
                    } else {
                        // The dungeon row exists here because GetDungeonType returned Main from
                        // it; the city row must also exist, or CityName dereferences null.
                        string cityName = GetCityInfoConfig(GetDungeonInfoConfig(_checkDungeonID).CityID).CityName;
                        string[] paramStrings = new string[] { cityName };
                        MessageUtility.ModifyMessage(450, paramStrings, null);
                    }
                    break;
                    case DungeonType.Hard:
                    // Hard dungeons compare curParagonID instead of curMainID and report through
                    // message 451.
                    if (tmpMainData.curParagonID >= _dungeonEventDict[type].ID) {
                        return true;
                    } else {
                        string cityName = GetCityInfoConfig(GetDungeonInfoConfig(_checkDungeonID).CityID).CityName;
                        string[] paramStrings = new string[] { cityName };
                        MessageUtility.ModifyMessage(451, paramStrings, null);
                    }
                    break;
                    case DungeonType.CastleAttack:
                    break;
                    case DungeonType.Treasure:
                    break;
            }
        } else {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 判断是否打开功能
    /// </summary>
    /// <param name="type">副本触发功能枚举</param>
    /// <returns>TRUE可以开</returns>
    public static bool IsDungeonEventOpen(FuncCondition_Dungeon type) {
        // Makes the same decision as IsDungeonEventOpenMessage without showing any message, so
        // unlock rules changed in one must be changed in the other.
        if (_dungeonEventDict.ContainsKey(type)) {
            MainGameData tmpMainData = GameData.globalData.windowData.mainGameData;
            int _checkDungeonID = _dungeonEventDict[type].ID;
            switch (GetDungeonType(_checkDungeonID)) {
                    case DungeonType.None:
                    return true;
                    case DungeonType.Main:
                    if (tmpMainData.curMainID >= _checkDungeonID) {
                        return true;
                    }
                    break;
                    case DungeonType.Hard:
                    if (tmpMainData.curParagonID >= _dungeonEventDict[type].ID) {
                        return true;
                    }
                    break;
                    case DungeonType.CastleAttack:
                    break;
                    case DungeonType.Treasure:
                    break;
            }
        } else {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 加载每天任务刷新数据
    /// </summary>
    public static void LoadDailyQuestRefreshTableConfigs() {
        System.Collections.Generic.List<item_dailyquestrefresh> _tableList = new System.Collections.Generic.List<item_dailyquestrefresh>();
        TableUtil.load(typeof(item_dailyquestrefresh), ref _tableList);
        foreach (item_dailyquestrefresh tbl in _tableList) {
            // Keyed by the Time column; two rows with the same Time count once in
            // GetDailyQuestRefreshMaxCount.
            _dictDailyQuestRefresh[tbl.Time] = tbl;
        }
    }

    /// <summary>
    /// 获取每天任务刷新的可设定最大数量
    /// </summary>
    /// <returns>每天任务刷新的可设定最大数量</returns>
    public static int GetDailyQuestRefreshMaxCount() {
        // Returns the number of distinct Time values loaded, or 0 before the table loads.
        return _dictDailyQuestRefresh.Count;
    }

    /// <summary>
    /// Looks up a row by its Time value, returning null when absent.
    /// </summary>
    public static item_dailyquestrefresh GetDailyQuestRefresh(int id) {
        if (_dictDailyQuestRefresh.ContainsKey(id)) {
            return _dictDailyQuestRefresh[id];
        } else {
            return null;
        }
    }

    /// <summary>
    /// Builds two caches indexed by country. Roads go into CountryID → RoadID → row, where a
    /// duplicate road replaces the earlier one. Waypoints go into CountryID → RoadID → list, where
    /// every row is appended in table order. Inner containers are created the first time a country
    /// or road appears, and the loop variables only hold whichever one is current. Rerunning
    /// appends every waypoint again.
    /// </summary>
    public static void LoadMapRoadsTableConfigs() {
        System.Collections.Generic.List<item_map> _tableList = new System.Collections.Generic.List<item_map>();
        TableUtil.load(typeof(item_map), ref _tableList);
        System.Collections.Generic.Dictionary<int, item_map> countryRoadDict = null;
        foreach (item_map tbl in _tableList) {
            if (_countryRoadDict.ContainsKey(tbl.CountryID)) {
                countryRoadDict = _countryRoadDict[tbl.CountryID];
            } else {
                countryRoadDict = new System.Collections.Generic.Dictionary<int, item_map>();
                _countryRoadDict[tbl.CountryID] = countryRoadDict;
            }
            countryRoadDict[tbl.RoadID] = tbl;
        }

        System.Collections.Generic.List<item_map_waypoint> _tableList2 = new System.Collections.Generic.List<item_map_waypoint>();
        TableUtil.load(typeof(item_map_waypoint), ref _tableList2);
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<item_map_waypoint>> countryWaypointDict = null;
        System.Collections.Generic.List<item_map_waypoint> waypointList = null;
        foreach (item_map_waypoint tbl in _tableList2) {
            if (_countryWaypointDict.ContainsKey(tbl.CountryID)) {
                countryWaypointDict = _countryWaypointDict[tbl.CountryID];
            } else {
                countryWaypointDict = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<item_map_waypoint>>();
                _countryWaypointDict[tbl.CountryID] = countryWaypointDict;
            }
            if (countryWaypointDict.ContainsKey(tbl.RoadID)) {
                waypointList = countryWaypointDict[tbl.RoadID];
            } else {
                waypointList = new System.Collections.Generic.List<item_map_waypoint>();
                countryWaypointDict[tbl.RoadID] = waypointList;
            }
            // Waypoints keep the order the table listed them in; GetMapWaypointList returns this
            // list as it is.
            waypointList.Add(tbl);
        }
    }

    /// <summary>
    /// Zero for either id returns null, as does an unknown country or road.
    /// </summary>
    public static item_map GetMapRoad(int countryId, int roadId) {
        if (countryId == 0) {
            return null;
        }
        if (roadId == 0) {
            return null;
        }

        if (!_countryRoadDict.ContainsKey(countryId)) {
            return null;
        }
        System.Collections.Generic.Dictionary<int, item_map> countryRoadDict = _countryRoadDict[countryId];
        if (!countryRoadDict.ContainsKey(roadId)) {
            return null;
        }
        return countryRoadDict[roadId];
    }

    /// <summary>
    /// Returns the live per-country road dictionary keyed by RoadID, or null for 0 or an unknown
    /// country.
    /// </summary>
    public static System.Collections.Generic.Dictionary<int, item_map> GetCountryRoadList(int countryId) {
        if (countryId == 0) {
            return null;
        }

        if (!_countryRoadDict.ContainsKey(countryId)) {
            return null;
        }
        return _countryRoadDict[countryId];
    }

    /// <summary>
    /// Returns the live waypoint list for a road, in table order, or null when either id is 0 or
    /// not loaded.
    /// </summary>
    public static System.Collections.Generic.List<item_map_waypoint> GetMapWaypointList(int countryId, int roadId) {
        if (countryId == 0) {
            return null;
        }
        if (roadId == 0) {
            return null;
        }

        if (!_countryWaypointDict.ContainsKey(countryId)) {
            return null;
        }
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<item_map_waypoint>> countryWaypointDict = _countryWaypointDict[countryId];
        if (!countryWaypointDict.ContainsKey(roadId)) {
            return null;
        }
        return countryWaypointDict[roadId];
    }

    /// <summary>
    /// 加载地图城市结点配置
    /// </summary>
    public static void LoadMapCityPointsTableConfigs() {
        System.Collections.Generic.List<item_map_citypoint> _tableList = new System.Collections.Generic.List<item_map_citypoint>();
        TableUtil.load(typeof(item_map_citypoint), ref _tableList);
        foreach (item_map_citypoint tbl in _tableList) {
            if (!_dicMapCityPoints.ContainsKey(tbl.CountryID)) {
                _dicMapCityPoints[tbl.CountryID] = new System.Collections.Generic.SortedDictionary<int, item_map_citypoint>();
            }
            // Each country's points go into a SortedDictionary keyed by Seq, so enumeration yields
            // them by ascending Seq whatever the table order. The same row is also indexed by
            // CityID; if two rows share a CityID, the later one wins in that index while both
            // remain in the Seq map.
            _dicMapCityPoints[tbl.CountryID][tbl.Seq] = tbl;
            _dicCityID2MapCityPoint[tbl.CityID] = tbl;
        }
    }

    /// <summary>
    /// Returns the live sorted map of a country's city points, or null for an unknown country;
    /// enumeration runs by ascending Seq.
    /// </summary>
    public static System.Collections.Generic.SortedDictionary<int, item_map_citypoint> GetMapCityPointsDic(int countryId) {
        if (!_dicMapCityPoints.ContainsKey(countryId)) {
            return null;
        }
        return _dicMapCityPoints[countryId];
    }

    /// <summary>
    /// Looks up the country first and then the Seq, returning null when either level is missing.
    /// </summary>
    public static item_map_citypoint GetMapCityPoint(int countryId, int seq) {
        if (!_dicMapCityPoints.ContainsKey(countryId)) {
            return null;
        }
        System.Collections.Generic.SortedDictionary<int, item_map_citypoint> mapCityPoints = _dicMapCityPoints[countryId];
        if (!mapCityPoints.ContainsKey(seq)) {
            return null;
        }
        return mapCityPoints[seq];
    }

    /// <summary>
    /// Reverse index from CityID, filled alongside the Seq map in LoadMapCityPointsTableConfigs.
    /// </summary>
    public static item_map_citypoint GetMapCityPointByCityID(int cityID) {
        if (!_dicCityID2MapCityPoint.ContainsKey(cityID)) {
            return null;
        }
        return _dicCityID2MapCityPoint[cityID];
    }

    public static void LoadCountriesTableConfigs() {
        System.Collections.Generic.List<item_country> countryList = new System.Collections.Generic.List<item_country>();
        TableUtil.load(typeof(item_country), ref countryList);
        foreach (item_country tbl in countryList) {
            // Keyed by CountryID; GetCountryCount reports how many distinct ids were loaded.
            _countryDict[tbl.CountryID] = tbl;
        }
    }

    /// <summary>
    /// Country 0 returns null before the lookup.
    /// </summary>
    public static item_country GetCountry(int countryId) {
        if (countryId == 0) {
            return null;
        }
        if (!_countryDict.ContainsKey(countryId)) {
            return null;
        }
        return _countryDict[countryId];
    }

    /// <summary>
    /// Counts distinct CountryID keys, 0 before loading.
    /// </summary>
    public static int GetCountryCount() {
        return _countryDict.Count;
    }

    public static void LoadEffectModels() {
        System.Collections.Generic.List<item_effect_model> effectModelList = new System.Collections.Generic.List<item_effect_model>();
        TableUtil.load(typeof(item_effect_model), ref effectModelList);
        foreach (item_effect_model tbl in effectModelList) {
            // Keyed by the row's id; GetEffectModel returns null for 0 or unknown ids.
            _effectModelDict[tbl.id] = tbl;
        }
    }

    public static item_effect_model GetEffectModel(int effectId) {
        if (effectId == 0) {
            return null;
        }
        if (!_effectModelDict.ContainsKey(effectId)) {
            return null;
        }
        return _effectModelDict[effectId];
    }

    /// <summary>
    /// 读取特写模型配置信息
    /// </summary>
    public static void LoadSkillModelsTableConfigs() {
        System.Collections.Generic.List<item_skill_model> _tableList = new System.Collections.Generic.List<item_skill_model>();
        TableUtil.load(typeof(item_skill_model), ref _tableList);
        foreach (item_skill_model tbl in _tableList) {
            // Keyed by the row's id, which GetSkillModel receives as its skillId argument.
            _skillModelDict[tbl.id] = tbl;
        }
    }

    /// <summary>
    /// 获取技能模型表
    /// </summary>
    /// <param name="skillId">技能ID</param>
    /// <returns>技能模型表</returns>
    public static item_skill_model GetSkillModel(int skillId) {
        if (skillId == 0) {
            return null;
        }
        if (!_skillModelDict.ContainsKey(skillId)) {
            return null;
        }
        return _skillModelDict[skillId];
    }

    /// <summary>
    /// Fills _skillDict for GetSkill. Neither LoadAll nor LoadBeginConfig calls it, so GetSkill
    /// returns null for every id until this has run.
    /// </summary>
    public static void LoadSkillsTableConfigs() {
        System.Collections.Generic.List<item_skill> _tableList = new System.Collections.Generic.List<item_skill>();
        TableUtil.load(typeof(item_skill), ref _tableList);
        foreach (item_skill tbl in _tableList) {
            _skillDict[tbl.Id] = tbl;
        }
    }

    /// <summary>
    /// Id 0 and unknown ids both give null without logging.
    /// </summary>
    public static item_skill GetSkill(int _skillTypeID) {
        if (_skillTypeID == 0) {
            return null;
        }
        if (!_skillDict.ContainsKey(_skillTypeID)) {
            return null;
        }
        return _skillDict[_skillTypeID];
    }

    public static void LoadSkillTreeDictConfigs() {
        System.Collections.Generic.List<item_skill_tree> _tableList = new System.Collections.Generic.List<item_skill_tree>();
        TableUtil.load(typeof(item_skill_tree), ref _tableList);
        foreach (item_skill_tree tbl in _tableList) {
            // Keyed by Id; GetSkillTreeDict hands out this dictionary itself.
            _skillTreeDict[tbl.Id] = tbl;
        }
    }

    /// <summary>
    /// 获取技能树
    /// </summary>
    /// <returns>技能树配置</returns>
    public static System.Collections.Generic.Dictionary<int, item_skill_tree> GetSkillTreeDict() {
        // Returns the live dictionary, so callers see later reloads and can alter shared state.
        return _skillTreeDict;
    }


    public static void LoadSkillPosConfigs() {
        System.Collections.Generic.List<item_skillpos> _tableList = new System.Collections.Generic.List<item_skillpos>();
        TableUtil.load(typeof(item_skillpos), ref _tableList);
        foreach (item_skillpos tbl in _tableList) {
            // Keyed by the Pos column rather than a row id; GetSkillPosConfigs returns null for
            // Pos 0.
            _skillPosDict[tbl.Pos] = tbl;
        }
    }

    /// <summary>
    /// 获取技能位置
    /// </summary>
    /// <param name="Pos">技能位置ID</param>
    /// <returns>技能位置</returns>
    public static item_skillpos GetSkillPosConfigs(int Pos) {
        if (Pos == 0) {
            return null;
        }
        if (!_skillPosDict.ContainsKey(Pos)) {
            return null;
        }
        return _skillPosDict[Pos];
    }

    public static void LoadHeroModelConfigs() {
        System.Collections.Generic.List<item_hero_model> _tableList = new System.Collections.Generic.List<item_hero_model>();
        TableUtil.load(typeof(item_hero_model), ref _tableList);
        foreach (item_hero_model tbl in _tableList) {
            // Keyed by hero_id; GetHeroModelConfig returns null for 0 or unknown heroes.
            _heroModelDict[tbl.hero_id] = tbl;
        }
    }

    public static item_hero_model GetHeroModelConfig(int heroId) {
        if (heroId == 0) {
            return null;
        }
        if (!_heroModelDict.ContainsKey(heroId)) {
            return null;
        }
        return _heroModelDict[heroId];
    }

    public static void LoadItemConfigs() {
        System.Collections.Generic.List<item_item> _tableList = new System.Collections.Generic.List<item_item>();
        TableUtil.load(typeof(item_item), ref _tableList);
        foreach (item_item tbl in _tableList) {
            // Keyed by ID; a later duplicate replaces the earlier one.
            _itemDict[tbl.ID] = tbl;
        }
    }

    /// <summary>
    /// A miss is logged as an error as well as returning null, and id 0 is treated the same as an
    /// unknown id.
    /// </summary>
    public static item_item GetItemConfig(int itemId) {
        if (itemId == 0 || !_itemDict.ContainsKey(itemId)) {
            UnityEngine.Debug.LogError(string.Format("读取物品配置表出错,物品ID为{0}", itemId));
            return null;
        }
        return _itemDict[itemId];
    }

    public static void LoadBattleScenePos() {
        System.Collections.Generic.List<item_battle_scene_pos> _tableList = new System.Collections.Generic.List<item_battle_scene_pos>();
        TableUtil.load(typeof(item_battle_scene_pos), ref _tableList);
        foreach (item_battle_scene_pos tbl in _tableList) {
            // Keyed by the pos column; duplicates keep the last row.
            _battleScenePosDict[tbl.pos] = tbl;
        }
    }

    /// <summary>
    /// Private helper for GetBattleScenePos, equivalent to ContainsKey on the position dictionary.
    /// </summary>
    private static bool IsBattleScenePosExists(int pos) {
        if (_battleScenePosDict.ContainsKey(pos)) {
            return true;
        }
        return false;
    }

    public static item_battle_scene_pos GetBattleScenePos(int pos) {
        if (IsBattleScenePosExists(pos)) {
            return _battleScenePosDict[pos];
        }
        return null;
    }

    /// <summary>
    /// 获取地下城信息
    /// </summary>
    public static void LoadDungeonInfoConfig() {
        System.Collections.Generic.List<item_dungeon> _tableList = new System.Collections.Generic.List<item_dungeon>();
        TableUtil.load(typeof(item_dungeon), ref _tableList);
        foreach (item_dungeon tbl in _tableList) {
            // Keyed by LevelID, and every row is also appended to its city's list by
            // AddLevelToCity. A duplicate LevelID leaves only the later row in this dictionary but
            // both rows in the city list. Rerunning appends every dungeon again.
            _dungeonInfoTableDic[tbl.LevelID] = tbl;
            AddLevelToCity(tbl);
        }
    }

    /// <summary>
    /// 加载级别信息
    /// </summary>
    public static void LoadCityInfoConfig() {
        System.Collections.Generic.List<item_city> _tableList = new System.Collections.Generic.List<item_city>();
        TableUtil.load(typeof(item_city), ref _tableList);
        foreach (item_city tbl in _tableList) {
            // Keyed by CityID and appended to the country's city list by AddCityToCountry, with
            // the same duplicate and rerun behaviour as the dungeon cache.
            _cityInfoTableDic[tbl.CityID] = tbl;
            AddCityToCountry(tbl);
        }
    }

    /// <summary>
    /// 加载关卡结点走向
    /// </summary>
    public static void LoadLevelPosConfig() {
        System.Collections.Generic.List<item_levelpos> _tableList = new System.Collections.Generic.List<item_levelpos>();
        TableUtil.load(typeof(item_levelpos), ref _tableList);
        foreach (item_levelpos tbl in _tableList) {
            // Keyed by the row's id; a later duplicate replaces the earlier one.
            _levelPosConfig[tbl.id] = tbl;
        }
    }

    /// <summary>
    /// 根据CountryID，将城市进行缓存，方便通过CountryID获取一个国家的所有城市
    /// </summary>
    /// <param name="city">city</param>
    private static void AddCityToCountry(item_city city) {
        // Creates the country's list on first use and then appends, so cities stay in table order
        // and are neither sorted nor deduplicated.
        if (_countryCityInfoDict.ContainsKey(city.CountryID)) {
            _countryCityInfoDict[city.CountryID].Add(city);
        }
        else {
            _countryCityInfoDict[city.CountryID] = new List<item_city>();
            _countryCityInfoDict[city.CountryID].Add(city);
        }
    }

    /// <summary>
    /// 根据CityID，将关卡进行缓存，方便通过CityID获取一个城市的所有关卡
    /// </summary>
    /// <param name="dungeon"></param>
    private static void AddLevelToCity(item_dungeon dungeon) {
        //if one city has more than one dungeon,use list
        if (_cityDungeonInfoDict.ContainsKey(dungeon.CityID)) {
            // Dungeons are appended in table order, so GetLevelListByCity returns them as loaded;
            // no sorting happens here.
            _cityDungeonInfoDict[dungeon.CityID].Add(dungeon);
        }
        else {
            _cityDungeonInfoDict[dungeon.CityID] = new List<item_dungeon>();
            _cityDungeonInfoDict[dungeon.CityID].Add(dungeon);
        }
    }

    /// <summary>
    /// 每个城市下的Dungeon列表
    /// </summary>
    /// <param name="cityId">城市ID</param>
    /// <returns>城市下的Dungeon列表</returns>
    public static List<item_dungeon> GetLevelListByCity(int cityId) {
        // Returns the live per-city list, or null when the city has no dungeon rows.
        if (_cityDungeonInfoDict.ContainsKey(cityId)) {
            return _cityDungeonInfoDict[cityId];
        }
        return null;
    }

    /// <summary>
    /// 地下城信息
    /// </summary>
    /// <param name="_id">地下城ID</param>
    /// <returns>地下城配置</returns>
    public static item_dungeon GetDungeonInfoConfig(int _id) {
        item_dungeon _temp = null;
        // Returns the dungeon row for a LevelID, or null; _temp only carries that null.
        if (_dungeonInfoTableDic.ContainsKey(_id)) {
            return _dungeonInfoTableDic[_id];
        }
        return _temp;
    }

    /// <summary>
    /// 获取城市信息表
    /// </summary>
    /// <param name="_id">城市ID</param>
    /// <returns>城市表</returns>
    public static item_city GetCityInfoConfig(int _id) {
        item_city _temp = null;
        // Looked up by CityID; IsDungeonEventOpenMessage uses the result's CityName without a null
        // check.
        if (_cityInfoTableDic.ContainsKey(_id)) {
            return _cityInfoTableDic[_id];
        }
        return _temp;
    }

    /// <summary>
    /// 副本类型判断
    /// </summary>
    /// <param name="_id">副本ID</param>
    /// <returns>副本类型</returns>
    public static DungeonType GetDungeonType(int _id) {
        if (_dungeonInfoTableDic.ContainsKey(_id)) {
            // Parses the row's Type text case-insensitively into DungeonType. An unknown dungeon
            // id gives None, which both unlock checks treat as open, while Type text that is not
            // an enum name makes Enum.Parse throw.
            return (DungeonType)System.Enum.Parse(typeof(DungeonType), _dungeonInfoTableDic[_id].Type, true);
        }
        return DungeonType.None;
    }

    /// <summary>
    /// 加载战局评分掉落数据表
    /// </summary>
    public static void LoadDungeonjudgeaddTable() {
        System.Collections.Generic.List<item_dungeonjudgeadd> _tableList = new System.Collections.Generic.List<item_dungeonjudgeadd>();
        TableUtil.load(typeof(item_dungeonjudgeadd), ref _tableList);
        foreach (item_dungeonjudgeadd tbl in _tableList) {
            // Keyed by Type; GetDungeonjudgeaddItem ignores the key and searches score ranges
            // instead.
            _dungeonjudgeaddDict[tbl.Type] = tbl;
        }
    }

    /// <summary>
    /// 战局评分掉落数据
    /// </summary>
    /// <param name="_score">评分数值</param>
    /// <returns>战局评分掉落数据</returns>
    public static item_dungeonjudgeadd GetDungeonjudgeaddItem(int _score) {
        // Returns the first row whose range from Mark_Begin to Mark_End contains the score, both
        // ends inclusive. With ranges 0–59 and 60–100, a score of 60 picks the second row and 101
        // gives null. Where ranges overlap, the dictionary's enumeration order decides.
        foreach (item_dungeonjudgeadd item in _dungeonjudgeaddDict.Values) {
            if (_score >= item.Mark_Begin && _score <= item.Mark_End) {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// 加载战局评分评价表
    /// </summary>
    public static void LoadDungeonjudgeTextTable() {
        System.Collections.Generic.List<item_dungeonjudgeText> _tableList = new System.Collections.Generic.List<item_dungeonjudgeText>();
        TableUtil.load(typeof(item_dungeonjudgeText), ref _tableList);
        System.Collections.Generic.List<string> _dieList = new System.Collections.Generic.List<string>();
        System.Collections.Generic.List<string> _strengthList = new System.Collections.Generic.List<string>();
        System.Collections.Generic.List<string> _infoList = new System.Collections.Generic.List<string>();
        System.Collections.Generic.List<string> _skillList = new System.Collections.Generic.List<string>();

        foreach (item_dungeonjudgeText tbl in _tableList) {
            // Each column feeds its own list and empty cells are skipped, so the nth text of one
            // category need not come from the same row as the nth text of another.
            if (tbl.dieCount != string.Empty) {
                _dieList.Add(tbl.dieCount);
            }
            if (tbl.soldierCount != string.Empty) {
                _strengthList.Add(tbl.soldierCount);
            }
            if (tbl.heroCount != string.Empty) {
                _infoList.Add(tbl.heroCount);
            }
            if (tbl.skillCount != string.Empty) {
                _skillList.Add(tbl.skillCount);
            }
        }
        // Assigning freshly built lists replaces any earlier ones, so unlike the appending loaders
        // this one can rerun without duplicates.
        _dungeonjudgeTextDict[BallteScoreType.SoldiersDie] = _dieList;
        _dungeonjudgeTextDict[BallteScoreType.SoldiersStrength] = _strengthList;
        _dungeonjudgeTextDict[BallteScoreType.HeroInfo] = _infoList;
        _dungeonjudgeTextDict[BallteScoreType.HeroSkill] = _skillList;
    }

    public static string GetDungeonjudgeTextItem(BallteScoreType _scoreType, int _value) {
        if (!_dungeonjudgeTextDict.ContainsKey(_scoreType)) {
            return null;
        }
        // _value is 1-based: 1 reads index 0, and a value equal to Count reads the last text.
        // Values above Count give null, while 0 or a negative value reaches index -1 or below and
        // throws ArgumentOutOfRangeException.
        if (_value > _dungeonjudgeTextDict[_scoreType].Count) {
            return null;
        }
        return _dungeonjudgeTextDict[_scoreType][_value - 1];
    }

    /// <summary>
    /// 获取奖励配置
    /// </summary>
    public static void LoadRewardTableConfig() {
        System.Collections.Generic.List<item_reward> _tableList = new System.Collections.Generic.List<item_reward>();
        TableUtil.load(typeof(item_reward), ref _tableList);
        foreach (item_reward tbl in _tableList) {
            // Keyed by RewardID; GetRewardTableConfig logs any miss.
            _rewardTableDic[tbl.RewardID] = tbl;
        }
    }

    public static item_reward GetRewardTableConfig(int _id) {
        if (_rewardTableDic.ContainsKey(_id)) {
            return _rewardTableDic[_id];
        }
        UnityEngine.Debug.LogError(string.Format("读取奖励配置表出错,奖励ID为{0}", _id));
        return null;
    }

    public static void LoadMiningTableConfig() {
        System.Collections.Generic.List<item_mining> _tableList = new System.Collections.Generic.List<item_mining>();
        TableUtil.load(typeof(item_mining), ref _tableList);
        foreach (item_mining tbl in _tableList) {
            // Keyed by ID; GetMiningConfig logs a miss, whereas GetMiningIconConfig does not.
            _miningDict[tbl.ID] = tbl;
        }
    }

    public static item_mining GetMiningConfig(int _id) {
        if (_miningDict.ContainsKey(_id)) {
            return _miningDict[_id];
        }
        UnityEngine.Debug.LogError(string.Format("读取挖矿数据失败. ID:{0}", _id));
        return null;
    }

    //**************************item_mining_icon************************************
    public static void LoadMiningIconTableConfig() {
        System.Collections.Generic.List<item_mining_icon> _tableList = new System.Collections.Generic.List<item_mining_icon>();
        TableUtil.load(typeof(item_mining_icon), ref _tableList);
        foreach (item_mining_icon tbl in _tableList) {
            // Keyed by Id; a later duplicate replaces the earlier one.
            _miningIconDict[tbl.Id] = tbl;
        }
    }

    public static item_mining_icon GetMiningIconConfig(int _id) {
        if (_miningIconDict.ContainsKey(_id)) {
            return _miningIconDict[_id];
        }
        return null;
    }

    //**********************************************************************

    //**************item_exchangecost***************************************
    public static void LoadExChangeCostTableConfig() {
        System.Collections.Generic.List<item_exchangecost> _tableList = new System.Collections.Generic.List<item_exchangecost>();
        TableUtil.load(typeof(item_exchangecost), ref _tableList);
        foreach (item_exchangecost tbl in _tableList) {
            // Keyed by PurchaseTimes, so GetExChangeCostConfig's argument is a purchase count, not
            // a row id.
            _exChangeCostDict[tbl.PurchaseTimes] = tbl;
        }
    }

    public static item_exchangecost GetExChangeCostConfig(int _id) {
        if (_exChangeCostDict.ContainsKey(_id)) {
            return _exChangeCostDict[_id];
        }
        return null;
    }

    //****************************************************************************

    //**********************item_exchangeherobonus*****************************************
    public static void LoadExChangeHeroBonusTableConfig() {
        System.Collections.Generic.List<item_exchangeherobonus> _tableList = new System.Collections.Generic.List<item_exchangeherobonus>();
        TableUtil.load(typeof(item_exchangeherobonus), ref _tableList);
        foreach (item_exchangeherobonus tbl in _tableList) {
            // A later row with the same HeroLevel replaces the earlier one.
            _exChangeHeroBonusDict[tbl.HeroLevel] = tbl;
        }
    }

    public static item_exchangeherobonus GetExChangeHeroBonusConfig(int _id) {
        if (_exChangeHeroBonusDict.ContainsKey(_id)) {
            return _exChangeHeroBonusDict[_id];
        }
        return null;
    }

    //*************************************************************************************

    //**************************竞技
    //竞技奖励表
    public static void LoadItem_Arena_IntegralrewardTableConfig() {
        System.Collections.Generic.List<item_arena_integralreward> _tableList = new System.Collections.Generic.List<item_arena_integralreward>();
        TableUtil.load(typeof(item_arena_integralreward), ref _tableList);
        foreach (item_arena_integralreward tbl in _tableList) {
            _item_arena_integralrewardDict[tbl.Rank_Start] = tbl;
        }
        // Rows are keyed by Rank_Start, the lower bound of each range, and the largest key is
        // cached right after loading. TableMaxValue throws on an empty table, which stops LoadAll
        // at this step.
        integralRewardMaxValue = TableMaxValue(_item_arena_integralrewardDict);
    }

    /// <summary>
    /// Passing -1 returns the row with the largest Rank_Start directly. Otherwise the first row
    /// whose Rank_Start to Rank_End range contains the value, both ends inclusive, is returned:
    /// with ranges 1–10 and 11–50, 11 falls in the second. A value in no range is logged and gives
    /// null.
    /// </summary>
    public static item_arena_integralreward GetItem_Arena_IntegralrewardTableConfig(int _integral) {
        if (_integral == -1) {
            _integral = integralRewardMaxValue;
            return _item_arena_integralrewardDict[_integral];
        }
        foreach (item_arena_integralreward temp in _item_arena_integralrewardDict.Values) {
            if (_integral >= temp.Rank_Start && _integral <= temp.Rank_End) {
                return temp;
            }
        }
        UnityEngine.Debug.LogError(string.Format("item_arena_integralreward {0} is null.", _integral));
        return null;
    }

    /// <summary>
    /// Copies the keys, sorts them descending by swapping each element with every larger later one,
    /// and returns the first, which is the largest key. Keys 1, 11 and 51 sort to 51, 11, 1 and
    /// yield 51. An empty dictionary leaves the list empty, and _tempList[0] throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    protected static int TableMaxValue(System.Collections.Generic.Dictionary<int, item_arena_integralreward> _tableDict) {
        int value = 0;
        System.Collections.Generic.List<int> _tempList = new System.Collections.Generic.List<int>();
        foreach (int _key in _tableDict.Keys) {
            _tempList.Add(_key);
        }
        //从大到小排序
        for (int i = 0; i < _tempList.Count; i++) {
            for (int j = i + 1; j < _tempList.Count; j++) {
                if (_tempList[i] < _tempList[j]) {
                    int temp = _tempList[i];
                    _tempList[i] = _tempList[j];
                    _tempList[j] = temp;
                }
            }
        }
        value = _tempList[0];
        return value;
    }

    //军事排名奖励表
    public static void LoadItem_Arena_RankrewardTableConfig() {
        System.Collections.Generic.List<item_arena_rankreward> _tableList = new System.Collections.Generic.List<item_arena_rankreward>();
        TableUtil.load(typeof(item_arena_rankreward), ref _tableList);
        foreach (item_arena_rankreward tbl in _tableList) {
            _item_arena_rankrewardDict[tbl.RankID] = tbl;
            // Overwritten on every row, so this ends as the RankID of the last row in table order.
            maxMilitaryRankID = tbl.RankID;
        }
    }

    //RankID的略微不一样，这里面没有从小到大顺序排序
    public static item_arena_rankreward GetItem_Arena_RankrewardTableConfig_RankID(int _rankID) {
        if (_item_arena_rankrewardDict.ContainsKey(_rankID)) {
            return _item_arena_rankrewardDict[_rankID];
        }
        UnityEngine.Debug.LogError(string.Format("item_arena_rankreward RankID {0} is null.", _rankID));
        return null;
    }

    /// <summary>
    /// Uses the lookup result directly: when no row's IntegralLimited is at or below the value, the
    /// lookup returns null and this throws NullReferenceException.
    /// </summary>
    public static int GetRankID(int _integral) {
        return GetItem_Arena_RankrewardTableConfig_Integral(_integral).RankID;
    }

    /// <summary>
    /// Returns the first row, in the dictionary's enumeration order, whose IntegralLimited is at or
    /// below the value, so the answer depends on row order. With limits 1000, 500 and 0 stored in
    /// that order, 700 returns the 500 row; stored ascending, the 0 row would match every
    /// non-negative value first.
    /// </summary>
    public static item_arena_rankreward GetItem_Arena_RankrewardTableConfig_Integral(int _integral) {
        foreach (item_arena_rankreward temp in _item_arena_rankrewardDict.Values) {
            if (_integral >= temp.IntegralLimited) {
                return temp;
            }
        }
        UnityEngine.Debug.LogError(string.Format("item_arena_rankreward integral {0} is null.", _integral));
        return null;
    }

    /// <summary>
    /// 加载通缉犯表
    /// </summary>
    public static void LoadWantedCrimeTable() {//通缉犯表
        System.Collections.Generic.List<item_wanted_crime> _tableList = new System.Collections.Generic.List<item_wanted_crime>();
        TableUtil.load(typeof(item_wanted_crime), ref _tableList);
        int i = 0;
        foreach (item_wanted_crime tbl in _tableList) {
            // The counter only identifies the first row so its ID becomes min; max is overwritten
            // on every row and ends as the last row's ID.
            if (i == 0) {
                min = tbl.ID;
            }
            wantedCrimeDict[tbl.ID] = tbl;
            max = tbl.ID;
            i++;
        }
    }

    /// <summary>
    /// Draws an ID uniformly from min to max inclusive, because integer Random.Range excludes its
    /// upper bound; IDs 1 to 5 give Range(1, 6). Every ID in that span must have a row, or the
    /// indexer throws KeyNotFoundException; an empty table leaves min and max at 0.
    /// </summary>
    public static string GetWantedCrime() {
        return wantedCrimeDict[UnityEngine.Random.Range(min, max + 1)].Crime;
    }

    /// <summary>
    /// Builds three indexes in one pass: quests by QuestID, predecessor lists keyed by the
    /// NextQuestID they lead to, and quests grouped by LevelID text. A second pass, which needs
    /// every link known, adds a fourth. Example: A with NextQuestID B and B with 0 give
    /// _preTaskDict[B] = [A], and only A goes into _nopreTasks. Neither batch loader calls this,
    /// and rerunning it appends to every list.
    /// </summary>
    public static void LoadTaskTable() {
        System.Collections.Generic.List<item_quest> _tableList = new System.Collections.Generic.List<item_quest>();
        TableUtil.load(typeof(item_quest), ref _tableList);
        foreach (item_quest tbl in _tableList) {
            _taskDict[tbl.QuestID] = tbl;
            // A NextQuestID of 0 records no link.
            if (tbl.NextQuestID != 0) {
                if (!_preTaskDict.ContainsKey(tbl.NextQuestID)) {
                    _preTaskDict[tbl.NextQuestID] = new System.Collections.Generic.List<item_quest>();
                }
                _preTaskDict[tbl.NextQuestID].Add(tbl);
            }
            //通过关卡ID排序
            if (tbl.LevelID != string.Empty) {
                // Grouped by the LevelID string exactly as stored; GetQuestListByDungeon looks it
                // up with int.ToString, so only plain decimal text such as '1001' can be found
                // that way.
                if (!_questDictSortByDungeon.ContainsKey(tbl.LevelID)) {
                    _questDictSortByDungeon[tbl.LevelID] = new System.Collections.Generic.List<item_quest>();
                }
                _questDictSortByDungeon[tbl.LevelID].Add(tbl);
            }
        }
        foreach (item_quest itemQ in _tableList) {
            if (!_preTaskDict.ContainsKey(itemQ.QuestID)) {
                _nopreTasks.Add(itemQ);
            }
        }
    }

    public static item_quest GetTask(int taskId) {
        if (_taskDict.ContainsKey(taskId)) {
            return _taskDict[taskId];
        }
        return null;
    }

    /// <summary>
    /// Returns the live list of quests whose NextQuestID equals taskId, or null when none lead into
    /// it.
    /// </summary>
    public static System.Collections.Generic.List<item_quest> GetPresetTaskList(int taskId) {
        if (!_preTaskDict.ContainsKey(taskId)) {
            return null;
        }
        return _preTaskDict[taskId];
    }

    /// <summary>
    /// Returns the shared list of quests with no predecessor, which is empty until LoadTaskTable
    /// runs.
    /// </summary>
    public static System.Collections.Generic.List<item_quest> GetHasNoPreTaskList() {
        return _nopreTasks;
    }

    /// <summary>
    /// Returns the live quest dictionary rather than a copy.
    /// </summary>
    public static System.Collections.Generic.Dictionary<int, item_quest> GetTaskDict() {
        return _taskDict;
    }

    public static System.Collections.Generic.List<item_quest> GetQuestListByDungeon(int dungeonID) {
        // Converts the id with ToString to match the string keys built from LevelID.
        string dungeonIDStr = dungeonID.ToString();
        if (_questDictSortByDungeon.ContainsKey(dungeonIDStr)) {
            return _questDictSortByDungeon[dungeonIDStr];
        }
        return null;
    }

    /// <summary>
    /// 读取科技配置数据
    /// </summary>
    public static void LoadTrainTable() {
        System.Collections.Generic.List<item_technology> _tableList = new System.Collections.Generic.List<item_technology>();
        TableUtil.load(typeof(item_technology), ref _tableList);
        foreach (item_technology tbl in _tableList) {
            _trainDict[tbl.ID] = tbl;
        }
        //初始化科技
        foreach (item_technology item in _trainDict.Values) {
            // Only rows whose level text is exactly 'Lv.1' seed a Train entry, at lv 0 with no
            // remaining time. TrainingUtility.GetTrainTableData completes the entry, and the
            // result is stored in the shared train data by typeID, so two such rows with the same
            // TypeID leave the later one.
            if (item.level == "Lv.1") {
                Train train = new Train();
                train.tableID = item.ID;
                train.typeID = item.TypeID;
                train.lv = 0;
                train.surplusTime = 0;
                train = TrainingUtility.GetTrainTableData(train);
                GameData.globalData.windowData.trainData.trainDict[train.typeID] = train;
            }
        }
    }

    /// <summary>
    /// Returns the technology row by ID, or null without logging.
    /// </summary>
    public static item_technology GetTrainConfig(int id) {
        if (!_trainDict.ContainsKey(id)) {
            return null;
        }
        return _trainDict[id];
    }

    public static void LoadShopIconsTable() {
        System.Collections.Generic.List<item_shop_icons> _tableList = new System.Collections.Generic.List<item_shop_icons>();
        TableUtil.load(typeof(item_shop_icons), ref _tableList);
        foreach (item_shop_icons tbl in _tableList) {
            _dictShopIcons[tbl.ID] = tbl;
        }
    }

    /// <summary>
    /// Returns the shop icon row by ID, or null without logging.
    /// </summary>
    public static item_shop_icons GetShopIcon(int id) {
        if (_dictShopIcons.ContainsKey(id)) {
            return _dictShopIcons[id];
        } else {
            return null;
        }
    }

    public static void LoadShopItemTable() {
        System.Collections.Generic.List<item_shopitem> _tableList = new System.Collections.Generic.List<item_shopitem>();
        TableUtil.load(typeof(item_shopitem), ref _tableList);
        foreach (item_shopitem tbl in _tableList) {
            _dictShopItems[tbl.ID] = tbl;
        }
    }

    /// <summary>
    /// Returns the shop item row by ID, or null without logging.
    /// </summary>
    public static item_shopitem GetShopItemConfig(int id) {
        if (_dictShopItems.ContainsKey(id)) {
            return _dictShopItems[id];
        }
        return null;
    }

    public static void LoadFoodBuyTable() {
        System.Collections.Generic.List<item_foodbuy> _tableList = new System.Collections.Generic.List<item_foodbuy>();
        TableUtil.load(typeof(item_foodbuy), ref _tableList);
        foreach (item_foodbuy tbl in _tableList) {
            foodBuyDict[tbl.Times] = tbl;
            // Overwritten on every row, so GetMaxFoodBuyConfig reports the last row's Times, which
            // is the maximum only when rows are listed ascending.
            maxFoodBuyTimes = tbl.Times;
        }
    }

    public static int GetMaxFoodBuyConfig() {
        return maxFoodBuyTimes;
    }

    /// <summary>
    /// Keyed by purchase count (Times); returns null for any count without a row.
    /// </summary>
    public static item_foodbuy GetFoodBuyConfig(int id) {
        if (!foodBuyDict.ContainsKey(id)) {
            return null;
        }
        return foodBuyDict[id];
    }

    /// <summary>
    /// 加载登录奖励表
    /// </summary>
    public static void LoadLoginrewardTable() {
        System.Collections.Generic.List<item_loginreward> _tableList = new System.Collections.Generic.List<item_loginreward>();
        TableUtil.load(typeof(item_loginreward), ref _tableList);
        foreach (item_loginreward tbl in _tableList) {
            // Keyed by Level; GetLoginrewardConfig logs any miss.
            loginrewardDict[tbl.Level] = tbl;
        }
    }

    public static item_loginreward GetLoginrewardConfig(int level) {
        if (loginrewardDict.ContainsKey(level)) {
            return loginrewardDict[level];
        } else {
            UnityEngine.Debug.LogError(string.Format("读取登录奖励配置失败 ID:{0}", level));
            return null;
        }
    }

    /// <summary>
    /// 加载服务器版本信息表
    /// </summary>
    public static void LoadVersionInfo() {
        System.Collections.Generic.List<item_version> _tableList = new System.Collections.Generic.List<item_version>();
        TableUtil.load(typeof(item_version), ref _tableList);
        // Only the first row is used. An empty table leaves _versionConfig unchanged, null on a
        // first load, and the settings below are then skipped.
        if (_tableList.Count > 0) {
            _versionConfig = _tableList[0];
        }

        if (null == _versionConfig) {
            return;
        }

        // A column value of 1 turns the flag on, and any other value turns it off.
        bool debugMode = (1 == _versionConfig.DebugMode);
        DebugMonitor.SetDebugMode(debugMode);

        bool screenLog = (1 == _versionConfig.ScreenLog);
        ScreenLog.SetEnabled(screenLog);

        // Camera.main and its LogObject are both optional; the version reaches the log object only
        // when both exist.
        UnityEngine.Camera camera = UnityEngine.Camera.main;
        if (null != camera) {
            LogObject lo = camera.GetComponent<LogObject>();
            if (null != lo) {
                lo.version = _versionConfig.Version;
            }
        }

        // Overwrites LoginDef's center server IP and port with this row's values.
        LoginDef.CenterServerIP = _versionConfig.CenterServerIP;
        LoginDef.CenterServerPort = _versionConfig.CenterServerPort;
    }

    /// <summary>
    /// Null until LoadVersionInfo finds at least one row.
    /// </summary>
    public static item_version GetVersionInfo() {
        return _versionConfig;
    }

    public static void LoadUnlockMoviePlay() {
        System.Collections.Generic.List<item_unlockmovieplay> _tableList = new System.Collections.Generic.List<item_unlockmovieplay>();
        TableUtil.load(typeof(item_unlockmovieplay), ref _tableList);
        foreach (item_unlockmovieplay tbl in _tableList) {
            unlockmovieplayDict[tbl.ID] = tbl;
        }
    }

    /// <summary>
    /// A miss is logged and returns null.
    /// </summary>
    public static item_unlockmovieplay GetUnlockMoviePlay(int id) {
        if (unlockmovieplayDict.ContainsKey(id)) {
            return unlockmovieplayDict[id];
        } else {
            UnityEngine.Debug.LogError(string.Format("读取播放解锁失败 ID:{0}", id));
            return null;
        }
    }

    public static void LoadColorTable() {
        System.Collections.Generic.List<item_color> _tableList = new System.Collections.Generic.List<item_color>();
        TableUtil.load(typeof(item_color), ref _tableList);
        foreach (item_color tbl in _tableList) {
            colorDict[tbl.ID] = tbl;
        }
    }

    /// <summary>
    /// Returns the color row by ID, or null without logging.
    /// </summary>
    public static item_color GetColorConfig(int id) {
        if (colorDict.ContainsKey(id)) {
            return colorDict[id];
        } else {
            return null;
        }
    }
}
