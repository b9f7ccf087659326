/*
 * Holds one soldier's battle timeline as it is rebuilt from a report, plus the small value types
 * it uses. SoliderData keeps move, attack, stun-buff and skill-buff spans in sorted dictionaries
 * keyed by start time. Its methods clean that timeline (merging or validating neighbouring moves,
 * collapsing spans after death, dropping attacks that hit after death), shift every time by a
 * constant, and move positions into world space. Changing a span's start time means removing and
 * re-adding it, which is why several methods empty a dictionary into a scratch list and add each
 * span back. TimeSpan supplies the shared start/end pair and the overlap test used to check
 * attacks against moves.
 */
using UnityEngine;
using System.Collections.Generic;
using core.fightReport;

public class SoliderData
{
    // Base Info
    public int gpos;
    public int sid;
    public int max_health;
    public int curr_health;

    // Position Info
    public Vector3 originPos = Vector3.zero;

    // Other Info
    public bool isAttacker;
    public bool willDie;
    /// <summary>
    /// deadTime and summonTime share the span keys' time scale and are shifted with them by
    /// TranslateTime; summonTime is shifted only when isSummoned.
    /// </summary>
    public int deadTime;

    public bool isSummoned;
    public int summonTime;

    // Move Infos
    public SortedDictionary<int, MoveTimeSpan> moveInfos = new SortedDictionary<int, MoveTimeSpan>();

    // Attack Infos
    public SortedDictionary<int, AttackTimeSpan> attackInfos = new SortedDictionary<int, AttackTimeSpan>();

    /// <summary>
    /// Scratch lists reused by the rebuild methods; each is cleared before use, so their contents
    /// carry no meaning between calls.
    /// </summary>
    private List<MoveTimeSpan> tempMoveList = new List<MoveTimeSpan>();
    private List<AttackTimeSpan> tempAttackList = new List<AttackTimeSpan>();

    /// <summary>
    /// Returned directly by FindMoveTimeSpansIntersectsAttackTimeSpan, so a list a caller holds is
    /// overwritten by its next call.
    /// </summary>
    private List<MoveTimeSpan> attackIntersectsList = new List<MoveTimeSpan>();

    public bool isBoss = false;

    public SortedDictionary<int, BuffTimeSpan> skillBuffInfos = new SortedDictionary<int, BuffTimeSpan>();
    /// <summary>
    /// The last span accepted by AddSkillBuffTimeSpan, not the span active at the current battle
    /// time.
    /// </summary>
    private BuffTimeSpan currSkillBuffData = null;
    private List<BuffTimeSpan> tempSkillBuffList = new List<BuffTimeSpan>();

    // stun Info
    public SortedDictionary<int, BuffTimeSpan> stunBuffInfos = new SortedDictionary<int, BuffTimeSpan>();
    /// <summary>
    /// The last span accepted by AddStunBuffTimeSpan; cleared by ResetCurrStunBuffTimeSpan.
    /// </summary>
    private BuffTimeSpan currStunBuffInfo = null;
    private List<BuffTimeSpan> tempStunBuffList = new List<BuffTimeSpan>();

    /// <summary>
    /// Latest end time over all move spans; 0 when there are none or all end at or before 0.
    /// </summary>
    public int GetEndTime()
    {
        int endTime = 0;
        foreach (KeyValuePair<int, MoveTimeSpan> kv in moveInfos)
        {
            if (kv.Value.endTime > endTime)
            {
                endTime = kv.Value.endTime;
            }
        }
        return endTime;
    }

    /// <summary>
    /// Keeps only the earliest Dead span and every non-Dead span. Spans are re-added in start-time
    /// order, so for Dead spans at 3000 and 3500 only the one at 3000 survives; re-adding also sets
    /// their y to originPos.y.
    /// </summary>
    public void RemoveUnnecessaryDeadMoveTimeSpan()
    {
        bool hasAdded = false;

        // convert dictionary to list
        tempMoveList.Clear();
        foreach (KeyValuePair<int, MoveTimeSpan> kv in moveInfos)
        {
            tempMoveList.Add(kv.Value);
        }
        moveInfos.Clear();

        foreach (MoveTimeSpan span in tempMoveList)
        {
            if (span.type == TimeSpanType.Dead)
            {
                if (hasAdded)
                {
                    continue;
                }
                AddMoveTimeSpan(span);
                hasAdded = true;
            }
            else
            {
                AddMoveTimeSpan(span);
            }
        }
    }

