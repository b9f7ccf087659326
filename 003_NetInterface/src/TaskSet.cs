/*
 * Holds the tasks of one quest category, keyed by server uid in a SortedDictionary, so every loop
 * visits them in ascending uid order. CreateTask builds a task through TaskUIFactory and
 * initialises it after storing it. DestroyTask and DestroyAllTasks uninitialise tasks before
 * removing them. Update methods forward progress values to tasks, and completion requests are sent
 * for tasks whose condition is met.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class TaskSet
{
    private SortedDictionary<int, Task> _tasks = new SortedDictionary<int, Task>();

    public TaskSet()
    { }


    public bool IsTaskExists(int uid)
    {
        return _tasks.ContainsKey(uid);
    }

    public Task GetTask(int uid)
    {
        if (IsTaskExists(uid))
        {
            return _tasks[uid];
        }

        return null;
    }
    

    /// <summary>
    /// A uid that is already present returns the existing task unchanged, even when the taskID
    /// differs. A null from the factory adds nothing.
    /// </summary>
    public Task CreateTask(int uid, int taskID)
    {
        // the task has already been existed.
        if (IsTaskExists(uid))
        {
            return GetTask(uid);
        }

        Task task = TaskUIFactory.CreateTask(uid, taskID);
        if (task == null)
        {
            return null;
        }

        // The task is stored before Initialise, so it is already in the set while its OnInitialse
        // hook runs.
        _tasks[uid] = task;
        task.Initialise();
        return task;
    }

    /// <summary>
    /// Calls Uninitialise before removing the task, and an unknown uid does nothing.
    /// </summary>
    public void DestroyTask(int uid)
    {
        if (IsTaskExists(uid))
        {
            Task task = GetTask(uid);
            task.Uninitialise();
            _tasks.Remove(uid);
        }
    }

    public void DestroyAllTasks()
    {
        foreach (Task task in _tasks.Values)
        {
            task.Uninitialise();
        }
        _tasks.Clear();
    }

    /// <summary>
    /// Tasks of other categories are skipped even if their condition is met.
    /// </summary>
    public bool HasCanCompletedDailyTask()
    {
        foreach (Task task in _tasks.Values)
        {
            if (task.Type != QuestType.Daily)
            {
                continue;
            }

            if (task.IsArchiveCondition())
            {
                return true;
            }
        }

        return false;
    }

    public void CompleteTask(int uid)
    {
        if (IsTaskExists(uid))
        {
            Task task = GetTask(uid);
            task.Complete();
        }
    }

    public void Update(int uid, int p1, int p2)
    {
        if (IsTaskExists(uid))
        {
            Task task = GetTask(uid);
            task.Update(p1, p2);
        }
    }

    /// <summary>
    /// Tasks that are not initialised or are already completed get no progress updates.
    /// </summary>
    public void Update(int p1, int p2)
    {
            foreach (Task task in _tasks.Values)
            {
                if (!task.IsInistialsed)
                {
                    continue;
                }

                if (task.IsCompleted)
                {
                    continue;
                }

                task.Update(p1, p2);
            }
    }

    /// <summary>
    /// Feeds each Collect task its target item id and the current count from TaskManager. Tasks
    /// without a config are skipped.
    /// </summary>
    public void UpdateAllCollectTasks()
    {
        QuestTargetType targetType = QuestTargetType.None;
        foreach (Task task in _tasks.Values)
        {
            if (task.Config == null)
            {
                continue;
            }

            targetType = (QuestTargetType)Enum.Parse(typeof(QuestTargetType), task.Config.TargetTypeEnum);
            if (targetType != QuestTargetType.Collect)
            {
                continue;
            }

            task.Update(task.Config.TartgetID, TaskManager.Instance.GetItemNumb(task.Config.TartgetID));
        }
    }

    public SortedDictionary<int, Task> GetTaskDict()
    {
        return _tasks;
    }

    /// <summary>
    /// Only Main tasks whose condition is met are requested, and Task.RequestComplete skips any
    /// task whose uid is 0.
    /// </summary>
    public void RequestCompleteAllCanCompletedTasks()
    {
        foreach (Task task in _tasks.Values)
        {
            if (task.Category != QuestType.Main)
            {
                continue;
            }

            if (!task.IsArchiveCondition())
            {
                continue;
            }

            task.RequestComplete();
        }
    }
}
