/*
 * Tracks a quest for holding a number of one item. OnInitialse loads the target from quest config
 * and the saved progress from TaskManager. OnUpdate re-reads the backpack count when the changed
 * item matches the target. IsArchiveCondition reports completion once the count reaches the
 * target. OnInitialse has to run before OnUpdate, since the clamp there uses MaxValue.
 */
using System;
using UnityEngine;
using core;
using questInfo = core.questInfo;

public class CollectTask : Task
{
    public CollectTask(int uid, int taskID)
        : base(uid, taskID)
    {

    }

    public int MaxValue { get; set; }

    public int CurrValue { get; set; }

    public override void OnInitialse()
    {
        MaxValue = 0;
        CurrValue = 0;

        if (Config != null)
        {
            // Enum.Parse throws if Config.QuestType names no QuestType member. If no quest data
            // comes back, MaxValue stays 0 and the task never archives.
            questInfo.data d = Singleton<TaskManager>.Instance.GetQuestInfo((QuestType)Enum.Parse(typeof(QuestType), Config.QuestType), UID);
            if (d != null)
            {
                MaxValue = Config.TartgetNum;
                CurrValue = d.targetValue;
            }
        }
    }

    public override void OnUninitialise()
    {

    }

    public override void OnCompleted()
    {

    }

    public override void OnUpdate(int p1, int p2)
    {
        if (Config != null && Config.TartgetID != 0 && Config.TartgetID == p1)
        {
            // p2 is ignored here and the count comes from the backpack. Example: with a target of
            // 5 and 7 held, CurrValue becomes 5 after the clamp.
            CurrValue = BackpackUtility.GetBackpackItemNum(Config.TartgetID);
            if (CurrValue > MaxValue)
            {
                CurrValue = MaxValue;
            }
        }
    }

    public override bool IsArchiveCondition()
    {
        // The check uses >= so that a saved targetValue above MaxValue, which OnInitialse does not
        // clamp, still counts as done.
        if (MaxValue != 0 && CurrValue >= MaxValue)
        {
            return true;
        }

        return false;
    }

    public override string ToInfoString()
    {
        return string.Format("uid={0}, questID={1}, status={2}/{3}", UID, TaskID, CurrValue, MaxValue);
    }
    public override string GetTaskProgressString()
    {
        return string.Format("{0}/{1}", CurrValue, MaxValue);
    }
    
}