    /// <summary>
    /// Rejects null and a second span at the same start time; the logged texts are the same as in
    /// the stun version.
    /// </summary>
    public void AddSkillBuffTimeSpan(BuffTimeSpan buffData)
    {
        if(buffData == null)
        {
            Debug.LogError("Stun Buff Data null");
            return;
        }
        if(skillBuffInfos.ContainsKey(buffData.startTime))
        {
            Debug.LogError("Duplicate Stun Buff Data");
            return;
        }
        skillBuffInfos[buffData.startTime] = buffData;
        currSkillBuffData = buffData;
    }

    public BuffTimeSpan GetCurrSkillBuffTimeSpan()
    {
        return currSkillBuffData;
    }

    public void AddStunBuffTimeSpan(BuffTimeSpan buffData)
    {
        if (buffData == null)
        {
            Debug.LogError("Stun Buff Data null");
            return;
        }
        if (stunBuffInfos.ContainsKey(buffData.startTime))
        {
            Debug.LogError("Duplicate Stun Buff Data");
            return;
        }
        stunBuffInfos[buffData.startTime] = buffData;
        currStunBuffInfo = buffData;
    }

    public BuffTimeSpan GetCurrStunBuffTimeSpan()
    {
        return currStunBuffInfo;
    }

    public void ResetCurrStunBuffTimeSpan()
    {
        currStunBuffInfo = null;
    }

    /// <summary>
    /// Clamps the result to 0..max_health: with 30 of 100 left, a delta of -50 gives 0 and a delta
    /// of +90 gives 100. The battle report's health display is refreshed on every call, clamped or
    /// not.
    /// </summary>
    public void ChangeHealth(int delta)
    {
        curr_health += delta;
        if (curr_health < 0)
        {
            curr_health = 0;
        }
        if (curr_health > max_health)
        {
            curr_health = max_health;
        }

        Singleton<BattleFormalReport>.Instance.RefreshBlood();
    }

    /// <summary>
    /// Passes the x and y of originPos and of every move span's endpoints through
    /// HotScreen.ScreenToWorld, keeping z. It converts whatever values are stored, so a second call
    /// converts them again.
    /// </summary>
    public void ConvertPositionToScreen()
    {
        Vector2 startPos = Vector2.zero;
        Vector2 endPos = Vector2.zero;

        Vector2 originPos1 = Vector2.zero;
        originPos1.x = originPos.x;
        originPos1.y = originPos.y;
        originPos1 = HotScreen.ScreenToWorld(originPos1);
        originPos.x = originPos1.x;
        originPos.y = originPos1.y;

        foreach (KeyValuePair<int, MoveTimeSpan> kv in moveInfos)
        {
            MoveTimeSpan span = kv.Value;

            startPos.x = span.startPos.x;
            startPos.y = span.startPos.y;
            startPos = HotScreen.ScreenToWorld(startPos);

            endPos.x = span.endPos.x;
            endPos.y = span.endPos.y;
            endPos = HotScreen.ScreenToWorld(endPos);

            span.startPos = new Vector3(startPos.x, startPos.y, span.startPos.z);
            span.endPos = new Vector3(endPos.x, endPos.y, span.endPos.z);
        }
    }

    public void TranslatePosition()
    {
        item_soldier_model model = BattleUtility.GetSoliderModeBySoliderID(sid);
        if(model == null)
        {
            Debug.LogError(string.Format("Solider Model {0} Does not Exists !", sid));
            return;
        }
        // The model's radius, converted by BattleUtility, becomes an x offset: negative for
        // attackers, positive for defenders. A missing model leaves all positions unchanged.
        float offsetX = BattleUtility.GetX_960x640_to_1280x800(model.solider_radius);
        if (isAttacker)
        {
            offsetX = -offsetX;
        }

        // Only originPos and the move spans are shifted; attack and buff spans are not touched.
        originPos.x = originPos.x + offsetX;
        foreach (KeyValuePair<int, MoveTimeSpan> kv2 in moveInfos)
        {
            MoveTimeSpan span = kv2.Value;
            span.startPos = new Vector3(span.startPos.x + offsetX, span.startPos.y, span.startPos.z);
            span.endPos = new Vector3(span.endPos.x + offsetX, span.endPos.y, span.endPos.z);
        }
    }

