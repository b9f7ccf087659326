/*
 * Represents one accepted quest on the client. It pairs a server-side uid with a quest table id,
 * and loads the table row into the config only when Initialise runs. State moves from its default
 * to Initialised on Initialise, to Completed on Complete, and back to Uninitialised on
 * Uninitialise. Each of these public steps also calls a virtual hook that subclasses override to
 * track progress. Completing or giving up a quest goes to the game server through NetInterface,
 * keyed by uid.
 */
using core;
using System;
using UnityEngine;
public class Task
{
    #region Member
    //=======================================================
    private TaskState _state;
    private int _uid;
    private int _taskID;
    
    private item_quest _config;
    #endregion

    /// <summary>
    /// Only the two ids are stored here. Config stays null until Initialise runs, so until then
    /// Type, TargetType and Category all return None.
    /// </summary>
    public Task(int uid, int taskID)
    {
        _taskID = taskID;
        _uid = uid;
    }

    public QuestType Type
    {
        get
        {
            if (_config == null)
            {
                return QuestType.None;
            }

            // The config's QuestType text must exactly match a QuestType member name, or
            // Enum.Parse throws. Category reads the same field in the same way.
            return (QuestType)Enum.Parse(typeof(QuestType), _config.QuestType);
        }
    }

    public TaskState State
    {
        get
        {
            return _state;
        }
    }

    public bool IsCompleted
    {
        get
        {
            return _state == TaskState.Completed;
        }
    }

    public bool IsInistialsed
    {
        get
        {
            return _state != TaskState.Uninitialised;
        }
    }

    /// <summary>
    /// True only after Initialise and before Complete. A task that was never initialised and a task
    /// that is already completed both give false.
    /// </summary>
    public bool IsCanCompleted
    {
        get
        {
            return !IsCompleted && IsInistialsed;
        }
    }

    public int UID
    {
        get
        {
            return _uid;
        }
    }

    public QuestTargetType TargetType
    {
        get
        {
            if (_config == null)
            {
                return QuestTargetType.None;
            }

            return (QuestTargetType)Enum.Parse(typeof(QuestTargetType), _config.TargetTypeEnum);
        }
    }

    public QuestType Category
    {
        get
        {
            if (_config == null)
            {
                return QuestType.None;
            }

            return (QuestType)Enum.Parse(typeof(QuestType), _config.QuestType);
        }
    }

    public int TaskID
    {
        get
        {
            return _taskID;
        }
    }

    public item_quest Config
    {
        get
        {
            return _config;
        }
    }

    /// <summary>
    /// In the base class the condition is never met. Subclasses decide when it is met, and TaskSet
    /// checks it to find tasks that are ready to hand in.
    /// </summary>
    public virtual bool IsArchiveCondition()
    {
        return false;
    }

    public virtual string ToInfoString()
    {
        return string.Format("uid={0},questID={1}", UID, TaskID);
    }

    public virtual string GetTaskProgressString()
    {
        return string.Empty;
    }

    //=======================================================
    public virtual void OnInitialse()
    { }

    public virtual void OnUninitialise()
    { }

    public virtual void OnCompleted()
    { }

    public virtual void OnUpdate(int p1, int p2)
    { }

    public void Complete()
    {
        _state = TaskState.Completed;
        OnCompleted();
    }

    public void Update(int p1, int p2)
    {
        OnUpdate(p1, p2);
    }

    /// <summary>
    /// A missing table row is logged but does not stop initialisation: OnInitialse still runs and
    /// the state still becomes Initialised, with Config left null. Config is assigned before the
    /// hook runs, so an override can read it.
    /// </summary>
    public void Initialise()
    {
        item_quest item = TableManager.GetTask(_taskID);
        if (item == null)
        {
            Debug.LogError(string.Format("Task Item {0} Does not Exists !", _taskID));
        }
        else
        {
            _config = item;
        }
       
        OnInitialse();
        _state = TaskState.Initialised;
    }

    public void Uninitialise()
    {
        OnUninitialise();
        _state = TaskState.Uninitialised;
    }

    /// <summary>
    /// A uid of 0 means there is no server quest, so nothing is sent. The request itself does not
    /// change the local state; only Complete sets Completed.
    /// </summary>
    public void RequestComplete()
    { 
        if (UID != 0)
        {
            NetInterface.client2game.p070A_doneQuest.Request(UID);
        }
    }

    public void RequestGiveUp()
    {
        if (UID != 0)
        {
            NetInterface.client2game.p0704_giveupQuest.Request(UID);
        }
    }
}

public class TaskItemInfo
{
    public int itemId;
    public int itemNumb;
}
