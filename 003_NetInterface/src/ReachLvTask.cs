/*
 * Completes a quest when the current hero's level reaches the configured number. It keeps no
 * counter and reads the level from the global player data each time progress or completion is
 * asked for, so its lifecycle hooks stay empty.
 */
using UnityEngine;
using core;

public class ReachLvTask : Task
{
    public ReachLvTask(int uid, int taskID)
        : base(uid, taskID)
    {

    }

    public override void OnInitialse()
    {
        
    }

    public override void OnUninitialise()
    {

    }

    public override void OnCompleted()
    {

    }

    public override void OnUpdate(int p1, int p2)
    {
        
    }

    public override bool IsArchiveCondition()
    {
        if (Config == null)
        {
            return false;
        }

        PlayerData charData = GameData.globalData.playerData;
        // Example: a level of 12 against a TartgetNum of 10 returns true, and the progress string
        // shows 12/10 without clamping.
        return charData.heroInfoData.CurHeroInfo.Lv >= Config.TartgetNum;
    }

    public override string ToInfoString()
    {
        PlayerData charData = GameData.globalData.playerData;
        return string.Format("uid={0}, questID={1}, status={2}/{3}", UID, TaskID, charData.heroInfoData.CurHeroInfo.Lv, Config.TartgetNum);
    }

    public override string GetTaskProgressString()
    {
        PlayerData charData = GameData.globalData.playerData;
        int num = charData.heroInfoData.CurHeroInfo.Lv;
        return string.Format("{0}/{1}", num, Config.TartgetNum);
    }
    
}
