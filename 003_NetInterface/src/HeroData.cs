/*
 * Keeps one hero's battle timeline. Attack spans and silence spans sit in sorted dictionaries
 * keyed by start time, and a duplicate start time is logged and dropped. Adding a silence span
 * also makes it the current one until ResetCurrHeroSilenceTimeSpan clears it. GetTranslateTime and
 * TranslateTime shift every span by the same amount, so the earliest attack starts at zero or
 * later.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class HeroData
{
    public bool isAttacker = false;

    public bool isNpc = true;

    public bool isNull = true;

    public Vector3 originPos = Vector3.zero;
    /// <summary>
    /// Clear sets this to 1, not back to this 1001 default.
    /// </summary>
    public int hid = 1001;

    public SortedDictionary<int, HeroSilenceTimeSpan> heroSilenceTimeSpanDict = new SortedDictionary<int, HeroSilenceTimeSpan>();
    private HeroSilenceTimeSpan currHeroSilenceTimeSpan = null;
    /// <summary>
    /// Scratch list used to rebuild the silence dictionary when start times shift, because keys
    /// cannot change while the dictionary is iterated.
    /// </summary>
    private List<HeroSilenceTimeSpan> tempHeroSilenceTimeSpanList = new List<HeroSilenceTimeSpan>();

    /// <summary>
    /// key is startTime
    /// </summary>
    public SortedDictionary<int, AttackTimeSpan> attackInfos = new SortedDictionary<int, AttackTimeSpan>();
    /// <summary>
    /// Scratch list that holds attack spans while attackInfos is rebuilt under shifted keys.
    /// </summary>
    private List<AttackTimeSpan> tempAttackList = new List<AttackTimeSpan>();

    /// <summary>
    /// Largest endTime among attack spans. It is 0 when there are none, or when every end time is
    /// below 0.
    /// </summary>
    public int GetEndTime()
    {
        int ret = 0;
        foreach(KeyValuePair<int, AttackTimeSpan> kv in attackInfos)
        {
            if(kv.Value.endTime > ret)
            {
                ret = kv.Value.endTime;
            }
        }
        return ret;
    }

    public bool IsHeroSilenceTimeSpanExists(int startTime)
    {
        return heroSilenceTimeSpanDict.ContainsKey(startTime);
    }

    public void AddHeroSilenceTimeSpan(int startTime, int endTime)
    {
        if(IsHeroSilenceTimeSpanExists(startTime))
        {
            Debug.LogError("Duplicate Hero Silence");
            return;
        }
        HeroSilenceTimeSpan heroSilenceTimeSpan = new HeroSilenceTimeSpan();
        heroSilenceTimeSpan.startTime = startTime;
        // Extends the silence by 1000 past the given end, so (500, 1200) is stored as ending at
        // 2200.
        heroSilenceTimeSpan.endTime = endTime + 1000;
        heroSilenceTimeSpan.type = TimeSpanType.HeroSilence;
        heroSilenceTimeSpanDict[startTime] = heroSilenceTimeSpan;
        currHeroSilenceTimeSpan = heroSilenceTimeSpan;
    }

    public HeroSilenceTimeSpan GetCurrHeroSilenceTimeSpan()
    {
        return currHeroSilenceTimeSpan;
    }

    public void ResetCurrHeroSilenceTimeSpan()
    {
        currHeroSilenceTimeSpan = null;
    }

    /// <summary>
    /// Checks only the first entry, the smallest start time since the dictionary is sorted. It
    /// returns that key when negative and 0 otherwise, so keys -300 and 200 give -300. Silence
    /// spans are not considered.
    /// </summary>
    public int GetTranslateTime()
    {
        int translateTime = 0;
        foreach(KeyValuePair<int, AttackTimeSpan> kv in attackInfos)
        {
            if (kv.Key < translateTime)
                translateTime = kv.Key;
            break;
        }
        return translateTime;
    }

    /// <summary>
    /// Subtracts deltaTime from every time field, so passing -300 from GetTranslateTime moves
    /// everything 300 later. Every span moves by the same amount, so re-adding under the new keys
    /// cannot collide.
    /// </summary>
    public void TranslateTime(int deltaTime)
    {
        if (deltaTime == 0)
        {
            return;
        }
        tempAttackList.Clear();
        foreach (KeyValuePair<int, AttackTimeSpan> kv in attackInfos)
        {
            tempAttackList.Add(kv.Value);
        }
        attackInfos.Clear();
        foreach (AttackTimeSpan attackTimeSpan in tempAttackList)
        {
            attackTimeSpan.startTime -= deltaTime;
            attackTimeSpan.endTime -= deltaTime;
            // castTime is shifted only for cast spans and is left untouched otherwise.
            if (attackTimeSpan.isCast)
            {
                attackTimeSpan.castTime -= deltaTime;
            }
            attackTimeSpan.hitTime -= deltaTime;
            AddAttackTimeSpan(attackTimeSpan);            
        }
        tempAttackList.Clear();
        foreach (KeyValuePair<int, HeroSilenceTimeSpan> kv in heroSilenceTimeSpanDict)
        {
            tempHeroSilenceTimeSpanList.Add(kv.Value);
        }
        heroSilenceTimeSpanDict.Clear();
        foreach(HeroSilenceTimeSpan silenceTimeSpan in tempHeroSilenceTimeSpanList)
        {
            silenceTimeSpan.startTime -= deltaTime;
            silenceTimeSpan.endTime -= deltaTime;
            // Stores silence spans directly by key instead of through AddHeroSilenceTimeSpan, so
            // the 1000 extension is not applied again.
            heroSilenceTimeSpanDict[silenceTimeSpan.startTime] = silenceTimeSpan;
        }
        tempHeroSilenceTimeSpanList.Clear();
    }

    public bool IsAttackTimeSpanExists(int startTime)
    {
        return attackInfos.ContainsKey(startTime);
    }

    public AttackTimeSpan GetAttackTimeSpan(int startTime)
    {
        if(IsAttackTimeSpanExists(startTime))
        {
            return attackInfos[startTime];
        }
        return null;
    }

    /// <summary>
    /// A null span is ignored. A duplicate start time is logged and the existing span is kept.
    /// </summary>
    public void AddAttackTimeSpan(AttackTimeSpan span)
    {
        if(null==span)
        {
            return;
        }
        if(attackInfos.ContainsKey(span.startTime))
        {
            Debug.LogError("Duplicate Attack TimeSpan");
            return;
        }
        attackInfos[span.startTime] = span;
    }

    public void ClearAttackTimeSpans()
    {
        attackInfos.Clear();
    }

    /// <summary>
    /// Leaves isNpc, isNull and the current silence span as they were.
    /// </summary>
    public void Clear()
    {
        heroSilenceTimeSpanDict.Clear();
        isAttacker = false;
        originPos = Vector3.zero;
        hid = 1;
        tempAttackList.Clear();
        ClearAttackTimeSpans();
    }
    
}