    /// <summary>
    /// Returns the smallest of 0, summonTime when summoned, and the first key of each of the four
    /// sorted dictionaries; each loop breaks after one entry because the first key is the earliest.
    /// With the earliest move at -200 and the earliest attack at -50 it returns -200, and passing
    /// that to TranslateTime moves the earliest event to 0. If nothing is negative it returns 0.
    /// </summary>
    public int GetTranslateTime()
    {
        int translateTime = 0;
        if (isSummoned)
        {
            if (summonTime < translateTime)
            {
                translateTime = summonTime;
            }
        }

        foreach (KeyValuePair<int, MoveTimeSpan> kv2 in moveInfos)
        {
            if (kv2.Key < translateTime)
            {
                translateTime = kv2.Key;
            }
            break;
        }

        foreach (KeyValuePair<int, AttackTimeSpan> kv2 in attackInfos)
        {
            if (kv2.Key < translateTime)
            {
                translateTime = kv2.Key;
            }
            break;
        }
        foreach (KeyValuePair<int, BuffTimeSpan> kv2 in stunBuffInfos)
        {
            if (kv2.Key < translateTime)
            {
                translateTime = kv2.Key;
            }
            break;
        }
        foreach (KeyValuePair<int, BuffTimeSpan> kv2 in skillBuffInfos)
        {
            if (kv2.Key < translateTime)
            {
                translateTime = kv2.Key;
            }
            break;
        }

        return translateTime;
    }

    /// <summary>
    /// Subtracts deltaTime from every stored time. Because the dictionaries are keyed by start
    /// time, each is emptied into a scratch list and its spans re-added under their new keys; the
    /// re-adds also flatten move y values and reset the current stun and skill spans to the last
    /// one in start order.
    /// </summary>
    public void TranslateTime(int deltaTime)
    {
        if (deltaTime == 0)
        {
            return;
        }
        deadTime -= deltaTime;
        if(isSummoned)
        {
            summonTime -= deltaTime;
        }
        tempMoveList.Clear();
        foreach (KeyValuePair<int, MoveTimeSpan> kv2 in moveInfos)
        {
            tempMoveList.Add(kv2.Value);
        }
        moveInfos.Clear();

        foreach (MoveTimeSpan span in tempMoveList)
        {
            span.startTime -= deltaTime;
            span.endTime -= deltaTime;
            AddMoveTimeSpan(span);
        }
        tempMoveList.Clear();

        tempAttackList.Clear();
        foreach (KeyValuePair<int, AttackTimeSpan> kv2 in attackInfos)
        {
            tempAttackList.Add(kv2.Value);
        }
        attackInfos.Clear();

        foreach (AttackTimeSpan span in tempAttackList)
        {
            span.startTime -= deltaTime;
            span.endTime -= deltaTime;
            if(span.isCast)
            {
                // castTime is shifted only for cast attacks; hitTime is shifted for every attack.
                span.castTime -= deltaTime;
            }
            span.hitTime -= deltaTime;
            AddAttackTimeSpan(span);
        }
        tempAttackList.Clear();

        tempStunBuffList.Clear();
        foreach (KeyValuePair<int, BuffTimeSpan> kv in stunBuffInfos)
        {
            tempStunBuffList.Add(kv.Value);
        }
        stunBuffInfos.Clear();
        foreach (BuffTimeSpan span in tempStunBuffList)
        {
            span.startTime -= deltaTime;
            span.endTime -= deltaTime;
            AddStunBuffTimeSpan(span);
        }

        tempSkillBuffList.Clear();
        foreach (KeyValuePair<int, BuffTimeSpan> kv in skillBuffInfos)
        {
            tempSkillBuffList.Add(kv.Value);
        }
        skillBuffInfos.Clear();

        foreach (BuffTimeSpan span in tempSkillBuffList)
        {
            span.startTime -= deltaTime;
            span.endTime -= deltaTime;
            AddSkillBuffTimeSpan(span);
        }
    }

