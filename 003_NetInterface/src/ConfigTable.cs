/*
 * Gathers the string names of data tables in one class as named constants, so other code can refer
 * to each table by a symbol instead of a literal; it holds no state and has no methods.
 */
using UnityEngine;
using ProtoBuf;

using proto;

/// <summary>
/// Every member is a const, so C# copies each value into the code that uses it when that code is
/// compiled, and changing a value here means the callers must be rebuilt too.
/// </summary>
public class ConfigTable
{
    public const string EffectModelTableName = "table_effect_model";
    public const string SkillTreeTableName = "table_skill_tree";
    public const string SkillTableName = "table_skill";
    public const string SkillPosTableName = "table_skillpos";
    public const string SkillModelTableName = "table_skill_model";
    public const string HeroModelTableName = "table_hero_model";
    public const string SoldierModelTableName = "table_soldier_model";
    public const string SoldierTableName = "table_soldier";
    public const string ItemTableName = "table_item";
    public const string SceneTableName = "table_scene";
    public const string BattleScenePosName = "table_battle_scene_pos";
    public const string CountryTableName = "table_country";
    public const string MapTableName = "table_map";
    public const string MapWaypointTableName = "table_map_waypoint";
    public const string MapCityPointTableName = "table_map_citypoint";
    public const string BattleSceneTableName = "table_battle_scene";
    /// <summary>
    /// This value follows the usual "table_" prefix even though the constant name lacks the "Name"
    /// suffix the others carry.
    /// </summary>
    public const string HeroTable = "table_hero";
    /// <summary>
    /// Unlike the other values, this one has no "table_" prefix and starts with a capital letter,
    /// so any name built from that pattern will not match it.
    /// </summary>
    public const string RandonNameTableName = "RandomName";
    public const string LevelPosTableName = "table_levelpos";
    public const string ChooseAvatarTableName = "table_chooseavatar";
    public const string CityTableName = "table_city";
    public const string DungeonTableName = "table_dungeon";
    public const string RewardTableName = "table_reward";
    public const string NpcTableName = "table_npc";
    public const string NpcHeroTableName = "table_npchero";
    public const string MiningTableName = "table_mining";
    public const string MiningIconTableName = "table_mining_icon";
    public const string ExChangeCostName = "table_exchangecost";
    public const string ExChangeHeroBonusName = "table_exchangeherobonus";
    public const string DungeonjudgeaddName = "table_dungeonjudgeadd";
    /// <summary>
    /// The value keeps a capital T, which sets it apart from its all-lowercase neighbours.
    /// </summary>
    public const string DungeonjudgeTextName = "table_dungeonjudgeText";
    public const string Arena_integralreward = "table_arena_integralreward";
    public const string Arena_rankreward = "table_arena_rankreward";
    /// <summary>
    /// The name of a constant does not always match its value (here task maps to quest), so search
    /// by the value string when tracing a table.
    /// </summary>
    public const string TaskTableName = "table_quest";
    public const string DailyQuestRefreshTableName = "table_dailyquestrefresh";
    public const string TrainTableName = "table_technology";
    public const string ShopIconsTableName = "table_shop_icons";
    public const string FoodBuyTableName = "table_foodbuy";
    public const string FunctionEventTableName = "table_dungeonevent";
    public const string WantedCrimeTableName = "table_wanted_crime";
    public const string SystemMsgTableName = "table_systemmsg";
    public const string KeywordTableName = "table_keyword";
    public const string MovieSoundTableName = "table_moviesound";
    public const string VersionTableName = "table_version";
}
