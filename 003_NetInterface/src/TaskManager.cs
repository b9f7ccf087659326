/*
 * Keeps the client's quest bookkeeping as a singleton. It holds one TaskSet per QuestType, which
 * Initialise creates. It also keeps per-item inventory counts used by collect quests, plus sets of
 * completed, accepted and acceptable quest ids built from those TaskSets and the quest table.
 * RegenerateCanAcceptTaskList combines completion records, accepted tasks and unlock rules into
 * the acceptable list. AutoAcceptMainTaskInCanAcceptList and the Request methods then send accept
 * or complete requests to the game server. Player data in GameData feeds the item counts, unlock
 * checks and quest info lookups.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using core;

public class TaskManager : Singleton<TaskManager>
{
    /// <summary>
    /// Maps an item id to the count that collect quests compare against. UpdateItemInfos rebuilds
    /// it from the inventory.
    /// </summary>
    private Dictionary<int, TaskItemInfo> _itemInfos = new Dictionary<int, TaskItemInfo>();

    private HashSet<int> _completedTaskIDs = new HashSet<int>();
    private HashSet<int> _canAcceptTaskIDs = new HashSet<int>();
    /// <summary>
    /// Holds quest table ids (TaskID), not server uids. It is rebuilt from the Main, Sub and Daily
    /// sets by GenerateHasAcceptedTasks.
    /// </summary>
    private HashSet<int> _hasAcceptedTasks = new HashSet<int>();


    private List<int> _dailyTasks = new List<int>();

    /// <summary>
    /// Keyed by quest category. It is empty until Initialise runs, so GetTaskSet returns null
    /// before then.
    /// </summary>
    private Dictionary<QuestType, TaskSet> _taskSets = new Dictionary<QuestType, TaskSet>();

    //////////////////////////////////////////////////////////////////////////
    public TaskManager()
    { }

    //////////////////////////////////////////////////////////////////////////
    public int GetItemNumb(int itemId)
    {
        // An item that is not in the map counts as 0 rather than throwing.
        if (!_itemInfos.ContainsKey(itemId))
        {
            return 0;
        } 

        TaskItemInfo info = _itemInfos[itemId];
        return info.itemNumb;
    }

    /// <summary>
    /// Adds to the stored count instead of replacing it. If two inventory entries share an item id,
    /// their counts are summed, for example 3 + 2 = 5.
    /// </summary>
    public void UpdateTaskItemNumb(int itemId, int numb)
    {
        if (!_itemInfos.ContainsKey(itemId))
        {
            _itemInfos[itemId] = new TaskItemInfo();
        }
        _itemInfos[itemId].itemNumb += numb;
    }

    /// <summary>
    /// The order matters here. Counts are cleared and rebuilt from the inventory first, then
    /// collect tasks are updated with the fresh counts, and only then is the task data refreshed so
    /// it sees the updated task progress.
    /// </summary>
    public void UpdateItemInfos()
    {
        _itemInfos.Clear();

        InventoryData inventoryData = GameData.globalData.playerData.inventoryData;
        foreach (InventoryInfo info in inventoryData.inventoryDictionary.Values)
        {
            UpdateTaskItemNumb(info.sid, info.num);
        }

        // 更新收集任务
        foreach (TaskSet set in _taskSets.Values)
        {
            set.UpdateAllCollectTasks();
        }

        // 更新小红点
        TaskData taskdata = GameData.globalData.playerData.taskData;
        taskdata.Refresh();
    }

    //////////////////////////////////////////////////////////////////////////
    public bool IsCompletedTaskID(int taskID)
    {
        return _completedTaskIDs.Contains(taskID);
    }

    public void AddCompletedTaskID(int taskID)
    {
        _completedTaskIDs.Add(taskID);
    }

    public void RemoveCompletedTaskID(int taskID)
    {
        _completedTaskIDs.Remove(taskID);
    }

    public void RemoveAllCompletedTaskIDs()
    {
        _completedTaskIDs.Clear();
    }

    /// <summary>
    /// Decides from the quest table alone whether a quest may be offered. An unknown id is logged
    /// and refused.
    /// </summary>
    public bool IsCanAcceptTask(int taskID)
    {
        item_quest item = TableManager.GetTask(taskID);
        if (item == null)
        {
            Debug.LogError(string.Format("Quest Item {0} Does not Exists !", taskID));
            return false;
        }

        QuestType questType = (QuestType)Enum.Parse(typeof(QuestType), item.QuestType);
        // A main quest is acceptable only when GetPresetTaskList returns null or an empty list for
        // it.
        if (questType == QuestType.Main)
        {
            List<item_quest> prevTaskList = TableManager.GetPresetTaskList(taskID);
            if (prevTaskList != null && prevTaskList.Count > 0)
            {
                return false;
            }

            return true;
        }
        else if (questType == QuestType.Daily)
        {
            return false;
        }
        else if (questType == QuestType.Time)
        {
            return false;
        }
        
        // Every other category is decided by its unlock type. The config's UnlockRequisiteType
        // text must name a QuestUnlockType member exactly, or Enum.Parse throws.
        QuestUnlockType questUnlockType = (QuestUnlockType)Enum.Parse(typeof(QuestUnlockType), item.UnlockRequisiteType);
        switch (questUnlockType)
        {
            case QuestUnlockType.HeroLevel:
                HeroInfoData heroInfoData = GameData.globalData.playerData.heroInfoData;
                // UnlockRequisite is a level threshold here. With the requisite at 10, a hero at
                // level 10 or above qualifies and one at level 9 does not.
                if (heroInfoData.CurHeroInfo.Lv >= item.UnlockRequisite)
                {
                    return true;
                }
                break;
            case QuestUnlockType.LevelDefeated:
                {
                    // UnlockRequisite is a dungeon id here. It is tested as a main-thread dungeon
                    // first, then as an elite dungeon, and it must already be finished.
                    if (MainSceneUtility.IsMainThreadFB(item.UnlockRequisite))
                    {
                        if (MainSceneUtility.IsFinishedMainThreadFB(item.UnlockRequisite))
                        {
                            return true;
                        }
                    }
                    else if (MainSceneUtility.IsEliteFB(item.UnlockRequisite))
                    {
                        if (MainSceneUtility.IsFinishedEliteFB(item.UnlockRequisite))
                        {
                            return true;
                        }
                    }
                }
                break;
            // This is looser than LevelDefeated: a dungeon that is finished or merely active both
            // qualify.
            case QuestUnlockType.LevelUnlock:
                {
                    if (MainSceneUtility.IsMainThreadFB(item.UnlockRequisite))
                    {
                        if (MainSceneUtility.IsFinishedMainThreadFB(item.UnlockRequisite) ||
                            MainSceneUtility.IsActiveMainThreadFB(item.UnlockRequisite))
                        {
                            return true;
                        }
                    }
                    else if (MainSceneUtility.IsEliteFB(item.UnlockRequisite))
                    {
                        if (MainSceneUtility.IsFinishedEliteFB(item.UnlockRequisite) ||
                            MainSceneUtility.IsActiveEliteFB(item.UnlockRequisite))
                        {
                            return true;
                        }
                    }
                }
                break;
            default:
                break;
        }

        return false;
    }


    /// <summary>
    /// Only Main, Sub and Daily tasks are gathered, so accepted Time quests are not recorded as
    /// accepted.
    /// </summary>
    public void GenerateHasAcceptedTasks()
    {
        _hasAcceptedTasks.Clear();

        GenerateHasAcceptedTasksByTaskSet(GetTaskSet(QuestType.Main));
        GenerateHasAcceptedTasksByTaskSet(GetTaskSet(QuestType.Sub));
        GenerateHasAcceptedTasksByTaskSet(GetTaskSet(QuestType.Daily));
    }


    public void GenerateHasAcceptedTasksByTaskSet(TaskSet taskSet)
    {
        if (taskSet == null)
        {
            return;
        }

        SortedDictionary<int, Task> tasks = taskSet.GetTaskDict();
        foreach (Task task in tasks.Values)
        {
            _hasAcceptedTasks.Add(task.TaskID);
        }
    }

    public bool IsHasAcceptedTask(int taskID)
    {
        return _hasAcceptedTasks.Contains(taskID);
    }

    /// <summary>
    /// Rebuilds the accepted ids first, because the filter below depends on them. It then scans the
    /// whole quest table.
    /// </summary>
    public void RegenerateCanAcceptTaskList()
    {
        _canAcceptTaskIDs.Clear();

        GenerateHasAcceptedTasks();

        Dictionary<int, item_quest> items = TableManager.GetTaskDict();
        foreach (item_quest item in items.Values)
        {
            QuestType questType = (QuestType)Enum.Parse(typeof(QuestType), item.QuestType);
            // The only main quest that can pass is the one with QuestID 1. Every Daily and Time
            // quest is skipped.
            if (questType == QuestType.Main && item.QuestID != 1)
            {
                continue;
            }
            else if (questType == QuestType.Daily)
            {
                continue;
            }
            else if (questType == QuestType.Time)
            {
                continue;
            }

            // A quest must be not yet completed, acceptable by IsCanAcceptTask, and not already
            // accepted to enter the list.
            if (IsCompletedTaskID(item.QuestID))
            {
                continue;
            }

            if (!IsCanAcceptTask(item.QuestID))
            {
                continue;
            }

            if (IsHasAcceptedTask(item.QuestID))
            {
                continue;
            }

            _canAcceptTaskIDs.Add(item.QuestID);
        }
    }

    /// <summary>
    /// Returns the live set rather than a copy, so callers see later regenerations and can change
    /// its contents.
    /// </summary>
    public HashSet<int> GetCanAcceptList()
    {
        return _canAcceptTaskIDs;
    }

    #region Main Thread

    /// <summary>
    /// The dictionary is sorted by uid, so the first value is the main task with the smallest uid.
    /// The method returns null when there is no main set or the set is empty.
    /// </summary>
    public Task GetCurrentMainTask()
    {
        TaskSet taskSet = GetTaskSet(QuestType.Main);
        if (taskSet == null)
        {
            // the taskset is not generated.
            return null;
        }

        SortedDictionary<int, Task> tasks = taskSet.GetTaskDict();
        if (tasks == null)
        {
            return null;
        }

        foreach (Task task in tasks.Values)
        {
            return task;
        }

        return null;
    }

    /// <summary>
    /// Compares the given id with the smallest QuestID among current main tasks. With tasks at
    /// QuestIDs 105 and 103, the minimum is 103, so 101 counts as finished but 103 and 107 do not.
    /// An empty or missing set gives false.
    /// </summary>
    public bool IsFinishedMainThreadQuest(int questID)
    {
        TaskSet taskSet = GetTaskSet(QuestType.Main);
        if (taskSet == null)
        {
            return false;
        }

        SortedDictionary<int, Task> tasks = taskSet.GetTaskDict();
        if (tasks == null)
        {
            return false;
        }

        if (tasks.Count == 0)
        {
            return false;
        }

        bool bFirst = true;
        int questMinID = 0;
        foreach (Task task in tasks.Values)
        {
            if (bFirst)
            {
                // The first task seeds the minimum. Each later task lowers it if its QuestID is
                // smaller.
                questMinID = task.Config.QuestID;
                bFirst = false;
                continue;
            }

            if (task.Config.QuestID < questMinID)
            {
                questMinID = task.Config.QuestID;
            }
        }

        return questID < questMinID;
    }

    /// <summary>
    /// Uses the same minimum QuestID as IsFinishedMainThreadQuest, but matches only that exact id.
    /// With tasks at 103 and 105, only 103 is active.
    /// </summary>
    public bool IsActiveMainThreadQuest(int questID)
    {
        TaskSet taskSet = GetTaskSet(QuestType.Main);
        if (taskSet == null)
        {
            return false;
        }

        SortedDictionary<int, Task> tasks = taskSet.GetTaskDict();
        if (tasks == null)
        {
            return false;
        }

        if (tasks.Count == 0)
        {
            return false;
        }

        bool bFirst = true;
        int questMinID = 0;
        foreach (Task task in tasks.Values)
        {
            if (bFirst)
            {
                questMinID = task.Config.QuestID;
                bFirst = false;
                continue;
            }

            if (task.Config.QuestID < questMinID)
            {
                questMinID = task.Config.QuestID;
            }
        }

        return questID == questMinID;
    }


    /// <summary>
    /// Uses the same minimum QuestID again and matches ids above it. With a minimum of 103, both
    /// 105 and 107 give true. An empty or missing set gives false rather than true.
    /// </summary>
    public bool IsDeactiveMainThreadQuest(int questID)
    {
        TaskSet taskSet = GetTaskSet(QuestType.Main);
        if (taskSet == null)
        {
            return false;
        }

        SortedDictionary<int, Task> tasks = taskSet.GetTaskDict();
        if (tasks == null)
        {
            return false;
        }

        if (tasks.Count == 0)
        {
            return false;
        }

        bool bFirst = true;
        int questMinID = 0;
        foreach (Task task in tasks.Values)
        {
            if (bFirst)
            {
                questMinID = task.Config.QuestID;
                bFirst = false;
                continue;
            }

            if (task.Config.QuestID < questMinID)
            {
                questMinID = task.Config.QuestID;
            }
        }

        return questID > questMinID;
    }





    /// <summary>
    /// Looks up the server quest record for a uid in the dictionary that matches the category: Main
    /// uses PrimaryTasks, Sub uses OptionalTasks, Daily uses DailyTasks and Time uses
    /// ActivityTasks. Any other category, or a uid that is not present, gives null.
    /// </summary>
    public core.questInfo.data GetQuestInfo(QuestType category, int uid)
    {
        AcceptedTaskData acceptedTaskData = GameData.globalData.playerData.taskData.acceptedTaskData;

        switch (category)
        {
            case QuestType.Main:
                {
                    if (acceptedTaskData.PrimaryTasks.ContainsKey(uid))
                    {
                        return acceptedTaskData.PrimaryTasks[uid];
                    }
                }
                break;
            case QuestType.Sub:
                {
                    if (acceptedTaskData.OptionalTasks.ContainsKey(uid))
                    {
                        return acceptedTaskData.OptionalTasks[uid];
                    }
                }
                break;
            case QuestType.Daily:
                {
                    if (acceptedTaskData.DailyTasks.ContainsKey(uid))
                    {
                        return acceptedTaskData.DailyTasks[uid];
                    }
                }
                break;
            case QuestType.Time:
                {
                    if (acceptedTaskData.ActivityTasks.ContainsKey(uid))
                    {
                        return acceptedTaskData.ActivityTasks[uid];
                    }
                }
                break;
        }

        return null;
    }

    /// <summary>
    /// Searches the four dictionaries in the order Primary, Optional, Daily, Activity. The first
    /// one holding the uid wins.
    /// </summary>
    public core.questInfo.data GetQuestInfo(int uid)
    {
        AcceptedTaskData acceptedTaskData = GameData.globalData.playerData.taskData.acceptedTaskData;
        if (acceptedTaskData.PrimaryTasks.ContainsKey(uid))
        {
            return acceptedTaskData.PrimaryTasks[uid];
        }

        if (acceptedTaskData.OptionalTasks.ContainsKey(uid))
        {
            return acceptedTaskData.OptionalTasks[uid];
        }
        
        if (acceptedTaskData.DailyTasks.ContainsKey(uid))
        {
            return acceptedTaskData.DailyTasks[uid];
        }

        if (acceptedTaskData.ActivityTasks.ContainsKey(uid))
        {
            return acceptedTaskData.ActivityTasks[uid];
        }

        return null;
    }

    #endregion

    #region DailyTask

    public void RemoveAllDailyTasks()
    {
        _dailyTasks.Clear();
    }

    public List<int> GetDailyTaskList()
    {
        return _dailyTasks;
    }

    public void AddDailyTask(int taskID)
    {
        _dailyTasks.Add(taskID);
    }

    public void RemoveDailyTask(int taskID)
    {
        _dailyTasks.Remove(taskID);
    }

    #endregion

    #region can complete

    /// <summary>
    /// Only Daily tasks are considered, because each set reports only daily tasks whose condition
    /// is met.
    /// </summary>
    public bool HasCanCompletedTask()
    {
        foreach (TaskSet taskSet in _taskSets.Values)
        {
            if (taskSet.HasCanCompletedDailyTask())
            {
                return true;
            }
        }

        return false;
    }

    #endregion

    /// <summary>
    /// Does nothing if a set for the type already exists, so the tasks in that set are kept.
    /// </summary>
    public void AddTaskSet(QuestType type)
    {
        if (_taskSets.ContainsKey(type))
        {
            return;
        }

        _taskSets[type] = new TaskSet();
    }

    public TaskSet GetTaskSet(QuestType type)
    {
        if (_taskSets.ContainsKey(type))
        {
            return _taskSets[type];
        }

        return null;
    }

    public bool IsTaskExists(int uid)
    {
        foreach (TaskSet set in _taskSets.Values)
        {
            if (set.IsTaskExists(uid))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Reads the quest table to find the category, then looks up the uid only in that category's
    /// set. It returns null if the table row is missing, the set has not been created, or the uid
    /// is not in that set.
    /// </summary>
    public Task GetTask(int uid, int taskId)
    {
        item_quest item = TableManager.GetTask(taskId);
        if (item == null)
        {
            Debug.LogError(string.Format("Quest Item {0} Does not Exists !", taskId));
            return null;
        }

        TaskSet taskSet = GetTaskSet((QuestType)Enum.Parse(typeof(QuestType), item.QuestType));
        if (taskSet == null)
        {
            return null;
        }
        return taskSet.GetTask(uid);
    }

    /// <summary>
    /// Tries every set in dictionary enumeration order and returns the first task with a matching
    /// uid. It returns null if no set holds it.
    /// </summary>
    public Task GetTask(int uid)
    {
        Task task = null;
        foreach (TaskSet set in _taskSets.Values)
        {
            task = set.GetTask(uid);
            if (task != null)
            {
                return task;
            }
        }

        return null;
    }

    /// <summary>
    /// Update all the task.
    /// so the total time is : O(m*n), where 
    /// m = set count, 4
    /// n = task count, size of sorted dictionary.
    /// </summary>
    public void Update(int p1, int p2)
    {
        // Each set skips tasks that are uninitialised or already completed.
        foreach (TaskSet set in _taskSets.Values)
        {
            set.Update(p1, p2);
        }
    }

    /// <summary>
    /// Removes every set, so GetTaskSet returns null and the main-thread queries return null or
    /// false until Initialise runs again.
    /// </summary>
    public void Clear()
    {
        _taskSets.Clear();
    }


    #region Daily Activity

    public void KillMonsters(int monsterID, int monsterNumb)
    {
    }

    #endregion

    public void RequestAllCanCompletedTasks()
    {
        foreach (TaskSet set in _taskSets.Values)
        {
            set.RequestCompleteAllCanCompletedTasks();
        }
    }

    /// <summary>
    /// Sends the accept request without checking whether the quest is acceptable or already
    /// accepted.
    /// </summary>
    public void RequestAcceptTask(int taskID)
    { 
        NetInterface.client2game.p0703_acceptQuest.Request(taskID);
    }

    /// <summary>
    /// Must run before any lookup that needs a TaskSet. It creates the four category sets, and
    /// calling it again keeps the existing sets.
    /// </summary>
    public void Initialise()
    {
        AddTaskSet(QuestType.Main);
        AddTaskSet(QuestType.Sub);
        AddTaskSet(QuestType.Daily);
        AddTaskSet(QuestType.Time);
    }
    
    /// <summary>
    /// Matches the config's LevelID text against the decimal form of the dungeon id, for example
    /// 2001 becomes "2001". Main tasks are checked in ascending uid order and the first match is
    /// returned.
    /// </summary>
    public Task GetMainTaskByDungeonID(int dungeonID)
    {
        TaskSet taskSet = GetTaskSet(QuestType.Main);
        if (taskSet == null)
        {
            // the taskset is not generated.
            return null;
        }

        SortedDictionary<int, Task> tasks = taskSet.GetTaskDict();
        if (tasks == null)
        {
            return null;
        }

        string strFbID = dungeonID.ToString().Trim();
        foreach (Task task in tasks.Values)
        {
            if (task.Config.LevelID != strFbID)
            {
                continue;
            }

            return task;
        }

        return null;
    }

    /// <summary>
    /// Sends an accept request for at most one main quest, the first one met while enumerating the
    /// set, then stops. After RegenerateCanAcceptTaskList, the only main id the set can hold is
    /// QuestID 1. Non-main ids and ids with no table row are skipped.
    /// </summary>
    public void AutoAcceptMainTaskInCanAcceptList()
    {
        item_quest questItem = null;
        QuestType  questType = QuestType.None;
        foreach (int taskID in _canAcceptTaskIDs)
        {
            questItem = TableManager.GetTask(taskID);
            if (questItem == null)
            {
                continue;
            }

            questType = (QuestType)Enum.Parse(typeof(QuestType), questItem.QuestType);
            if (questType != QuestType.Main)
            {
                continue;
            }

            Debug.Log(taskID);
            NetInterface.client2game.p0703_acceptQuest.Request(taskID);
            break;
        }
    }
}