    /// <summary>
    /// Fails when two neighbouring spans in start order share a type. Unknown spans are logged and
    /// skipped without becoming the left neighbour, so MoveAhead, Unknown, MoveAhead still fails.
    /// </summary>
    public bool ValidateMoveInfos()
    {
        MoveTimeSpan leftSpan = null, rightSpan = null;
        bool isFirstSpan = true;
        foreach (KeyValuePair<int, MoveTimeSpan> kv in moveInfos)
        {
            rightSpan = kv.Value;
            if (rightSpan.type == TimeSpanType.Unknown)
            {
                Debug.LogError(string.Format("Invalid Move TimeSpan"));
                continue;
            }

            if (isFirstSpan)
            {
                isFirstSpan = false;
            }
            else
            {
                if (rightSpan.type == leftSpan.type)
                {
                    // Message
                    Debug.LogError(string.Format("Duplicate Move Info"));

                    // Return False
                    return false;
                }
            }

            leftSpan = rightSpan;
        }

        return true;
    }

    /// <summary>
    /// Joins each run of neighbouring same-type spans into its first span, which takes the last
    /// span's end time and end position. MoveAhead 0-500, MoveAhead 500-900, Dead 900-1200 becomes
    /// MoveAhead 0-900 and Dead 900-1200. Unlike ValidateMoveInfos, this treats Unknown spans like
    /// any other type.
    /// </summary>
    public void MergeMoveInfos()
    {
        // convert dictionary to list
        tempMoveList.Clear();
        foreach (KeyValuePair<int, MoveTimeSpan> kv in moveInfos)
        {
            tempMoveList.Add(kv.Value);
        }
        moveInfos.Clear();

        MoveTimeSpan leftSpan = null;
        MoveTimeSpan rightSpan = null;
        for (int i = 0; i < tempMoveList.Count; i++)
        {
            if (leftSpan == null)
            {
                leftSpan = tempMoveList[i];
                continue;
            }

            rightSpan = tempMoveList[i];
            if (rightSpan.type == leftSpan.type)
            {
                leftSpan.endTime = rightSpan.endTime;
                leftSpan.endPos = rightSpan.endPos;
                Debug.LogWarning(string.Format("Merge Move TimeSpan"));
            }
            else
            {
                AddMoveTimeSpan(leftSpan);
                leftSpan = rightSpan;
            }
        }
        // The span still open when the loop ends is added here.
        if(tempMoveList.Count > 0)
        {
            AddMoveTimeSpan(leftSpan);
        }
        tempMoveList.Clear();
    }

    public bool IsMoveTimeSpanExists(int startTime)
    {
        return moveInfos.ContainsKey(startTime);
    }

    public MoveTimeSpan GetMoveTimeSpan(int startTime)
    {
        if (IsMoveTimeSpanExists(startTime))
        {
            return moveInfos[startTime];
        }

        return null;
    }

    /// <summary>
    /// Rejects null and start-time duplicates, logging the duplicates. Every accepted span gets
    /// originPos.y as the y of both endpoints, so moves change only x and z.
    /// </summary>
    public void AddMoveTimeSpan(MoveTimeSpan span)
    {
        if (span == null)
        {
            return;
        }
        if (moveInfos.ContainsKey(span.startTime))
        {
            Debug.LogError(string.Format("Duplicate Move TimeSpan"));
            return;
        }
        span.startPos.y = originPos.y;
        span.endPos.y = originPos.y;
        moveInfos[span.startTime] = span;
    }

    public void ClearMoveTimeSpans()
    {
        moveInfos.Clear();
    }

    /// <summary>
    /// Marks every move span starting at or after deadTime as Dead and keeps only the first of
    /// them, so the soldier ends with one Dead span. Any attack whose hitTime is later than
    /// deadTime is then removed; a hit exactly at deadTime stays. This uses the parameter, not the
    /// deadTime field, and leaves the field unchanged.
    /// </summary>
    public void ModifyTypeOfMoveTimeSpansAfterDead(int deadTime)
    {
        bool hasDeadTime = false;

        MoveTimeSpan span = null;

        tempMoveList.Clear();
        foreach (KeyValuePair<int, MoveTimeSpan> kv in moveInfos)
        {
            span = kv.Value;
            if(kv.Key >= deadTime)
            {
                kv.Value.type = TimeSpanType.Dead;
                hasDeadTime = true;
                tempMoveList.Add(kv.Value);
                Debug.LogWarning(string.Format("Move After Dead"));
                continue;
            }
        }
        // Removal waits until enumeration has ended; index 0, the earliest Dead span, is kept.
        for (int i = 1; i < tempMoveList.Count; i++)
        {
            moveInfos.Remove(tempMoveList[i].startTime);
        }

        tempAttackList.Clear();
        // Attack spans are copied out first so they can be removed from the dictionary while the
        // copy is iterated.
        foreach (KeyValuePair<int, AttackTimeSpan> kv in attackInfos)
        {
            tempAttackList.Add(kv.Value);
        }
        foreach(AttackTimeSpan attackTimeSpan in tempAttackList)
        {
            if(attackTimeSpan.hitTime > deadTime)
            {
                Debug.LogError(string.Format("Attack at Time {0} attackTimeSpan.startTime After Die Time {1}", attackTimeSpan.startTime, deadTime));
                attackInfos.Remove(attackTimeSpan.startTime);
            }
        }
    }

