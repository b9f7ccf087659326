/*
 * Static helpers that answer progress questions about a city's levels from the config tables and
 * the player's saved progress, and that lay the country backgrounds out on a vertical strip. The
 * per-city counts, the status and the current index all run IsMainThreadFB, IsFinishedMainThreadFB
 * and IsActiveMainThreadFB over TableManager.GetLevelListByCity, so those three decide what a main
 * level is and how far it is unlocked. Progress comes from GameData.globalData: curMainID and
 * curParagonID as id thresholds and the current hero's Lv for unlock levels. The layout helpers
 * stack one background of GetBgHeight per country, centred on y = 0.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class MainSceneUtility
{
    public MainSceneUtility ()
    {

    }

    #region Dungeon Methods
    /// <summary>
    /// Counts the city's main-thread levels that IsFinishedMainThreadFB accepts; other level types
    /// are skipped and a city without a level list gives 0.
    /// </summary>
    public static int GetCityFinishedDungeonNum (int cityID)
    {
        List<item_dungeon> dungeonList = TableManager.GetLevelListByCity (cityID);
        
        if (dungeonList == null) {
            return 0;
        }
        
        int finishedNum = 0;
        
        foreach (item_dungeon dungeonInfo in dungeonList) {
            if (IsMainThreadFB (dungeonInfo.LevelID)) {
                if (IsFinishedMainThreadFB (dungeonInfo.LevelID)) {
                    finishedNum++;
                }
            }
        }
        
        return finishedNum;
    }
    
    /// <summary>
    /// Counts unfinished main-thread levels, locked ones included, since only
    /// IsFinishedMainThreadFB is checked; with GetCityFinishedDungeonNum it adds up to
    /// GetCityDungeonNum.
    /// </summary>
    public static int GetCityUnfinishedDungeonNum (int cityID)
    {
        List<item_dungeon> dungeonList = TableManager.GetLevelListByCity (cityID);
        
        if (dungeonList == null) {
            return 0;
        }
        int unfinishedNum = 0;
        foreach (item_dungeon dungeonInfo in dungeonList) {
            if (IsMainThreadFB (dungeonInfo.LevelID)) {
                if (!IsFinishedMainThreadFB (dungeonInfo.LevelID)) {
                    unfinishedNum++;
                }
            }
        }
        
        return unfinishedNum;
    }
    
    public static int GetCityDungeonNum (int cityID)
    {
        List<item_dungeon> dungeonList = TableManager.GetLevelListByCity (cityID);
        
        if (dungeonList == null) {
            return 0;
        }
        int dungeonNum = 0;
        foreach (item_dungeon dungeonInfo in dungeonList) {
            if (IsMainThreadFB (dungeonInfo.LevelID)) {
                dungeonNum++;
            }
        }
        
        return dungeonNum;
    }
    
    /// <summary>
    /// A finished level also counts as active, so one finished and two locked levels give Active. A
    /// missing level list logs an error and gives Disable.
    /// </summary>
    public static CityStatus GetCityStatus(int cityID)
    {
        List<item_dungeon> dungeonList = TableManager.GetLevelListByCity (cityID);
        
        if (dungeonList == null) {
            Debug.LogError (string.Format ("Dungeon List is  Null"));
            return CityStatus.Disable;
        }
        
        int activeNum = 0;
        int totalNum = 0;
        int finishedNum = 0;

        MainGameData mainData = GameData.globalData.windowData.mainGameData;
        foreach (item_dungeon dungeonId in dungeonList) {
            if (IsMainThreadFB (dungeonId.LevelID)) {
                totalNum++;
                if (IsFinishedMainThreadFB (dungeonId.LevelID)) {
                    finishedNum++;
                    activeNum++;
                } else if (IsActiveMainThreadFB (dungeonId.LevelID)) {
                    activeNum++;
                }
            }
        }
        
        // totalNum > 0 keeps a city without main-thread levels from being Finished: 3 of 3
        // finished gives Finished, 0 of 0 falls through to Disable.
        if (totalNum > 0 && totalNum == finishedNum) {
            return CityStatus.Finished;
        }
        
        if (activeNum > 0) {
            return CityStatus.Active;
        }
        
        return CityStatus.Disable;
    }

    /// <summary>
    /// The next id is the given id plus one, e.g. 1005 gives 1006; whether it exists in the table
    /// is not checked here.
    /// </summary>
    public static int GetNextMainThreadStage (int fbId)
    {
        int nextID = fbId + 1;
        return nextID;
    }

    public static int GetNextEliteStage (int eliteFbId)
    {
        int nextID = eliteFbId + 1;
        return nextID;
    }

    public static int GetFirstStage ()
    {
        return 1001;
    }

    /// <summary>
    /// Goes stage to city to country through two table lookups; an id of 0 stands for
    /// GetFirstStage, and a missing stage or city logs an error and returns 0.
    /// </summary>
    public static int GetStageCountry (int fbId)
    {
        if (fbId == 0) {
            fbId = GetFirstStage ();
        }
        item_dungeon dungeon = TableManager.GetDungeonInfoConfig (fbId);
        if (dungeon == null) {
            Debug.LogError (string.Format ("Dungeon {0} Does Not Exists !", fbId));
            return 0;
        }
        item_city city = TableManager.GetCityInfoConfig (dungeon.CityID);
        if (city == null) {
            Debug.LogError (string.Format ("City {0} Does Not Exists !", dungeon.CityID));
            return 0;
        }
        return city.CountryID;
    }

    public static int GetStageCity (int fbId)
    {
        if (fbId == 0) {
            fbId = GetFirstStage ();
        }
        item_dungeon dungeon = TableManager.GetDungeonInfoConfig (fbId);
        if (dungeon == null) {
            Debug.LogError (string.Format ("Dungeon {0} Does Not Exists !", fbId));
            return 0;
        }
        return dungeon.CityID;
    }

    public static bool IsMainThreadFB (int fbId)
    {
        item_dungeon dungeon = TableManager.GetDungeonInfoConfig (fbId);
        if (dungeon == null) {
            return false;
        }
        // The Type string must be the exact name of a DungeonType member, otherwise Enum.Parse
        // throws ArgumentException instead of this returning false.
        DungeonType dungeonType = (DungeonType)Enum.Parse (typeof(DungeonType), dungeon.Type);
        return dungeonType == DungeonType.Main;
    }

    public static bool IsEliteFB (int fbId)
    {
        item_dungeon dungeon = TableManager.GetDungeonInfoConfig (fbId);
        if (dungeon == null) {
            return false;
        }
        DungeonType dungeonType = (DungeonType)Enum.Parse (typeof(DungeonType), dungeon.Type);
        return dungeonType == DungeonType.Hard;
    }

    /// <summary>
    /// A stage with an empty PriorLevelID or "0" is active at once with no level check; otherwise
    /// every prior id must be at most curMainID, and then the current main task or, without one,
    /// the hero level decides.
    /// </summary>
    public static bool IsActiveMainThreadFB (int fbId)
    {
        item_dungeon dungeon = TableManager.GetDungeonInfoConfig (fbId);
        if (dungeon == null) {
            return false;
        }

        if (dungeon.PriorLevelID == string.Empty) {
            return true;
        }

        if (dungeon.PriorLevelID == "0") {
            return true;
        }

        MainGameData mainData = GameData.globalData.windowData.mainGameData;
        int id = 0;

        // Empty entries are kept, so a trailing ';' yields an empty string that fails TryParse
        // below.
        string[] IDStrArray = dungeon.PriorLevelID.Split(';');
        for (int i = 0; i < IDStrArray.Length; ++i)
        {
            // A failed parse leaves id at 0, so after the log that entry passes the id != 0 check
            // instead of blocking the stage.
            if (!int.TryParse(IDStrArray[i], out id))
            {
                Debug.LogError(string.Format("Error Prior Level ID: {0}", dungeon.PriorLevelID));
            }
            
            // Example: PriorLevelID "1003;1004" with curMainID 1003 returns false at 1004.
            if (id != 0 && id > mainData.curMainID)
            {
                return false;
            }  
        }

        HeroInfo heroInfo = GameData.globalData.playerData.heroInfoData.CurHeroInfo;
        Task task = Singleton<TaskManager>.Instance.GetCurrentMainTask();
        if (task == null) {
            // UnlockLevel 0 means no level requirement; id here is the last prior id, already held
            // to 0 or curMainID by the loop.
            return id <= mainData.curMainID && (dungeon.UnlockLevel == 0 || dungeon.UnlockLevel <= heroInfo.Lv);
        }
        // The task's LevelID caps progress: stages above it stay locked even when all prior ids
        // are done. int.Parse throws FormatException if that value is not a number.
        int lastFinishId = int.Parse (task.Config.LevelID);
        
        if (lastFinishId < fbId) {
            return false;
        }
        
        return (lastFinishId >= fbId && (dungeon.UnlockLevel == 0 || dungeon.UnlockLevel <= heroInfo.Lv));
    }

    /// <summary>
    /// Finished needs active, id at or below curMainID and the unlock level met: with curMainID
    /// 1005, stage 1004 can be finished but 1006 cannot. Unlike IsMainThreadFB, a missing stage
    /// logs an error.
    /// </summary>
    public static bool IsFinishedMainThreadFB (int fbId)
    {
        item_dungeon dungeon = TableManager.GetDungeonInfoConfig (fbId);
        if (dungeon == null) {
            Debug.LogError (string.Format ("Error Dungeon: {0}", fbId));
            return false;
        }
        MainGameData mainData = GameData.globalData.windowData.mainGameData;
        HeroInfo heroInfo = GameData.globalData.playerData.heroInfoData.CurHeroInfo;
        return IsActiveMainThreadFB (fbId) && fbId <= mainData.curMainID && (dungeon.UnlockLevel == 0 || dungeon.UnlockLevel <= heroInfo.Lv);
    }

    /// <summary>
    /// Returns the id of the first main-thread level in table order; 0 for city 0, a missing or
    /// empty list, or no main-thread level.
    /// </summary>
    public static int GetFirstLevelID (int cityId)
    {
        if (cityId == 0) {
            return 0;
        }
        List<item_dungeon> levelInfos = TableManager.GetLevelListByCity (cityId);
        if (levelInfos == null) {
            return 0;
        }
        if (levelInfos.Count == 0) {
            return 0;
        }
        for (int i = 0; i < levelInfos.Count; i++) {
            item_dungeon levelInfo = levelInfos [i];
            if (IsMainThreadFB (levelInfo.LevelID)) {
                return levelInfo.LevelID;
            }
        }
        return 0;
    }

    /// <summary>
    /// Returns a position in the city's level list, not a level id: the last main-thread level when
    /// all are finished, else the first active unfinished one, else -1. Example: [finished main,
    /// side level, active main, locked main] gives 2.
    /// </summary>
    public static int GetCurrentLevelIndex (int cityId)
    {
        if (cityId == 0) {
            return -1;
        }
        List<item_dungeon> levelInfos = TableManager.GetLevelListByCity (cityId);
        if (levelInfos == null) {
            return -1;
        }
        int activeCount = 0;
        int mainThreadCount = 0;
        int finishCount = 0;
        int lastMainThreadFb = -1;
        int firstUnFinishedFb = -1;
        for (int i = 0; i < levelInfos.Count; i++) {
            item_dungeon levelInfo = levelInfos [i];
            if (!IsMainThreadFB (levelInfo.LevelID)) {
                continue;
            }
            mainThreadCount++;
            lastMainThreadFb = i;
            if (IsFinishedMainThreadFB (levelInfo.LevelID)) {
                finishCount++;
            } else if (IsActiveMainThreadFB (levelInfo.LevelID)) {
                activeCount++;
                if (firstUnFinishedFb == -1) {
                    firstUnFinishedFb = i;	
                }
            }
        }
        
        // Also true for a city without main-thread levels (0 == 0), where lastMainThreadFb is
        // still -1.
        if (finishCount == mainThreadCount) {
            return lastMainThreadFb;
        }
        
        if (activeCount > 0) {
            return firstUnFinishedFb;
        }
        
        return -1;
    }

    /// <summary>
    /// Elite stages unlock against curParagonID instead of curMainID; an empty PriorLevelID unlocks
    /// at once, otherwise every prior id must be at most curParagonID and the hero level at least
    /// UnlockLevel.
    /// </summary>
    public static bool IsActiveEliteFB (int fbId)
    {
        item_dungeon dungeon = TableManager.GetDungeonInfoConfig (fbId);
        if (dungeon == null) {
            return false;
        }
        
        if (dungeon.PriorLevelID == string.Empty) {
            return true;
        }
        
        // Empty entries are dropped, but int.Parse still throws FormatException on any non-numeric
        // entry.
        string[] preIds = dungeon.PriorLevelID.Split (";".ToCharArray (), StringSplitOptions.RemoveEmptyEntries);
        int id = 0;
        MainGameData mainData = GameData.globalData.windowData.mainGameData;
        foreach (string preIdStr in preIds) {
            id = int.Parse (preIdStr);
            if (id > mainData.curParagonID) {
                return false;
            }
        }
        HeroInfo heroInfo = GameData.globalData.playerData.heroInfoData.CurHeroInfo;
        
        return dungeon.UnlockLevel <= heroInfo.Lv;
    }

    /// <summary>
    /// Only the id against curParagonID and the unlock level are checked here; prior ids are not,
    /// unlike IsActiveEliteFB.
    /// </summary>
    public static bool IsFinishedEliteFB (int fbId)
    {
        item_dungeon dungeon = TableManager.GetDungeonInfoConfig (fbId);
        if (dungeon == null) {
            return false;
        }
        MainGameData mainData = GameData.globalData.windowData.mainGameData;
        HeroInfo heroInfo = GameData.globalData.playerData.heroInfoData.CurHeroInfo;
        return dungeon.LevelID <= mainData.curParagonID && (dungeon.UnlockLevel == 0 || dungeon.UnlockLevel <= heroInfo.Lv);
    }

    #endregion
    
    public static int GetCountryCount()
    {
        return TableManager.GetCountryCount();
    }

    public static float GetBgWidth ()
    {
        return 1360f;
    }

    public static float GetBgHeight ()
    {
        return 690f;
    }

    public static float GetHalfBgHeight ()
    {
        return GetBgHeight () * 0.5f;
    }

    /// <summary>
    /// Total strip height, e.g. 3 countries give 3 * 690 = 2070.
    /// </summary>
    public static float GetCountryHeightSpan ()
    {
        return GetCountryCount () * GetBgHeight ();
    }

    /// <summary>
    /// The strip is centred on 0: with 3 countries GetMinY is -1035 and GetMaxY 1035; with none
    /// both are 0.
    /// </summary>
    public static float GetMinY ()
    {
        int countryCount = GetCountryCount ();
        if (countryCount == 0) {
            return 0f;
        }
        return -0.5f * GetBgHeight () * countryCount;
    }

    public static float GetMaxY ()
    {
        int countryCount = GetCountryCount ();
        if (countryCount == 0) {
            return 0f;
        }
        return 0.5f * GetBgHeight () * countryCount;
    }

    public static float GetCountryMinY (int countryIndex)
    {
        return GetCountryMaxY (countryIndex) - GetBgHeight ();
    }

    /// <summary>
    /// Indexes are 0-based from the top: with 3 countries index 0 spans 345 to 1035, index 1 spans
    /// -345 to 345 and index 2 spans -1035 to -345.
    /// </summary>
    public static float GetCountryMaxY (int countryIndex)
    {
        return GetMaxY () - countryIndex * GetBgHeight ();
    }

    /// <summary>
    /// Uses countryId - 1 as the index, so ids start at 1. Keeps SceneRoot's x and z and sets y so
    /// the country's top edge lands at HotScreen.HalfHeight: max y 1035 and half height 320 give y
    /// -715.
    /// </summary>
    public static Vector3 GetCountryOffset(int countryId)
    {
        float countryMaxY = GetCountryMaxY(countryId - 1);
        float y = countryMaxY - HotScreen.HalfHeight;
        Transform root = GameObject.Find("SceneRoot").transform;
        Vector3 pos = root.localPosition;
        pos.y = -y;
        return pos;
    }

    /// <summary>
    /// x is SceneRoot's local x plus the flag's x, y is the flag's world y. Only a missing city
    /// config is logged; a missing page or flag also returns Vector3.zero.
    /// </summary>
    public static Vector3 GetCityPosition(int cityID)
    {
        item_city cityInfo = TableManager.GetCityInfoConfig(cityID);
        if (cityInfo == null)
        {
            Debug.LogError(string.Format("City {0} Does not Exists !", cityID));
            return Vector3.zero;
        }
        
        int countryID = cityInfo.CountryID;
        CountryPage countryPage = Singleton<CountryPageScheduler>.Instance.GetCountryPage(countryID);
        if (countryPage == null)
        {
            return Vector3.zero;
        }
        
        FlagObject flagObject = countryPage.GetFlagObject (cityID);
        if (flagObject == null) {
            return Vector3.zero;
        }

        GameObject root = GameObject.Find ("SceneRoot");
        Vector3 position = Vector3.zero;
        position.x = root.transform.localPosition.x;
        position.y = MainSceneUtility.GetCountryMaxY (cityInfo.CountryID);
        
        Vector3 pos = GetCountryOffset(cityInfo.CountryID);
        Vector3 result = Vector3.zero;
        result.x = position.x + flagObject.Position.x;
        result.y = flagObject.WorldPosition.y;
        return result;
    }

    public static Vector3 GetWaypointPosition (int countryID, int roadID, int waypointSeq)
    {
        return Vector3.zero;
    }
}
