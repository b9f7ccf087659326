/*
 * Indexes a server fight report by soldier and time so its consistency can be checked. LoadReport
 * fills in hero attacks per side, then builds sorted dictionaries of moves, attacks and buff
 * entries per soldier position (gpos), keyed by each flip's curTime. CheckSoliderInfos then
 * derives each soldier's death time from attack results and hero attacks, which must already be
 * loaded, and logs any move or attack a soldier makes after dying. Problems are only logged; the
 * loaded data is never corrected.
 */
using UnityEngine;
using System.Collections.Generic;
using core;

using core.fightReport;

public class ServerBattleReport
{
    // Report Solider Infos
    public Dictionary<int, fightSoldierInfo> dictSoliders = new Dictionary<int, fightSoldierInfo>();
    /// <summary>
    /// Outer key is gpos, inner key is the flip's curTime; a soldier has at most one move per flip,
    /// and a later one in the same flip replaces the earlier.
    /// </summary>
    public Dictionary<int, SortedDictionary<int, fightMoveInfo>> dictSoliderMoves = new Dictionary<int, SortedDictionary<int, fightMoveInfo>>();
    public Dictionary<int, SortedDictionary<int, fightSoldierAttackInfo>> dictSoliderAttacks = new Dictionary<int, SortedDictionary<int, fightSoldierAttackInfo>>();
    /// <summary>
    /// Holds every buff entry from the flips, whatever kind of buff it is.
    /// </summary>
    public Dictionary<int, SortedDictionary<int, fightSoldierBuffInfo>> dictSoliderStuns = new Dictionary<int, SortedDictionary<int, fightSoldierBuffInfo>>();
    /// <summary>
    /// First recorded death time per gpos, filled in by CalculateSoliderDieTimes and not cleared by
    /// UnloadReport.
    /// </summary>
    public Dictionary<int, int> dictSoliderDieTimes = new Dictionary<int, int>();
    private List<fightMoveInfo> tempMoveInfoList = new List<fightMoveInfo>();

    /// <summary>
    /// Hero attacks keyed by flip time: left holds the atk side's hero and right the def side's.
    /// </summary>
    public Dictionary<int, fightHeroAttack> dictLeftHeroAttacks = new Dictionary<int, fightHeroAttack>();
    public Dictionary<int, fightHeroAttack> dictRightHeroAttacks = new Dictionary<int, fightHeroAttack>();

    /// <summary>
    /// Clears and refills the soldier dictionaries but not the hero ones or the die times. A gpos
    /// found twice is logged and the later entry wins, so a defender overwrites an attacker with
    /// the same gpos.
    /// </summary>
    public void LoadSoliderInfos(core.fightReport.data data)
    {
        dictSoliders.Clear();
        dictSoliderMoves.Clear();
        dictSoliderAttacks.Clear();
        dictSoliderStuns.Clear();

        foreach (fightSoldierInfo info in data.atk.soldiers)
        {
            if (dictSoliders.ContainsKey(info.gpos))
            {
                Debug.LogError(string.Format("Solider {0} Duplicate", info.gpos));
            }
            dictSoliders[info.gpos] = info;
        }
        foreach (fightSoldierInfo info in data.def.soldiers)
        {
            if (dictSoliders.ContainsKey(info.gpos))
            {
                Debug.LogError(string.Format("Solider {0} Duplicate", info.gpos));
            }
            dictSoliders[info.gpos] = info;
        }

        // Each move, attack or buff is filed under the curTime of the flip it came from.
        foreach (fightFlipInfo flipInfo in data.flips)
        {
            foreach (fightMoveInfo info in flipInfo.moveInfos)
            {
                if (!dictSoliderMoves.ContainsKey(info.gpos))
                {
                    dictSoliderMoves[info.gpos] = new SortedDictionary<int, fightMoveInfo>();
                }
                dictSoliderMoves[info.gpos][flipInfo.curTime] = info;
            }
            foreach (fightSoldierAttackInfo info in flipInfo.attackInfos)
            {
                if (!dictSoliderAttacks.ContainsKey(info.gpos))
                {
                    dictSoliderAttacks[info.gpos] = new SortedDictionary<int, fightSoldierAttackInfo>();
                }
                dictSoliderAttacks[info.gpos][flipInfo.curTime] = info;
            }
            foreach (fightSoldierBuffInfo info in flipInfo.buffInfos)
            {
                if (!dictSoliderStuns.ContainsKey(info.gpos))
                {
                    dictSoliderStuns[info.gpos] = new SortedDictionary<int, fightSoldierBuffInfo>();
                }
                dictSoliderStuns[info.gpos][flipInfo.curTime] = info;
            }
        }
    }

