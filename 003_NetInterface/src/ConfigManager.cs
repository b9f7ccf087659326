/*
 * Loads the game's configuration tables through TemplateTableManager.Instance.LoadAsset and caches
 * their rows in dictionaries, each keyed by one column of its table. Each Load method fills its
 * cache, and the matching Get, Is…Exists or list method reads it, so a lookup returns null, an
 * empty result or false until its loader has run. Several loaders also build derived indexes:
 * countries to cities, cities to dungeons, quests to their predecessors, a combined keyword regex,
 * and the highest or last key of a table. A few methods reach into shared game state. The
 * dungeon-event checks read the player's progress from GameData. The technology loader seeds
 * GameData's training dictionary. The version loader switches logging and sets LoginDef's center
 * server address and port.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;



/// <summary>
/// 配置管理器
/// 
/// 从文件资源管理器上搬下来
/// 各种配置数据走这边载入
/// </summary>
public class ConfigManager : Singleton<ConfigManager>
{


    // 关卡事件表
    protected Dictionary<FuncCondition_Dungeon, item_dungeonevent> _dungeonEventDict = new Dictionary<FuncCondition_Dungeon, item_dungeonevent>();

    #region DailyQuestRefresh表
    /// <summary>
    /// Keyed by each row's Time column rather than an ID, so GetDailyQuestRefresh expects a Time
    /// value and the count is the number of distinct Time values.
    /// </summary>
    private Dictionary<int, item_dailyquestrefresh> _dictDailyQuestRefresh =
        new Dictionary<int, item_dailyquestrefresh>();
    #endregion
    #region 消息数据
    /// <summary>
    /// Country message rows keyed by ID; a later row with the same ID replaces an earlier one.
    /// </summary>
    private Dictionary<int, item_countrymsg> _countryMessageDict = new Dictionary<int, item_countrymsg>();
    #endregion
    #region 国家地图数据
    // country_id, road_id
    private Dictionary<int, Dictionary<int, item_map>> _countryRoadDict =
        new Dictionary<int, Dictionary<int, item_map>>();
    // country_id, road_id, waypoint list
    private Dictionary<int, Dictionary<int, List<item_map_waypoint>>> _countryWaypointDict =
        new Dictionary<int, Dictionary<int, List<item_map_waypoint>>>();

    /// <summary>
    /// Per country, city points are held in a SortedDictionary keyed by Seq, so enumerating a
    /// country's points yields them in ascending Seq order whatever the table order.
    /// </summary>
    SortedDictionary<int, SortedDictionary<int, item_map_citypoint>> _dicMapCityPoints = new SortedDictionary<int,SortedDictionary<int,item_map_citypoint>>();
    /// <summary>
    /// Reverse index from CityID to its map point, filled alongside the Seq map; if two rows share
    /// a CityID, the later row wins.
    /// </summary>
    Dictionary<int, item_map_citypoint> _dicCityID2MapCityPoint = new Dictionary<int, item_map_citypoint>();
    #endregion
    #region 技能系统
    private Dictionary<int, item_effect_model> _effectModelDict = new Dictionary<int, item_effect_model>();
    private Dictionary<int, item_skill_model> _skillModelDict = new Dictionary<int, item_skill_model>();
    private Dictionary<int, item_skill> _skillDict = new Dictionary<int, item_skill>();
    private Dictionary<int, item_skill_tree> _skillTreeDict = new Dictionary<int, item_skill_tree>();
    /// <summary>
    /// Skill position rows keyed by their Pos column, not by an ID.
    /// </summary>
    private Dictionary<int, item_skillpos> _skillPosDict = new Dictionary<int, item_skillpos>();
    #endregion
    #region 英雄和部队ScemaMovieClip数据
    private Dictionary<int, item_hero_model> _heroModelDict = new Dictionary<int, item_hero_model>();
    private Dictionary<int, item_soldier_model> _soldierModelDict = new Dictionary<int, item_soldier_model>();
    #endregion
    #region 物品数据
    private Dictionary<int, item_item> _itemDict = new Dictionary<int, item_item>();
    #endregion
	#region battlescene中战场位置数据
	private Dictionary<int, item_battle_scene_pos> _battleScenePosDict = new Dictionary<int, item_battle_scene_pos>();
	#endregion
    #region 手动编辑的场景配置数据表
    private Dictionary<int, item_levelpos> _levelPosConfig = new Dictionary<int, item_levelpos>();
    #endregion
    #region 国家信息表
    private Dictionary<int, item_country> _countryDict = new Dictionary<int, item_country>();
    #endregion
    #region 城镇信息表
    /// <summary>
    /// Public and keyed by CityID; LoadCityInfoConfig fills it and also appends each city to the
    /// per-country lists.
    /// </summary>
    public Dictionary<int, item_city> _cityInfoTableDic = new Dictionary<int, item_city>();
    #endregion

    #region 关卡信息表 levelinfo
    /// <summary>
    /// Public and keyed by LevelID; GetDungeonType reads it, so the dungeon-event checks depend on
    /// it being loaded.
    /// </summary>
    public Dictionary<int, item_dungeon> _dungeonInfoTableDic = new Dictionary<int, item_dungeon>();
    #endregion

    #region 关卡城市对应表
    /// <summary>
    /// Derived index from CityID to the dungeons of that city, in table row order; it is only
    /// filled by LoadDungeonInfoConfig.
    /// </summary>
    Dictionary<int, List<item_dungeon>> _cityDungeonInfoDict = new Dictionary<int, List<item_dungeon>>();
    #endregion

    #region 城镇国家对应表
    /// <summary>
    /// Derived index from CountryID to its cities, in table row order; it is only filled by
    /// LoadCityInfoConfig.
    /// </summary>
    Dictionary<int, List<item_city>> _countryCityInfoDict = new Dictionary<int, List<item_city>>();
    #endregion

    #region 检验评分总表
    /// <summary>
    /// Keyed by the Type column, but GetDungeonjudgeaddItem ignores the key and scans the values
    /// for the score band that contains a score.
    /// </summary>
    public Dictionary<int, item_dungeonjudgeadd> _dungeonjudgeaddDict = new Dictionary<int, item_dungeonjudgeadd>();
    #endregion

    #region 检验评分文案
    /// <summary>
    /// One list of text per score type; index i of every list comes from row i of the text table,
    /// so a grade value picks the same row across all four types.
    /// </summary>
    public Dictionary<BallteScoreType, List<string>> _dungeonjudgeTextDict = new Dictionary<BallteScoreType, List<string>>();
    #endregion

    #region 奖励领取表
    public Dictionary<int, item_reward> _rewardTableDic = new Dictionary<int, item_reward>();
    #endregion
    #region 挖矿表
    protected Dictionary<int, item_mining> _miningDict = new Dictionary<int, item_mining>();
    private Dictionary<int, item_mining_icon> _miningIconDict = new Dictionary<int, item_mining_icon>();
    #endregion
    #region 元宝兑换消费表

    private Dictionary<int, item_exchangecost> _exChangeCostDict = new Dictionary<int, item_exchangecost>();

    #endregion

    #region 元宝兑换加成表
    private Dictionary<int, item_exchangeherobonus> _exChangeHeroBonusDict = new Dictionary<int, item_exchangeherobonus>();
    #endregion

    #region 竞技场排名奖励表
    /// <summary>
    /// Largest Rank_Start key of the integral reward table, computed by TableMaxValue after
    /// loading; a lookup with -1 uses it.
    /// </summary>
    public int integralRewardMaxValue;
    /// <summary>
    /// Keyed by Rank_Start; each row covers the inclusive band Rank_Start..Rank_End.
    /// </summary>
    public Dictionary<int, item_arena_integralreward> _item_arena_integralrewardDict = new Dictionary<int, item_arena_integralreward>();
    public Dictionary<int, item_arena_rankreward> _item_arena_rankrewardDict = new Dictionary<int, item_arena_rankreward>();
    public Dictionary<int, item_wanted_crime> wantedCrimeDict = new Dictionary<int, item_wanted_crime>();
      /// <summary>
      /// First and last wanted-crime IDs in table row order; GetWantedCrime draws a random ID
      /// between them inclusive.
      /// </summary>
      int min;
      int max;
    #endregion

    #region 任务表
    /// <summary>
    /// Maps a quest ID to the quests whose NextQuestID points at it, that is, its predecessors.
    /// </summary>
    private Dictionary<int, List<item_quest>> _preTaskDict = new Dictionary<int, List<item_quest>>();
    private Dictionary<int, item_quest> _taskDict = new Dictionary<int, item_quest>();
    /// <summary>
    /// Quests that no other quest names as its NextQuestID.
    /// </summary>
    private List<item_quest> _nopreTasks = new List<item_quest>();
    #endregion

    #region 科技表
    protected Dictionary<int, item_technology> _trainDict = new Dictionary<int, item_technology>();
    #endregion

    #region 商店Icon表
    private Dictionary<int, item_shop_icons> _dictShopIcons = new Dictionary<int, item_shop_icons>();
    #endregion

    #region 食物购买配置表
    protected int maxFoodBuyTimes;
    protected Dictionary<int, item_foodbuy> foodBuyDict = new Dictionary<int, item_foodbuy>();
    #endregion

    #region 登录奖励配置表
    private Dictionary<int, item_loginreward> loginrewardDict = new Dictionary<int, item_loginreward>();
    #endregion

    #region Npc表
    private Dictionary<int, item_npchero> _npcHeroDict = new Dictionary<int, item_npchero>();
    private Dictionary<int, item_npc> _npcDict = new Dictionary<int, item_npc>();
    #endregion

    #region 英雄等级升级表
    /// <summary>
    /// Static, and set while loading the arena rank reward table to the RankID of its last row in
    /// table order.
    /// </summary>
    public static int maxMilitaryRankID = 0;
    private Dictionary<int, item_hero> _heroDict = new Dictionary<int, item_hero>();
    #endregion

    #region 部队表
    private Dictionary<int, item_soldier> _soldierDict = new Dictionary<int, item_soldier>();
    #endregion

    #region 场景表
    private Dictionary<int, item_scene> _sceneDict = new Dictionary<int, item_scene>();
    #endregion

    #region randomName表
    /// <summary>
    /// Random-name configs keyed by their nameType string.
    /// </summary>
    private Dictionary<string, RandomNameConfig> _randomNameDic = new Dictionary<string, RandomNameConfig>();
    #endregion

    #region chooseavatar表
    private Dictionary<int, item_chooseavatar> _chooseAvatarTableDic = new Dictionary<int, item_chooseavatar>();
    #endregion

    #region 地牢表
    private Dictionary<int, item_battle_scene> _dictBattleScenes = new Dictionary<int, item_battle_scene>();
    #endregion
    #region 保密字表
    /// <summary>
    /// Alternation pattern built by LoadKeywordTable; it starts as an opening parenthesis and is
    /// closed only after every keyword has been appended, so it is a complete pattern only after
    /// that loader runs.
    /// </summary>
    protected string keyWord = "(";
    /// <summary>
    /// Keyword rows keyed by Name; ReplaceKeywordEx and IsContainKeyWord match on each row's Value.
    /// </summary>
    protected Dictionary<string, item_keyword> _keyWordDict = new Dictionary<string, item_keyword>();
    #endregion

    #region 系统信息表
    protected Dictionary<int, item_systemmsg> _systemMsgDict = new Dictionary<int, item_systemmsg>();
    #endregion

    #region moviesound表
    private Dictionary<int, item_moviesound> dictMovieSounds = new Dictionary<int, item_moviesound>();
    #endregion





    // ---------------------------------------------------

    #region 关卡事件表

    /// <summary>
    /// 加载关卡事件表表格数据
    /// </summary>
    public void LoadDungeonEventTable()
    {
        table_dungeonevent table = TemplateTableManager.Instance.LoadAsset<table_dungeonevent>("table_dungeonevent");

        // Each event row can list several condition names separated by ';'; every name becomes a
        // key pointing at that row.
        for (int i = 0; i < table.items.Count; i++)
        {
            // Rows with an empty condition list are skipped and so never gate any feature.
            if (table.items[i].FuncConds != string.Empty)
            {
                string[] strArr = table.items[i].FuncConds.Split(';');
                FuncCondition_Dungeon Func_dungeon = FuncCondition_Dungeon.Arena;

                for (int j = 0; j < strArr.Length; j++)
                {
                    // Names are parsed ignoring case, so "arena" and "Arena" give the same enum; a
                    // later row naming the same condition replaces the earlier mapping.
                    Func_dungeon = (FuncCondition_Dungeon)System.Enum.Parse(typeof(FuncCondition_Dungeon), strArr[j], true);
                    _dungeonEventDict[Func_dungeon] = table.items[i];
                }
            }
        }
    }/// <summary>
    /// 关卡是否是类型开放状态
    /// </summary>
    public bool IsDungeonEventOpenMessage(FuncCondition_Dungeon type)
    {
        string str = string.Empty;
        if (_dungeonEventDict.ContainsKey(type))
        {
            MainGameData mainData = GameData.globalData.windowData.mainGameData;
            int id = _dungeonEventDict[type].ID;
            // The event row's ID is looked up as a dungeon LevelID; an ID missing from the dungeon
            // table gives DungeonType.None and counts as open.
            switch (GetDungeonType(id))
            {
                case DungeonType.None:
                    return true;
                case DungeonType.Main:
                    {
                        // Opens once the player's main-line progress has reached the event's
                        // dungeon: with ID 1005 and curMainID 1004 it shows message 450 and falls
                        // through to false, and with curMainID 1005 it returns true.
                        if (mainData.curMainID >= id)
                        {
                            return true;
                        }

                        MessageUtility.ModifyMessage(450, id, (TipBoxManager.OnTipBoxEvent)null);
                    }
                    break;
                case DungeonType.Hard:
                    {
                        // Hard dungeons compare against curParagonID instead of curMainID; on
                        // failure message 451 is shown with the dungeon ID.
                        if (mainData.curParagonID >= _dungeonEventDict[type].ID)
                        {
                            return true;
                        }

                        MessageUtility.ModifyMessage(451, id, (TipBoxManager.OnTipBoxEvent)null);
                    }
                    break;
                // CastleAttack and Treasure dungeons break out of the switch, so an event tied to
                // them always reports closed.
                case DungeonType.CastleAttack:
                    break;
                case DungeonType.Treasure:
                    break;
            }
        }
        else
        {
            // A condition with no row in the event table is not gated and is always open.
            return true;
        }
        return false;
    }

    /// <summary>
    /// 关卡是否是类型开放状态
    /// </summary>
    public bool IsDungeonEventOpen(FuncCondition_Dungeon type)
    {
        string str = string.Empty;
        // Same decision as IsDungeonEventOpenMessage, but no tip message is shown on a closed
        // result, so it suits silent checks such as refreshing buttons.
        if (_dungeonEventDict.ContainsKey(type))
        {
            MainGameData mainData = GameData.globalData.windowData.mainGameData;
            int id = _dungeonEventDict[type].ID;
            switch (GetDungeonType(id))
            {
                case DungeonType.None:
                    return true;
                case DungeonType.Main:
                    {
                        if (mainData.curMainID >= id)
                        {
                            return true;
                        }
                    }
                    break;
                case DungeonType.Hard:
                    {
                        if (mainData.curParagonID >= _dungeonEventDict[type].ID)
                        {
                            return true;
                        }
                    }
                    break;
                case DungeonType.CastleAttack:
                    break;
                case DungeonType.Treasure:
                    break;
            }
        }
        else
        {
            return true;
        }
        return false;
    }

    #endregion

    #region 每日任务刷新表
    /// <summary>
    /// 得到每日任务配置表的最大数量
    /// </summary>
    /// <returns></returns>
    public int GetDailyQuestRefreshMaxCount()
    {
        return _dictDailyQuestRefresh.Count;
    }

    /// <summary>
    /// 加载DailyQuestRefresh表配置
    /// </summary>
    public void LoadDailyQuestRefresh()
    {
        table_dailyquestrefresh table = TemplateTableManager.Instance.LoadAsset<table_dailyquestrefresh>("table_dailyquestrefresh");
        foreach (item_dailyquestrefresh item in table.items)
        {
            // Keyed by Time, so two rows with the same Time keep only the later one.
            _dictDailyQuestRefresh[item.Time] = item;
        }
    }

    /// <summary>
    /// 根据ID得到配置
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public item_dailyquestrefresh GetDailyQuestRefresh(int id)
    {
        if (_dictDailyQuestRefresh.ContainsKey(id))
        {
            return _dictDailyQuestRefresh[id];
        }

        return null;
    }
    #endregion

    #region 消息表数据
    public void LoadCountryMessage()
    {
        table_countrymsg table =
            TemplateTableManager.Instance.LoadAsset<table_countrymsg>("table_countrymsg");
        foreach (item_countrymsg item in table.items)
        {
            _countryMessageDict[item.ID] = item;
        }
    }

    public item_countrymsg GetCountryMessage(int id)
    {
        if (_countryMessageDict.ContainsKey(id))
        {
            return _countryMessageDict[id];
        }

        return null;
    }
    #endregion

    #region 国家地图数据
    public bool IsMapRoadExists(int countryId, int roadId)
    {
        // An ID of 0 is treated as "no country" or "no road" and short-circuits to false before
        // any lookup.
        if (countryId == 0)
        {
            return false;
        }

        if (roadId == 0)
        {
            return false;
        }

        if (!_countryRoadDict.ContainsKey(countryId))
        {
            return false;
        }

        Dictionary<int, item_map> dict = _countryRoadDict[countryId];
        return dict.ContainsKey(roadId);
    }

    public void LoadMapRoads()
    {
        table_map table = TemplateTableManager.Instance.LoadAsset<table_map>("table_map");
        if (table != null)
        {
            // Lookup-or-create of the per-country road map, reused across rows so roads of one
            // country share one inner dictionary.
            Dictionary<int, item_map> countryRoadDict = null;

            foreach (item_map item in table.items)
            {
                if (_countryRoadDict.ContainsKey(item.CountryID))
                {
                    countryRoadDict = _countryRoadDict[item.CountryID];
                }
                else
                {
                    countryRoadDict = new Dictionary<int, item_map>();
                    _countryRoadDict[item.CountryID] = countryRoadDict;
                }

                // A repeated CountryID and RoadID pair replaces the earlier road row.
                countryRoadDict[item.RoadID] = item;
            }
        }
    
        // Waypoints come from a separate table; each country and road pair keeps its points in
        // table row order, so the row order of that table defines the path order.
        table_map_waypoint table2 = TemplateTableManager.Instance.LoadAsset<table_map_waypoint>("table_map_waypoint");
        if (table2 != null)
        {
            Dictionary<int, List<item_map_waypoint>> countryWaypointDict = null;
            List<item_map_waypoint> waypointList = null;

            foreach (item_map_waypoint item in table2.items)
            {
                if (_countryWaypointDict.ContainsKey(item.CountryID))
                {
                    countryWaypointDict = _countryWaypointDict[item.CountryID];
                }
                else
                {
                    countryWaypointDict = new Dictionary<int, List<item_map_waypoint>>();
                    _countryWaypointDict[item.CountryID] = countryWaypointDict;
                }

                if (countryWaypointDict.ContainsKey(item.RoadID))
                {
                    waypointList = countryWaypointDict[item.RoadID];
                }
                else
                {
                    waypointList = new List<item_map_waypoint>();
                    countryWaypointDict[item.RoadID] = waypointList;
                }

                // Appended, never replaced, so every waypoint row is kept, duplicates included.
                waypointList.Add(item);
            }
        }
    }

    public item_map GetMapRoad(int countryId, int roadId)
    {
        if (countryId == 0)
        {
            return null;
        }

        if (roadId == 0)
        {
            return null;
        }

        if (!_countryRoadDict.ContainsKey(countryId))
        {
            return null;
        }

        Dictionary<int, item_map> dict = _countryRoadDict[countryId];
        if (!dict.ContainsKey(roadId))
        {
            return null;
        }

        return dict[roadId];
    }

    public int GetCountryRoadCount(int countryId)
    {
        if (countryId == 0)
        {
            return 0;
        }

        if (!_countryRoadDict.ContainsKey(countryId))
        {
            return 0;
        }

        return _countryRoadDict[countryId].Count;
    }

    /// <summary>
    /// Returns the cached inner dictionary itself, so any change a caller makes to it alters what
    /// later lookups see.
    /// </summary>
    public Dictionary<int, item_map> GetCountryRoadList(int countryId)
    {
        if (countryId == 0)
        {
            return null;
        }

        if (!_countryRoadDict.ContainsKey(countryId))
        {
            return null;
        }

        return _countryRoadDict[countryId];
    }

    /// <summary>
    /// Both IDs must be non-zero, and the country and then the road must have waypoints; otherwise
    /// the result is null rather than an empty list.
    /// </summary>
    public List<item_map_waypoint> GetMapWaypointList(int countryId, int roadId)
    {
        if (countryId == 0)
        {
            return null;
        }

        if (roadId == 0)
        {
            return null;
        }

        if (!_countryWaypointDict.ContainsKey(countryId))
        {
            return null;
        }

        Dictionary<int, List<item_map_waypoint>> dict = _countryWaypointDict[countryId];
        if (!dict.ContainsKey(roadId))
        {
            return null;
        }

        return dict[roadId];
    }

    public void LoadMapCityPoints()
    {
        table_map_citypoint table = TemplateTableManager.Instance.LoadAsset<table_map_citypoint>("table_map_citypoint");
        foreach (item_map_citypoint item in table.items)
        {
            // Creates the sorted per-country container the first time a country appears.
            if (!_dicMapCityPoints.ContainsKey(item.CountryID))
            {
                _dicMapCityPoints[item.CountryID] = new SortedDictionary<int, item_map_citypoint>();
            }

            // A later row with the same CountryID and Seq replaces the earlier one in the Seq map,
            // while the CityID index below still keeps each row's own CityID.
            _dicMapCityPoints[item.CountryID][item.Seq] = item;
            _dicCityID2MapCityPoint[item.CityID] = item;
        }
    }

    /// <summary>
    /// Returns the cached sorted map itself; callers enumerate it in ascending Seq order.
    /// </summary>
    public SortedDictionary<int, item_map_citypoint> GetMapCityPointsDic(int countryId)
    {
        if (!_dicMapCityPoints.ContainsKey(countryId))
        {
            return null;
        }

        return _dicMapCityPoints[countryId];
    }

    public item_map_citypoint GetMapCityPoint(int countryId, int seq)
    {
        if (!_dicMapCityPoints.ContainsKey(countryId))
        {
            return null;
        }

        SortedDictionary<int, item_map_citypoint> dic = _dicMapCityPoints[countryId];
        if (!dic.ContainsKey(seq))
        {
            return null;
        }

        return dic[seq];
    }

    public item_map_citypoint GetMapCityPointByCityID(int cityID)
    {
        if (!_dicCityID2MapCityPoint.ContainsKey(cityID))
        {
            return null;
        }

        return _dicCityID2MapCityPoint[cityID];
    }
    #endregion

    #region 国家信息表
    public bool IsCountryExists(int countryId)
    {
        return _countryDict.ContainsKey(countryId);
    }

    public void LoadCountries()
    {
        table_country table = TemplateTableManager.Instance.LoadAsset<table_country>("table_country");
        foreach (item_country item in table.items)
        {
            _countryDict[item.CountryID] = item;
        }
    }

    public item_country GetCountry(int countryId)
    {
        // A country ID of 0 is rejected before the lookup, as in the other country and road
        // getters.
        if (countryId == 0)
        {
            return null;
        }

        if (!_countryDict.ContainsKey(countryId))
        {
            return null;
        }
        return _countryDict[countryId];
    }

    public int GetCountryCount()
    {
        return _countryDict.Count;
    }
    #endregion

    #region 技能系统
    public bool IsEffectModelExists(int effectId)
    {
        // Effect, skill and model getters in this section all treat ID 0 as absent and return
        // false or null for it.
        if (effectId == 0)
        {
            return false;
        }

        return _effectModelDict.ContainsKey(effectId);
    }

    public void LoadEffectModels()
    {
        table_effect_model table = TemplateTableManager.Instance.LoadAsset<table_effect_model>("table_effect_model");
        foreach (item_effect_model item in table.items)
        {
            _effectModelDict[item.id] = item;
        }
    }

    public item_effect_model GetEffectModel(int effectId)
    {
        if (effectId == 0)
        {
            return null;
        }

        if (!_effectModelDict.ContainsKey(effectId))
        {
            return null;
        }

        return _effectModelDict[effectId];
    }

    public bool IsSkillModelExists(int skillId)
    {
        if (skillId == 0)
        {
            return false;
        }

        return _skillModelDict.ContainsKey(skillId);
    }

    public void LoadSkillModels()
    {
          table_skill_model table = TemplateTableManager.Instance.LoadAsset<table_skill_model>("table_skill_model");
        foreach (item_skill_model item in table.items)
        {
            _skillModelDict[item.id] = item;
        }
    }

    public item_skill_model GetSkillModel(int skillId)
    {
        if (skillId == 0)
        {
            return null;
        }

        if (!_skillModelDict.ContainsKey(skillId))
        {
            return null;
        }

        return _skillModelDict[skillId];
    }

    public bool IsSkillExists(int skillId)
    {
        if (skillId == 0)
        {
            return false;
        }

        return _skillDict.ContainsKey(skillId);
    }

    public void LoadSkills()
    {
        table_skill table = TemplateTableManager.Instance.LoadAsset<table_skill>("table_skill");
        foreach (item_skill item in table.items)
        {
            _skillDict[item.Id] = item;
        }
    }

    public item_skill GetSkill(int _skillTypeID)
    {
        if (_skillTypeID == 0)
        {
            return null;
        }

        if (!_skillDict.ContainsKey(_skillTypeID))
        {
            return null;
        }

        return _skillDict[_skillTypeID];
    }

    /// <summary>
    /// 加载 技能树表
    /// </summary>
    public void LoadSkillTreeDictConfigs()
    {
        table_skill_tree table = TemplateTableManager.Instance.LoadAsset<table_skill_tree>("table_skill_tree");
        foreach (item_skill_tree item in table.items)
        {
            _skillTreeDict[item.Id] = item;
        }
    }

    /// <summary>
    /// 返回 技能树表字典
    /// </summary>
    /// <returns></returns>
    public Dictionary<int, item_skill_tree> GetSkillTreeDict()
    {
        // Hands out the live cached dictionary rather than a copy.
        return _skillTreeDict;
    }

    /// <summary>
    /// 加载技能位置表配置
    /// </summary>
    public void LoadSkillPosConfigs()
    {
          table_skillpos table = TemplateTableManager.Instance.LoadAsset<table_skillpos>("table_skillpos");

        foreach (item_skillpos item in table.items)
        {
            _skillPosDict[item.Pos] = item;
        }
    }

    public item_skillpos GetSkillPosConfigs(int Pos)
    {
        if (Pos == 0)
        {
            return null;
        }

        if (!_skillPosDict.ContainsKey(Pos))
        {
            return null;
        }

        return _skillPosDict[Pos];
    }

    #endregion

    #region 英雄部队全身动画模型数据

    public bool IsHeroModelConfigExists(int heroId)
    {
        if (heroId == 0)
        {
            return false;
        }

        return _heroModelDict.ContainsKey(heroId);
    }

    public void LoadHeroModelConfigs()
    {
        table_hero_model table = TemplateTableManager.Instance.LoadAsset<table_hero_model>("table_hero_model");
        foreach (item_hero_model item in table.items)
        {
            _heroModelDict[item.hero_id] = item;
        }
    }

    public item_hero_model GetHeroModelConfig(int heroId)
    {
        if (heroId == 0)
        {
            return null;
        }

        if (!_heroModelDict.ContainsKey(heroId))
        {
            return null;
        }

        return _heroModelDict[heroId];
    }

    public bool IsSoldierModelConfigExists(int soldierModelId)
    {
        if (soldierModelId == 0)
        {
            return false;
        }

        return _soldierModelDict.ContainsKey(soldierModelId);
    }

    public void LoadSoldierModelConfigs()
    {
        table_soldier_model table = TemplateTableManager.Instance.LoadAsset<table_soldier_model>("table_soldier_model");
        foreach (item_soldier_model item in table.items)
        {
            _soldierModelDict[item.id] = item;
        }
    }

    public item_soldier_model GetSoldierModelConfig(int soldierModelId)
    {
        if (soldierModelId == 0)
        {
            return null;
        }

        if (!_soldierModelDict.ContainsKey(soldierModelId))
        {
            return null;
        }

        return _soldierModelDict[soldierModelId];
    }
    #endregion

    #region 物品数据

    public bool IsItemConfigExists(int itemId)
    {
        if (itemId == 0)
        {
            return false;
        }

        return _itemDict.ContainsKey(itemId);
    }

    public void LoadItemConfigs()
    {
        table_item table = TemplateTableManager.Instance.LoadAsset<table_item>("table_item");
        foreach (item_item item in table.items)
        {
            _itemDict[item.ID] = item;
        }
    }

    public item_item GetItemConfig(int itemId)
    {
        // ID 0 and unknown IDs are both logged as errors before returning null, unlike most
        // getters here, which return null silently.
        if (itemId == 0 || !_itemDict.ContainsKey(itemId))
        {
            
            Debug.LogError(string.Format("读取物品配置表出错,物品ID为{0}", itemId));
            return null;
        }

        return _itemDict[itemId];
    }
    #endregion

    #region BattleScenePos表
    /// <summary>
    /// 战场位置配置是否存在
    /// </summary>
    /// <param name="pos"></param>
    /// <returns></returns>
    public bool IsBattleScenePosExists(int pos)
    {
        // No zero guard here, so position 0 is a valid key if the table has it.
        if (_battleScenePosDict.ContainsKey(pos)) return true;
        return false;
    }

    /// <summary>
    /// 获得战场位置配置
    /// </summary>
    /// <param name="pos"></param>
    /// <returns></returns>
    public item_battle_scene_pos GetBattleScenePos(int pos)
    {
        if (IsBattleScenePosExists(pos))
        {
            return _battleScenePosDict[pos];
        }
        return null;
    }

    /// <summary>
    /// 加载场景中战场位置数据
    /// </summary>
    public void LoadBattleScenePos()
    {
        table_battle_scene_pos table = TemplateTableManager.Instance.LoadAsset<table_battle_scene_pos>("table_battle_scene_pos");
        foreach (item_battle_scene_pos item in table.items)
        {
            _battleScenePosDict[item.pos] = item;
        }
    }
    #endregion

    #region LevelPos表
    public bool IsLevelPosConfigExists(int configType)
    {
        // This table uses -1, not 0, as its "no config" value, so type 0 is looked up normally.
        if (configType == -1)
        {
            return false;
        }

        return _levelPosConfig.ContainsKey(configType);
    }

    public void LoadLevelPosConfig()
    {
        table_levelpos table = TemplateTableManager.Instance.LoadAsset<table_levelpos>("table_levelpos");
        foreach (item_levelpos item in table.items)
        {
            _levelPosConfig[item.id] = item;
        }
    }

    public item_levelpos GetLevelPosConfig(int configType)
    {
        if (configType == -1)
        {
            return null;
        }

        if (!_levelPosConfig.ContainsKey(configType))
        {
            return null;
        }

        return _levelPosConfig[configType];
    }
    #endregion

    #region dungeoninfo表


    /// <summary>
    /// Appends the city to its country's list, creating the list on the first city of that country;
    /// duplicates are appended again.
    /// </summary>
    void AddCityToCountry(item_city city)
    {
        if (_countryCityInfoDict.ContainsKey(city.CountryID))
        {
            _countryCityInfoDict[city.CountryID].Add(city);
        }
        else
        {
            _countryCityInfoDict[city.CountryID] = new List<item_city>();
            _countryCityInfoDict[city.CountryID].Add(city);
        }
    }

    public List<item_city> GetCityListByCountry(int countryId)
    {
        if (_countryCityInfoDict.ContainsKey(countryId))
        {
            return _countryCityInfoDict[countryId];
        }
        return null;
    }

    /// <summary>
    /// Same pattern as AddCityToCountry, grouping dungeons by CityID in table row order.
    /// </summary>
    void AddLevelToCity(item_dungeon dungeon) //城镇对应关卡表
    {
        if (_cityDungeonInfoDict.ContainsKey(dungeon.CityID))
        {
            _cityDungeonInfoDict[dungeon.CityID].Add(dungeon);
        }
        else
        {
            _cityDungeonInfoDict[dungeon.CityID] = new List<item_dungeon>();
            _cityDungeonInfoDict[dungeon.CityID].Add(dungeon);
        }
    }

    public List<item_dungeon> GetLevelListByCity(int cityId)
    {
        if (_cityDungeonInfoDict.ContainsKey(cityId))
        {
            return _cityDungeonInfoDict[cityId];
        }
        return null;
    }

    /// <summary>
    /// 加载关卡信息表配置
    /// </summary>
    public void LoadDungeonInfoConfig()
    {
        table_dungeon table = TemplateTableManager.Instance.LoadAsset<table_dungeon>("table_dungeon");


        foreach (item_dungeon item in table.items)
        {
            _dungeonInfoTableDic[item.LevelID] = item;
            // Fills the by-ID table and the per-city lists in one pass, so both reflect the same
            // rows.
            this.AddLevelToCity(item);
        }
    }

    /// <summary>
    /// 根据ID查找一个关卡
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public item_dungeon GetDungeonInfoConfig(int _id)
    {
        item_dungeon info = null;
        if (_dungeonInfoTableDic.ContainsKey(_id))
            return _dungeonInfoTableDic[_id];
        return info;
    }

    #endregion
    #region cityinfo表
    /// <summary>
    /// 加载城镇信息配置
    /// </summary>
    public void LoadCityInfoConfig()
    {
        table_city table = TemplateTableManager.Instance.LoadAsset<table_city>("table_city");
        foreach (item_city item in table.items)
        {
            _cityInfoTableDic[item.CityID] = item;
            // The city lists returned by GetCityListByCountry are built here, so that method
            // returns null until this loader runs.
            AddCityToCountry(item);
        }
    }

    /// <summary>
    /// 获得city的信息表
    /// </summary>
    /// <param name="_id">city id</param>
    /// <returns></returns>
    public item_city GetCityInfoConfig(int _id)
    {
        item_city info = null;
        if (_cityInfoTableDic.ContainsKey(_id))
            return _cityInfoTableDic[_id];
        return info;
    }
    #endregion
    /// <summary>
    /// 通过关卡ID获得关卡类型
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public DungeonType GetDungeonType(int _id)
    {
        // The dungeon's Type text is parsed ignoring case into DungeonType; a LevelID absent from
        // the table gives None.
        if (_dungeonInfoTableDic.ContainsKey(_id))
            return (DungeonType)System.Enum.Parse(typeof(DungeonType), _dungeonInfoTableDic[_id].Type, true);
        return DungeonType.None;
    }


    #region dungeonjudgeadd表
    /// <summary>
    /// 加载关卡检验加成表表configs
    /// </summary>
    public void LoadDungeonjudgeaddTable()
    {
        table_dungeonjudgeadd table = TemplateTableManager.Instance.LoadAsset<table_dungeonjudgeadd>("table_dungeonjudgeadd");

        for (int i = 0; i < table.items.Count; i++)
        {
            // A later row with the same Type replaces the earlier one, so only one score band per
            // Type survives.
            _dungeonjudgeaddDict[table.items[i].Type] = table.items[i];
        }
    }

    /// <summary>
    /// 根据分数，来获得此分数段的一条配置信息
    /// </summary>
    /// <param name="_score"></param>
    /// <returns></returns>
    public item_dungeonjudgeadd GetDungeonjudgeaddItem(int _score)
    {
        foreach (item_dungeonjudgeadd item in _dungeonjudgeaddDict.Values)
        {
            // Bands are inclusive at both ends: with Mark_Begin 60 and Mark_End 79, scores 60, 70
            // and 79 match and 80 does not. The first matching band in dictionary order wins if
            // bands overlap.
            if (_score >= item.Mark_Begin && _score <= item.Mark_End)
            {
                return item;
            }
        }

        return null;
    }
    #endregion

    #region dungeonjudgeText表
    /// <summary>
    /// 加载关卡检验加成文本表configs
    /// </summary>
    public void LoadDungeonjudgeTextTable()
    {
        table_dungeonjudgeText table = TemplateTableManager.Instance.LoadAsset<table_dungeonjudgeText>("table_dungeonjudgeText");

        List<string> list1 = new List<string>();
        List<string> list2 = new List<string>();
        List<string> list3 = new List<string>();
        List<string> list4 = new List<string>();
        // Each row adds one text to each of the four lists, so all lists have the same length as
        // the table.
        for (int i = 0; i < table.items.Count; i++)
        {
            list1.Add(table.items[i].dieCount);
            list2.Add(table.items[i].soldierCount);
            list3.Add(table.items[i].heroCount);
            list4.Add(table.items[i].skillCount);
        }
        _dungeonjudgeTextDict[BallteScoreType.SoldiersDie] = list1;
        _dungeonjudgeTextDict[BallteScoreType.SoldiersStrength] = list2;
        _dungeonjudgeTextDict[BallteScoreType.HeroInfo] = list3;
        _dungeonjudgeTextDict[BallteScoreType.HeroSkill] = list4;
    }

    /// <summary>
    /// 根据评分类型和档位，来获得一条评分文案
    /// </summary>
    /// <param name="_scoreType"></param>
    /// <param name="_value"></param>
    /// <returns></returns>
    public string GetDungeonjudgeTextItem(BallteScoreType _scoreType, int _value)
    {
        if (!_dungeonjudgeTextDict.ContainsKey(_scoreType))
        {
            return null;
        }

        // Grades are 1-based: a value of 3 reads index 2, and a value above the list length
        // returns null.
        if (_value > _dungeonjudgeTextDict[_scoreType].Count)
        {
            return null;
        }

        return _dungeonjudgeTextDict[_scoreType][_value - 1];


    }
    #endregion

    #region 奖励领取表

    /// <summary>
    /// 奖励领取表
    /// </summary>
    public void LoadRewardTableConfig() //奖励表的加载函数
    {
        table_reward table = TemplateTableManager.Instance.LoadAsset<table_reward>("table_reward");

        for (int i = 0; i < table.items.Count; i++)
        {
            _rewardTableDic[table.items[i].RewardID] = table.items[i];
        }
    }

    /// <summary>
    /// ID,通过ID获得一个奖励信息
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public item_reward GetRewardTableConfig(int _id)
    {
        if (_rewardTableDic.ContainsKey(_id))
        {
            return _rewardTableDic[_id];
        }
        else
        {
            // A missing reward ID is logged as an error, then null is returned.
            Debug.LogError(string.Format("读取奖励配置表出错,奖励ID为{0}", _id));
        }

        return null;
    }
    #endregion

    #region 挖矿表

    /// <summary>
    /// 挖矿表
    /// </summary>
    public void LoadMiningTableConfig()
    {
        table_mining table = TemplateTableManager.Instance.LoadAsset<table_mining>("table_mining");

        for (int i = 0; i < table.items.Count; i++)
        {
            _miningDict[table.items[i].ID] = table.items[i];
        }
    }

    /// <summary>
    /// 返回挖矿信息
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public item_mining GetMiningConfig(int _id)
    {
        if (_miningDict.ContainsKey(_id))
        {
            return _miningDict[_id];
        }

        // A missing mining ID is logged as an error before returning null.
        Debug.LogError(string.Format("读取挖矿数据失败. ID:{0}", _id));
        return null;
    }

    /// <summary>
    /// 挖矿的图标表
    /// </summary>
    public void LoadMiningIconTableConfig()
    {
        table_mining_icon table = TemplateTableManager.Instance.LoadAsset<table_mining_icon>("table_mining_icon");

        for (int i = 0; i < table.items.Count; i++)
        {
            _miningIconDict[table.items[i].Id] = table.items[i];
        }
    }

    /// <summary>
    /// 挖矿的图标表
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public item_mining_icon GetMiningIconConfig(int _id)
    {
        if (_miningIconDict.ContainsKey(_id))
        {
            return _miningIconDict[_id];
        }

        return null;
    }
    #endregion

    #region 元宝兑换消费表
    public void LoadExChangeCostTableConfig()
    {
        table_exchangecost table = TemplateTableManager.Instance.LoadAsset<table_exchangecost>("table_exchangecost");

        for (int i = 0; i < table.items.Count; i++)
        {
            // Rows are keyed by PurchaseTimes, so the getter expects a purchase count, not a row
            // ID.
            _exChangeCostDict[table.items[i].PurchaseTimes] = table.items[i];
        }
    }

    /// <summary>
    /// 返回兑换消费信息
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public item_exchangecost GetExChangeCostConfig(int _id)
    {
        if (_exChangeCostDict.ContainsKey(_id))
        {
            return _exChangeCostDict[_id];
        }

        return null;
    }
    #endregion

    #region 元宝兑换英雄等级加成表
    public void LoadExChangeHeroBonusTableConfig()
    {
        table_exchangeherobonus table = TemplateTableManager.Instance.LoadAsset<table_exchangeherobonus>("table_exchangeherobonus");

        for (int i = 0; i < table.items.Count; i++)
        {
            // Rows are keyed by HeroLevel, so the getter's argument is a hero level.
            _exChangeHeroBonusDict[table.items[i].HeroLevel] = table.items[i];
        }
    }

    /// <summary>
    /// 返回兑换英雄等级加成信息
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public item_exchangeherobonus GetExChangeHeroBonusConfig(int _id)
    {
        if (_exChangeHeroBonusDict.ContainsKey(_id))
        {
            return _exChangeHeroBonusDict[_id];
        }

        return null;
    }
    #endregion

    #region 竞技场排名奖励表

    public void LoadItem_Arena_IntegralrewardTableConfig()
    {
        table_arena_integralreward table = TemplateTableManager.Instance.LoadAsset<table_arena_integralreward>("table_arena_integralreward");

        for (int i = 0; i < table.items.Count; i++)
        {
            // Keyed by the lower bound of each band; a later row with the same Rank_Start replaces
            // the earlier one.
            _item_arena_integralrewardDict[table.items[i].Rank_Start] = table.items[i];
        }

        // Computed after all rows are stored, so the maximum covers the whole table.
        integralRewardMaxValue = TableMaxValue(_item_arena_integralrewardDict);
    }

    public item_arena_integralreward GetItem_Arena_IntegralrewardTableConfig(int _integral)
    {
        // -1 means "top band": it is replaced by the largest Rank_Start key and that row is
        // returned directly, without a range check.
        if (_integral == -1)
        {
            _integral = integralRewardMaxValue;
            return _item_arena_integralrewardDict[_integral];
        }
        foreach (item_arena_integralreward details in _item_arena_integralrewardDict.Values)
        {
            // Inclusive band test, first match in dictionary order: with bands 1..50 and 51..100,
            // an integral of 51 returns the second row.
            if (_integral >= details.Rank_Start && _integral <= details.Rank_End)
            {
                return details;
            }
        }
        Debug.LogError(string.Format("item_arena_integralreward {0} is null.", _integral));
        return null;
    }

    /// <summary>
    /// Copies the keys, orders them descending with pairwise swaps, and returns the first. For keys
    /// 1, 51 and 101 it returns 101.
    /// </summary>
    public int TableMaxValue(Dictionary<int, item_arena_integralreward> _tableDict)
    {
        int max = 0;
        List<int> integralListInt = new List<int>();
        foreach (int integral in _tableDict.Keys)
        {
            integralListInt.Add(integral);
        }
        for (int i = 0; i < integralListInt.Count; i++)
        {
            for (int j = i + 1; j < integralListInt.Count; j++)
            {
                if (integralListInt[i] < integralListInt[j])
                {
                    int temp = integralListInt[i];
                    integralListInt[i] = integralListInt[j];
                    integralListInt[j] = temp;
                }
            }
        }
        max = integralListInt[0];
        return max;
    }

    // item_arena_rankreward
    public void LoadItem_Arena_RankrewardTableConfig()
    {
        table_arena_rankreward table = TemplateTableManager.Instance.LoadAsset<table_arena_rankreward>("table_arena_rankreward");

        for (int i = 0; i < table.items.Count; i++)
        {
            _item_arena_rankrewardDict[table.items[i].RankID] = table.items[i];
            // Overwritten on every row, so it ends as the RankID of the table's last row, not
            // necessarily the largest RankID.
            maxMilitaryRankID = table.items[i].RankID;
        }
    }

    public item_arena_rankreward GetItem_Arena_RankrewardTableConfig_RankID(int _rankID)
    {
        if (_item_arena_rankrewardDict.ContainsKey(_rankID))
        {
            return _item_arena_rankrewardDict[_rankID];
        }
        Debug.LogError(string.Format("item_arena_rankreward RankID {0} is null.", _rankID));
        return null;
    }

    public int GetRankID(int _integral)
    {
        // Returns the RankID of the row chosen by the integral lookup below.
        return GetItem_Arena_RankrewardTableConfig_Integral(_integral).RankID;
    }
    /// <summary>
    /// _RankIntegral
    /// </summary>
    /// <param name="_integral">大于等于 _integral</param>
    /// <returns></returns>
    public item_arena_rankreward GetItem_Arena_RankrewardTableConfig_Integral(int _integral)
    {
        // Returns the first row, in dictionary order (table order on a fresh load), whose
        // IntegralLimited is at or below the integral. Rows listed from highest threshold to
        // lowest therefore give the best reachable rank. For example, with thresholds 3000, 2000
        // and 1000, an integral of 2500 matches the 2000 row.
        foreach (item_arena_rankreward details in _item_arena_rankrewardDict.Values)
        {
            if (_integral >= details.IntegralLimited)
            {
                return details;
            }
        }
        Debug.LogError(string.Format("item_arena_rankreward integral {0} is null.", _integral));
        return null;
    }
    #endregion
    
    #region wanted表
    public void LoadWantedCrimeTable()
    {

        table_wanted_crime table = TemplateTableManager.Instance.LoadAsset<table_wanted_crime>("table_wanted_crime");

        for (int i = 0; i < table.items.Count; i++)
        {
            // min comes from the first row and max from the last row, in table order.
            if (i == 0)
            {
                min = table.items[i].ID;
            }
            wantedCrimeDict[table.items[i].ID] = table.items[i];
            max = table.items[i].ID;
        }
    }
    public string GetWantedCrime()
    {
        
        // Random.Range with int arguments excludes its upper bound, hence max + 1: with IDs 1 to 5
        // it draws one of 1, 2, 3, 4 or 5 and returns that row's Crime text.
        return wantedCrimeDict[Random.Range(min, max + 1)].Crime;
    }
    #endregion
    #region 任务表
    /// <summary>
    /// Task表
    /// </summary>
    public void LoadTaskTable()
    {
        table_quest table = TemplateTableManager.Instance.LoadAsset<table_quest>("table_quest");

        // The first pass fills the by-ID map.
        foreach (item_quest item in table.items)
        {
            _taskDict[item.QuestID] = item;
        }


        // The second pass inverts each NextQuestID link: if quest 10 leads to 11, quest 10 is
        // appended to 11's predecessor list. A NextQuestID of 0 means no successor and adds
        // nothing.
        foreach (item_quest item in table.items)
        {

            if (item.NextQuestID == 0)
            {
                continue;
            }

            if (!_preTaskDict.ContainsKey(item.NextQuestID))
            {
                _preTaskDict[item.NextQuestID] = new List<item_quest>();
            }

            _preTaskDict[item.NextQuestID].Add(item);
        }


        // The third pass runs after the predecessor map is complete. A quest is a starting quest
        // if nothing leads to it: with 10→11 and 11→0, only quest 10 is collected.
        foreach (item_quest item in table.items)
        {
            if (!_preTaskDict.ContainsKey(item.QuestID))
            {
                _nopreTasks.Add(item);
            }
        }
    }
    public item_quest GetTask(int taskId)
    {
        if (_taskDict.ContainsKey(taskId))
        {
            return _taskDict[taskId];
        }

        return null;
    }

    /// <summary>
    /// Returns the quests that lead into taskId, or null when none do.
    /// </summary>
    public List<item_quest> GetPresetTaskList(int taskId)
    {
        if (!_preTaskDict.ContainsKey(taskId))
        {
            return null;
        }
        return _preTaskDict[taskId];
    }

    public List<item_quest> GetHasNoPreTaskList()
    {
        return _nopreTasks;
    }

    public Dictionary<int, item_quest> GetTaskDict()
    {
        return _taskDict;
    }
    #endregion

    #region train表
    public void LoadTrainTable()
    {
        table_technology table = TemplateTableManager.Instance.LoadAsset<table_technology>("table_technology");

        for (int i = 0; i < table.items.Count; i++)
        {
            _trainDict[table.items[i].ID] = table.items[i];
        }


        // Only rows whose level text is exactly "Lv.1" seed an entry; the comparison is an exact
        // string match.
        foreach (item_technology item in _trainDict.Values)
        {
            if (item.level != "Lv.1")
            {
                continue;
            }
            Train trainBaseData = new Train();
            trainBaseData.tableID = item.ID;
            trainBaseData.typeID = item.TypeID;
            trainBaseData.lv = 0;
            trainBaseData.surplusTime = 0;
            // TrainingUtility.GetTrainTableData fills the rest of the entry from tableID, typeID
            // and level 0. The result is stored by typeID, so each technology type starts with one
            // level-0 entry, the last "Lv.1" row of that type winning.
            trainBaseData = TrainingUtility.GetTrainTableData(trainBaseData);
            GameData.globalData.windowData.trainData.trainDict[trainBaseData.typeID] = trainBaseData; //填充zero数据，解决表中没有1级时出错问题
        }
    }

    public item_technology GetTrainConfig(int id)
    {
        if (!_trainDict.ContainsKey(id))
        {
            return null;
        }

        return _trainDict[id];
    }
    #endregion

    #region 商店Icon 表
    public void LoadShopIconsTable()
    {
        table_shop_icons table = TemplateTableManager.Instance.LoadAsset<table_shop_icons>("table_shop_icons");

        foreach (item_shop_icons item in table.items)
        {
            _dictShopIcons[item.ID] = item;
        }
    }

    /// <summary>
    /// 返回ShopIcon
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public item_shop_icons GetShopIcon(int id)
    {
        if (_dictShopIcons.ContainsKey(id))
        {
            return _dictShopIcons[id];
        }

        return null;
    } 
    #endregion

    #region 食物购买配置表
    public void LoadFoodBuyTable()
    {
        table_foodbuy table = TemplateTableManager.Instance.LoadAsset<table_foodbuy>("table_foodbuy");

        for (int i = 0; i < table.items.Count; i++)
        {
            // Keyed by purchase count, and the maximum is taken as the last row's Times, so the
            // table is expected to list counts in ascending order.
            foodBuyDict[table.items[i].Times] = table.items[i];
            maxFoodBuyTimes = table.items[i].Times;
        }
    }

    public int GetMaxFoodBuyConfig()
    {
        return maxFoodBuyTimes;
    }


    public item_foodbuy GetFoodBuyConfig(int id)
    {
        if (!foodBuyDict.ContainsKey(id))
        {
            return null;
        }
        return foodBuyDict[id];
    }

    #endregion

    #region 登录奖励表
    public void LoadLoginrewardTable()
    {
        table_loginreward table = TemplateTableManager.Instance.LoadAsset<table_loginreward>("table_loginreward");

        foreach (item_loginreward item in table.items)
        {
            // Login rewards are keyed by Level, and a missing level is logged when read.
            loginrewardDict[item.Level] = item; 
        }
    }
    public item_loginreward GetLoginrewardConfig(int level)
    {
        if (loginrewardDict.ContainsKey(level))
        {
            return loginrewardDict[level];
        }
        Debug.LogError(string.Format("读取登录奖励配置失败 ID:{0}", level));
        return null;
    }
    #endregion

    #region NpcHero表

    public void LoadNpcHeros()
    {
        table_npchero table = TemplateTableManager.Instance.LoadAsset<table_npchero>("table_npchero");

        // A missing NPC hero table leaves the cache empty instead of failing; LoadNpcs does the
        // same.
        if (table == null)
        {
            return;
        }

        foreach (item_npchero item in table.items)
        {
            _npcHeroDict[item.ID] = item;
        }
    }

    public item_npchero GetNpcHero(int npcHeroId)
    {
        if (_npcHeroDict.ContainsKey(npcHeroId))
        {
            return _npcHeroDict[npcHeroId];
        }

        return null;
    }
    #endregion

    #region Npc表

    public void LoadNpcs()
    {
        table_npc table = TemplateTableManager.Instance.LoadAsset<table_npc>("table_npc");

        if (table == null)
        {
            return;
        }

        foreach (item_npc item in table.items)
        {
            _npcDict[item.ID] = item;
        }
    }

    public item_npc GetNpc(int npcId)
    {
        if (_npcDict.ContainsKey(npcId))
        {
            return _npcDict[npcId];
        }

        return null;
    }

    #endregion

    #region hero表

    /// <summary>
    /// 预先读取hero 表
    /// </summary>
    public void LoadHeroTableConfig()
    {
        table_hero table = TemplateTableManager.Instance.LoadAsset<table_hero>("table_hero");

        for (int i = 0; i < table.items.Count; i++)
        {
            // Hero rows are keyed by Level, so every getter in this section takes a level.
            _heroDict[table.items[i].Level] = table.items[i];
        }
    }

    /// <summary>
    /// 返回 hero表的一条记录
    /// </summary>
    /// <param name="_Lv"></param>
    /// <returns></returns>
    public item_hero GetHeroDicConfig(int _Lv)
    {
        if (_heroDict.ContainsKey(_Lv))
        {
            return _heroDict[_Lv];
        }

        Debug.LogError(string.Format("没有 这个{0}等级的英雄表数据...", _Lv));
        return null;
    }

    /// <summary>
    /// 获得此等级士兵的最大经验
    /// </summary>
    /// <returns>0,则获得失败</returns>
    public float GetSoldierMaxExpConfig(int _id)
    {
        // Reads the soldier experience cap from the hero level row; 0 signals an unknown level.
        if (_heroDict.ContainsKey(_id))
        {
            return _heroDict[_id].SoldierExp;
        }

        return 0;
    }

    /// <summary>
    /// 判断某一item的SkillTypeID下一个等级解锁的等级
    /// </summary>
    /// <param name="skillTypeID"></param>
    /// <returns>解锁等级，若无，则返回-1</returns>
    public int GetSkillUnLock(int skillTypeID)
    {
        // Returns the level of the first row in dictionary order whose SkillID matches, which is
        // the lowest such level when levels were loaded in ascending order.
        foreach (item_hero item in _heroDict.Values)
        {
            if (item.SkillID == skillTypeID)
            {
                return item.Level;
            }
        }

        return -1;
    }

    /// <summary>
    /// 获得部队数量变化的英雄等级信息
    /// </summary>
    /// <param name="curLv"></param>
    /// <returns></returns>
    public item_hero GetNextHeroInfoConfig(int curLv)
    {
        // curLv must exist in the table. Example: if levels 5 to 7 have SoldierNumber 3 and level
        // 8 has 4, the walk from 5 returns the level-8 row.
        int curMaxToken = _heroDict[curLv].SoldierNumber;  // 部队数量
        int tmpMaxToken = -1;

        for (int i = curLv; _heroDict.ContainsKey(i); i++)
        {
            tmpMaxToken = _heroDict[i].SoldierNumber;
            if (curMaxToken != tmpMaxToken)
            {
                return _heroDict[i];
            }

        }
        // If no later consecutive level changes the soldier count before the levels run out, the
        // current level's row is returned.
        return _heroDict[curLv];
    }

    #endregion

    #region soldier表

    public bool IsSoldierConfigExists(int soliderId)
    {
        if (soliderId == 0)
        {
            return false;
        }

        return _soldierDict.ContainsKey(soliderId);
    }

    public void LoadSoldierConfigs()
    {
        table_soldier table = TemplateTableManager.Instance.LoadAsset<table_soldier>("table_soldier");

        foreach (item_soldier item in table.items)
        {
            _soldierDict[item.Id] = item;
        }
    }

    /// <summary>
    /// 根据部队ID，获得一条 item_soldier
    /// </summary>
    /// <param name="soldierId"></param>
    /// <returns></returns>
    public item_soldier GetSoldierConfig(int soldierId)
    {
        // A soldier ID of 0 and an unknown ID both log an error and return null, through different
        // loggers.
        if (soldierId == 0)
        {
            Debug.LogError(string.Format("获取士兵配置失败! SoldierID为0"));
            return null;
        }

        if (!_soldierDict.ContainsKey(soldierId))
        {
            DebugEx.LogError_ReadSoldierTable(soldierId);
            return null;
        }

        return _soldierDict[soldierId];
    }

    /// <summary>
    /// 获得此兵种可转职业的 DDZID 列表
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    public List<int> GetSoldierChangeCareerIdList(SoldierInfo info)
    {
        // Scans every soldier row, so the result order follows dictionary order, and an empty list
        // means no candidate.
        List<int> tmpDDZIDList = new List<int>();
        foreach (item_soldier tmp in _soldierDict.Values)
        {
            // 1，当前职业等级，里面的职业等级字段要和 士兵的职业等级相同
            // 2, 兵种相同
            // 3, 转职后不是本身ID
            // 4，是可转职的兵种
            if (info.curClassID == tmp.Soldier_Level
                && info.baseType == tmp.Type
                && info.curID != tmp.Id
                && tmp.Id >= SoliderGameData.Min_ChangeID
                && tmp.Id <= SoliderGameData.Max_ChangeID)
            {
                tmpDDZIDList.Add(tmp.Id);
            }
        }

        return tmpDDZIDList;
    }

    #endregion

    #region scene 表

    public bool IsSceneConfigExists(int type)
    {
        if (type == 0)
        {
            return false;
        }

        return _sceneDict.ContainsKey(type);
    }

    public void LoadSceneConfigs()
    {
        table_scene table = TemplateTableManager.Instance.LoadAsset<table_scene>("table_scene");

        foreach (item_scene item in table.items)
        {
            _sceneDict[item.type] = item;
        }
    }

    public item_scene GetSceneConfig(int type)
    {
        if (type == 0)
        {
            return null;
        }

        if (!_sceneDict.ContainsKey(type))
        {
            return null;
        }

        return _sceneDict[type];
    }
    #endregion

    #region RandomName表

    public void LoadRandomNameConfig()
    {
        RandomNameTable table = TemplateTableManager.Instance.LoadAsset<RandomNameTable>("RandomName");

        foreach (RandomNameConfig item in table.configList)
        {
            _randomNameDic[item.nameType] = item;
        }
    }

    public RandomNameConfig GetRandomNameConfig(string configType)
    {
        // An empty name type returns null before the lookup.
        if (configType == string.Empty)
        {
            return null;
        }

        if (!_randomNameDic.ContainsKey(configType))
        {
            return null;
        }

        return _randomNameDic[configType];
    }

    #endregion

    #region ChooseAvatar表

    public Dictionary<int, item_chooseavatar> GetChooseAvatarTableDic()
    {
        return _chooseAvatarTableDic;
    }

    /// <summary>
    /// 加载选择头像配置
    /// </summary>
    public void LoadChooseAvatarConfig()
    {
        table_chooseavatar table = TemplateTableManager.Instance.LoadAsset<table_chooseavatar>("table_chooseavatar");

        foreach (item_chooseavatar item in table.items)
        {
            _chooseAvatarTableDic[item.ID] = item;
        }
    }

    /// <summary>
    /// 获得选择头像信息
    /// </summary>
    /// <param name="_id">头像 id</param>
    /// <returns></returns>
    public item_chooseavatar GetChooseAvatarConfig(int _id)
    {
        item_chooseavatar info = null;
        if (_chooseAvatarTableDic.ContainsKey(_id))
            return _chooseAvatarTableDic[_id];
        return info;
    }
    #endregion

    #region 地牢表


    public void LoadBattleSceneTable()
    {
        table_battle_scene table = TemplateTableManager.Instance.LoadAsset<table_battle_scene>("table_battle_scene");

        foreach (item_battle_scene item in table.items)
        {
            _dictBattleScenes[item.id] = item;
        }
    }

    public item_battle_scene GetBattleSceneConfig(int id)
    {
        if (_dictBattleScenes.ContainsKey(id))
        {
            return _dictBattleScenes[id];
        }

        return null;
    }
    #endregion
    #region 保密字表

    /// <summary>
    /// 加载关键字表
    /// </summary>
    public void LoadKeywordTable()
    {
        table_keyword table = TemplateTableManager.Instance.LoadAsset<table_keyword>("table_keyword");
        foreach (item_keyword item in table.items)
        {
            // Rows are keyed by Name, but the pattern and the Ex methods use Value.
            _keyWordDict[item.Name] = item;
            // Each Value is regex-escaped and wrapped as its own group followed by '|'. Keywords
            // "ab" and "cd" build "((ab)|(cd)|", and the closing parenthesis below completes
            // "((ab)|(cd)|)".
            keyWord = keyWord + "(" + Regex.Escape(item.Value) + ")|";
        }
        keyWord = keyWord + ")";
    }

    public string ReplaceKeyword(string text)
    {
        // 此方案之后存储 符合规范的字符串
        char[] savedChars = text.ToCharArray();

        // The trailing empty alternative also gives zero-length matches; their capture length is
        // 0, so they star nothing.
        string reStr = keyWord;
        bool matchTag = Regex.IsMatch(text, reStr);
        MatchCollection mc = Regex.Matches(text, reStr);
        for (int i = 0; i < mc.Count; i++)
        {
            Match m = mc[i];
            if (m.Success)
            {
                // Every character covered by a match is replaced by '*', keeping the text's
                // length: with keyword "ab", "xaby" becomes "x**y".
                for (int j = 0; j < m.Captures[0].Length; j++)
                {
                    savedChars[m.Captures[0].Index + j] = '*';
                }
            }
        }
        string renameStr = string.Empty;
        for (int i = 0; i < savedChars.Length; i++)
        {
            renameStr = renameStr + savedChars[i];
        }
        return renameStr;
    }
    /// <summary>
    /// Builds a string of '*' with the same length as the input, so the masked text keeps its
    /// length.
    /// </summary>
    private string getDefalutText(string srcText)
    {
        string replaceStr = string.Empty;
        for (int i = 0; i < srcText.Length; i++)
        {
            replaceStr = replaceStr + "*";
        }
        return replaceStr;
    }
    public string ReplaceKeywordEx(string text)
    {
        // 扩展对被过滤的关键字索引
        foreach (item_keyword item in _keyWordDict.Values)
        {
            // Works on plain substrings, without regex, in dictionary order. Once an earlier
            // keyword is starred, a later keyword that overlapped it may no longer be found.
            if (text.Contains(item.Value))
            {
                string replaceText = getDefalutText(item.Value);
                text = text.Replace(item.Value, replaceText);
            }
        }
        return text;
    }
    public bool IsContainKeyWord(string text)
    {
        bool result = false;
        // Returns true on the first keyword Value found as a plain substring, and false if none
        // is.
        foreach (item_keyword item in _keyWordDict.Values)
        {
            if (text.Contains(item.Value))
            {
                result = true;
                return result;
            }
        }
        return result;
    }
    #endregion

    #region 系统信息表

    /// <summary>
    /// 读取系统消息表
    /// </summary>
    public void LoadSystemMsgTable()
    {
        table_systemmsg table = TemplateTableManager.Instance.LoadAsset<table_systemmsg>("table_systemmsg");

        foreach (item_systemmsg item in table.items)
        {
            _systemMsgDict[item.ID] = item;
        }
    }

    public item_systemmsg GetSystemMsg(int msgID)
    {
        if (_systemMsgDict.ContainsKey(msgID))
        {
            return _systemMsgDict[msgID];
        }

        // An unknown message ID is reported through DebugEx, then null is returned; the content
        // overloads return an empty string instead.
        DebugEx.LoadError_SystemMsg(msgID);

        return null;
    }

    public string GetSystemMsgContent(int msgID)
    {
        if (_systemMsgDict.ContainsKey(msgID))
        {
            return _systemMsgDict[msgID].Sysmsg;
        }

        DebugEx.LoadError_SystemMsg(msgID);

        return string.Empty;
    }

    public string GetSystemMsgContent(int msgID, int value1, int value2)
    {
        if (_systemMsgDict.ContainsKey(msgID))
        {
            // Only the literal tokens "{0}" and "{1}" are replaced, without string.Format, so
            // other braces in the text stay as they are. For example, "Gain {0} of {1}" with 5 and
            // 10 gives "Gain 5 of 10".
            string systemStr = "{0}";
            string tempContentStr = _systemMsgDict[msgID].Sysmsg;
            if (tempContentStr.Contains(systemStr))
            {
                tempContentStr = tempContentStr.Replace(systemStr, value1.ToString());
            }
            systemStr = "{1}";
            if (tempContentStr.Contains(systemStr))
            {
                tempContentStr = tempContentStr.Replace(systemStr, value2.ToString());
            }
            return tempContentStr;
        }

        DebugEx.LoadError_SystemMsg(msgID);

        return string.Empty;
    }
    #endregion

    #region moviesound表
    public void LoadMovieSoundConfigs()
    {
        table_moviesound table = TemplateTableManager.Instance.LoadAsset<table_moviesound>("table_moviesound");
        foreach (item_moviesound item in table.items)
        {
            dictMovieSounds[item.ID] = item;
        }
    }

    /// <summary>
    /// 返回 视频声音的一条数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public item_moviesound GetMovieSoundConfig(int id)
    {
        if (dictMovieSounds.ContainsKey(id))
        {
            return dictMovieSounds[id];
        }

        return null;
    }
    #endregion


    private item_version _versionConfig;
    public void LoadVersionInfo()
    {
        table_version table = TemplateTableManager.Instance.LoadAsset<table_version>("table_version");
        // Only the first row of the version table is used; an empty table leaves the config null
        // and skips all settings below.
        if (table.items.Count > 0)
        {
            _versionConfig = table.items[0];
        }

        if (_versionConfig == null)
        {
            return;
        }

        // Flags are on only when equal to 1; any other value turns debug mode or the screen log
        // off.
        bool debugMode = _versionConfig.DebugMode == 1;
        DebugMonitor.SetDebugMode(debugMode);

        bool screenLog = _versionConfig.ScreenLog == 1;
        ScreenLog.SetEnabled(screenLog);

        // The version text reaches the log overlay only if a main camera exists and carries a
        // LogObject component.
        Camera cam = Camera.main;
        if (cam != null)
        {
            LogObject logObj = cam.GetComponent<LogObject>();
            if (logObj != null)
            {
                logObj.version = _versionConfig.Version;
            }
        }

        // Writes the center server address and port from the version row into LoginDef, replacing
        // whatever it held before.
        LoginDef.CenterServerIP = _versionConfig.CenterServerIP;
        LoginDef.CenterServerPort = _versionConfig.CenterServerPort;
    }

    public item_version GetVersionInfo()
    {
        return _versionConfig;
    }
    
}
