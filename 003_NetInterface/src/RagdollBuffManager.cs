/*
 * Tracks active buffs on one ragdoll, one entry per skill id, each holding the effect played for
 * it and its start and end times on BattleTime. Adding a new buff plays the matching role effect
 * on the owning ragdoll; removing one stops that effect through the same ragdoll.
 */
using System;
using System.Collections.Generic;

public class RagdollBuffData
{
    public Effect buffEffect;
    public float buffStartTime;
    public float buffEndTime;
}

public class RagdollBuffManager
{
    private Ragdoll _ragdoll;
    private Dictionary<int, RagdollBuffData> _buffDatas = new Dictionary<int, RagdollBuffData>();

    public RagdollBuffManager (Ragdoll ragdoll)
    {
        _ragdoll = ragdoll;
    }

    public bool IsBuffExists(int skillId)
    {
        return _buffDatas.ContainsKey(skillId);
    }

    public RagdollBuffData GetBuffData(int skillId)
    {
        // Throws for a missing key; callers check IsBuffExists first.
        return _buffDatas[skillId];
    }

    public void AddBuff(int skillId, float buffTime)
    {
        RagdollBuffData buffData = null;
        if (IsBuffExists(skillId))
        {
            float buffStartTime = BattleTime.Time;
            float buffEndTime = BattleTime.Time + buffTime;
            buffData = GetBuffData(skillId);
            // A live buff is not replayed; its end time becomes the later of the old end and now
            // plus buffTime.
            buffData.buffEndTime = Math.Max(buffEndTime, buffData.buffEndTime);
            return;
        }

        buffData = new RagdollBuffData();
        // The skill id doubles as the effect id; null targets make the effect sit on the ragdoll.
        buffData.buffEffect = _ragdoll.PlayRoleEffect(skillId, null);
        buffData.buffStartTime = BattleTime.Time;
        buffData.buffEndTime = BattleTime.Time + buffTime;
        _buffDatas[skillId] = buffData;
    }

    public void RemoveBuff(int skillId)
    {
        if (IsBuffExists(skillId))
        {
            RagdollBuffData buffData = GetBuffData(skillId);
            _ragdoll.StopRoleEffect(buffData.buffEffect);
            _buffDatas.Remove(skillId);
        }
    }

    public void RemoveAllBuffs()
    {
        foreach (var pair in _buffDatas)
        {
            RagdollBuffData buffData = pair.Value;
            _ragdoll.StopRoleEffect(buffData.buffEffect);
        }
        // Cleared after the loop, since removing inside foreach would invalidate the enumerator.
        _buffDatas.Clear();
    }
}