    /// <summary>
    /// Rebuilds death times from scratch. Sources are read in this order: soldiers' own attack
    /// entries, the targets in each attack's effects, then left and right hero attacks. A gpos
    /// keeps the first time found and later ones are logged. Within one soldier attacks are visited
    /// in time order, but soldiers are visited in Dictionary order, so the kept time is not always
    /// the earliest.
    /// </summary>
    public void CalculateSoliderDieTimes()
    {
        dictSoliderDieTimes.Clear();

        foreach (KeyValuePair<int, SortedDictionary<int, fightSoldierAttackInfo>> kv in dictSoliderAttacks)
        {
            foreach (KeyValuePair<int, fightSoldierAttackInfo> kv2 in kv.Value)
            {
                // The attacking soldier itself can be marked dead by its own attack entry.
                if (kv2.Value.isDie == 1)
                {
                    if (dictSoliderDieTimes.ContainsKey(kv2.Value.gpos))
                    {
                        Debug.LogError(string.Format("Solider {0} Already Die", kv2.Value.gpos));
                    }
                    else
                    {
                        dictSoliderDieTimes[kv2.Value.gpos] = kv2.Key;
                    }
                }
                // Each effect target that died is given the time of the attack that hit it.
                foreach (fightAttackEffectInfo effect in kv2.Value.effectInfo)
                {
                    if (effect.isDie == 1)
                    {
                        if (dictSoliderDieTimes.ContainsKey(effect.gpos))
                        {
                            Debug.LogError(string.Format("Solider {0} Already Die", effect.gpos));
                        }
                        else
                        {
                            dictSoliderDieTimes[effect.gpos] = kv2.Key;
                        }
                    }
                }
            }
        }

        // Hero kills use the hero attack's flip time; the hero dictionaries must be loaded first.
        foreach (KeyValuePair<int, fightHeroAttack> kv in dictLeftHeroAttacks)
        {
            foreach (fightHeroAttackSoldierInfo info in kv.Value.atkSoldierInfos)
            {
                if (info.isDie == 1)
                {
                    if (dictSoliderDieTimes.ContainsKey(info.gpos))
                    {
                        Debug.LogError(string.Format("Solider {0} Already Die", info.gpos));
                    }
                    else
                    {
                        dictSoliderDieTimes[info.gpos] = kv.Key;
                    }
                }
            }
        }

        foreach (KeyValuePair<int, fightHeroAttack> kv in dictRightHeroAttacks)
        {
            foreach (fightHeroAttackSoldierInfo info in kv.Value.atkSoldierInfos)
            {
                if (info.isDie == 1)
                {
                    if (dictSoliderDieTimes.ContainsKey(info.gpos))
                    {
                        Debug.LogError(string.Format("Solider {0} Already Die", info.gpos));
                    }
                    else
                    {
                        dictSoliderDieTimes[info.gpos] = kv.Key;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Logs behaviour after death for one soldier. Soldiers without a death time are skipped, and
    /// one lacking either move or attack data is logged and skipped entirely.
    /// </summary>
    public void CheckSoliderBehaviorAfterDie(int gpos)
    {
        if (!dictSoliderDieTimes.ContainsKey(gpos))
        {
            return;
        }

        if (!dictSoliderMoves.ContainsKey(gpos))
        {
            Debug.LogError(string.Format("Solider {0} does not Has Move Infos !", gpos));
            return;
        }
        if (!dictSoliderAttacks.ContainsKey(gpos))
        {
            Debug.LogError(string.Format("Solider {0} does not Has Attack Infos", gpos));
            return;
        }

        int dieTime = dictSoliderDieTimes[gpos];
        SortedDictionary<int, fightMoveInfo> dictMoveInfo = dictSoliderMoves[gpos];
        foreach (KeyValuePair<int, fightMoveInfo> kv in dictMoveInfo)
        {
            // moveDir 0 is treated as no move and never reported.
            if (kv.Value.moveDir == 0)
            {
                continue;
            }
            // A move must start at least 100 before death: with death at 1000, a move at 900
            // passes but one at 950 is logged.
            if (kv.Key + 100 <= dieTime)
            {
                continue;
            }
            Debug.LogError(string.Format("Solider {0} Die At Time {1}, Move After Die At Time {2}", gpos, dictSoliderDieTimes[gpos], kv.Key));
            Debug.LogError(string.Format("gpos={0}, moveDir={1}, moveDist={2}", kv.Value.gpos, kv.Value.moveDir, kv.Value.moveDist));
        }
        SortedDictionary<int, fightSoldierAttackInfo> dictAttackInfo = dictSoliderAttacks[gpos];
        foreach (KeyValuePair<int, fightSoldierAttackInfo> kv in dictAttackInfo)
        {
            // Attacks at or before the death time pass, so an attack in the same flip as the death
            // is allowed.
            if (kv.Key <= dieTime)
            {
                continue;
            }
            Debug.LogError(string.Format("Solider {0} Die At Time {1}, Attack After Die At Time {2}", gpos, dictSoliderDieTimes[gpos], kv.Key));
        }
    }

    /// <summary>
    /// Die times must be calculated before the per-soldier checks; running this after LoadReport
    /// includes hero kills.
    /// </summary>
    public void CheckSoliderInfos()
    {
        CalculateSoliderDieTimes();
        foreach (KeyValuePair<int, fightSoldierInfo> kv in dictSoliders)
        {
            CheckSoliderBehaviorAfterDie(kv.Key);
        }
    }

    public void BuildSoliderBehaviors()
    {

    }

    public void BuildSingleSoliderBehaviors(int gpos)
    {

    }

    /// <summary>
    /// The atk side's hero goes to the left dictionary and the def side's to the right; the first
    /// attack at a given time is kept and duplicates are logged.
    /// </summary>
    public void LoadHeroInfos(core.fightReport.data data)
    {
        dictLeftHeroAttacks.Clear();
        dictRightHeroAttacks.Clear();

        foreach (fightFlipInfo info in data.flips)
        {
            if(info.atkHeroInfo != null)
            {
                if(dictLeftHeroAttacks.ContainsKey(info.curTime))
                {
                    Debug.LogError(string.Format("Left Hero Duplicate Attack At Time {0}", info.curTime));
                }
                else
                {
                    dictLeftHeroAttacks[info.curTime] = info.atkHeroInfo;
                }
            }
            if(info.defHeroInfo !=null)
            {
                if(dictRightHeroAttacks.ContainsKey(info.curTime))
                {
                    Debug.LogError(string.Format("Right Hero Duplicate Attack At Time {0}", info.curTime));
                }
                else
                {
                    dictRightHeroAttacks[info.curTime] = info.defHeroInfo;
                }
            }
        }
    }

    /// <summary>
    /// Heroes are loaded before soldiers; neither load reads the other's data, and die times are
    /// computed only by CheckSoliderInfos.
    /// </summary>
    public void LoadReport(core.fightReport.data data)
    {
        LoadHeroInfos(data);
        LoadSoliderInfos(data);
    }

    /// <summary>
    /// Empties all loaded report data; dictSoliderDieTimes keeps its values until the next
    /// CalculateSoliderDieTimes.
    /// </summary>
    public void UnloadReport()
    {
        dictLeftHeroAttacks.Clear();
        dictRightHeroAttacks.Clear();
        dictSoliders.Clear();
        dictSoliderMoves.Clear();
        dictSoliderAttacks.Clear();
        dictSoliderStuns.Clear();
    }
}