    public bool IsAttackTimeSpanExists(int startTime)
    {
        return attackInfos.ContainsKey(startTime);
    }

    public AttackTimeSpan GetAttackTimeSpan(int startTime)
    {
        if (IsAttackTimeSpanExists(startTime))
        {
            return attackInfos[startTime];
        }

        return null;
    }

    public void AddAttackTimeSpan(AttackTimeSpan span)
    {
        if (span == null)
        {
            return;
        }
        // The first span at a start time wins; later ones are logged and dropped.
        if (attackInfos.ContainsKey(span.startTime))
        {
            Debug.LogError(string.Format("Duplicate Solider Attack TimeSpan At Time {0}", span.startTime));
            return;
        }
        attackInfos[span.startTime] = span;
    }

    public void ClearAttackTimeSpans()
    {
        attackInfos.Clear();
    }

    /// <summary>
    /// Clears moves and attacks only; buff spans and the current-buff references remain.
    /// </summary>
    public void Clear()
    {
        ClearMoveTimeSpans();
        ClearAttackTimeSpans();
    }

    /// <summary>
    /// Uses TimeSpan.Intersects, so a move that only touches the attack at an endpoint is left out.
    /// </summary>
    public List<MoveTimeSpan> FindMoveTimeSpansIntersectsAttackTimeSpan(AttackTimeSpan attackTimeSpan)
    {
        attackIntersectsList.Clear();
        foreach (KeyValuePair<int, MoveTimeSpan> kv in moveInfos)
        {
            if (kv.Value.Intersects(attackTimeSpan))
            {
                attackIntersectsList.Add(kv.Value);
            }
        }
        return attackIntersectsList;
    }

    /// <summary>
    /// An attack is abnormal when any move span overlapping it is not MoveAhead, for example when
    /// it overlaps a Dead span. An attack that overlaps no move at all is normal.
    /// </summary>
    public bool IsAttackAbnormal(AttackTimeSpan attackTimeSpan)
    {
        List<MoveTimeSpan> spanList = FindMoveTimeSpansIntersectsAttackTimeSpan(attackTimeSpan);
        foreach (MoveTimeSpan span in spanList)
        {
            if (span.type != TimeSpanType.MoveAhead)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Fails on the first abnormal attack; an empty attack set passes.
    /// </summary>
    public bool ValidateAttackTimeSpans()
    {
        foreach (KeyValuePair<int, AttackTimeSpan> kv in attackInfos)
        {
            if (IsAttackAbnormal(kv.Value))
            {
                return false;
            }
        }
        return true;
    }
}

public class TargetData
{
    public int gpos;
    public int hurt;
    public int heal;
    public bool dead;
    public int buffTime;
    public int reflectHurt;
    public int absorbHp;
    public AttackSpecialEffect special_effect;
}

/// <summary>
/// Shared start/end pair on the battle's integer time scale, plus the overlap test the validation
/// uses.
/// </summary>
public class TimeSpan
{
    public int startTime;
    public int endTime;
    public TimeSpanType type;

    public int ElapsedTime()
    {
        return endTime - startTime;
    }

    /// <summary>
    /// Overlap of half-open ranges: [0,100] and [50,200] give 50 &lt; 100, which is true; [0,100]
    /// and [100,200] give 100 &lt; 100, which is false, so spans that only touch do not intersect.
    /// </summary>
    public bool Intersects(TimeSpan rhs)
    {
        int maxStartTime = System.Math.Max(startTime, rhs.startTime);
        int minEndTime = System.Math.Min(endTime, rhs.endTime);

        return maxStartTime < minEndTime;
    }
}
