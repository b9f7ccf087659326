/*
 * Filters Unity console logging during battles: soldier messages print only when their gpos is
 * registered in a static set, and hero messages only when that side's flag is raised. All state is
 * static and shared, so registrations last until removed or cleared.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BattleDebug
{
    private static HashSet<int> _interestedSoliders = new HashSet<int>();
    /// <summary>
    /// Index 0 is the attacker side and index 1 the other side, the mapping used by
    /// IsInterestedHero and SetInterestedHero.
    /// </summary>
    private static bool[] _interestedHeros = new bool[2];
    
    public static void LogSoliderMessage(int gpos, string message) {
        LogSolider(gpos, message);
    }
    
    public static void LogHeroMessage(bool isAttacker, string message) {
        LogHero(isAttacker, message);
    }
    
    public static bool IsInterestedSolider(int gpos) {
        return _interestedSoliders.Contains(gpos);
    }

    public static void ClearInterestedSoliders() {
        _interestedSoliders.Clear();
    }

    /// <summary>
    /// Adding a gpos that is already present has no effect.
    /// </summary>
    public static void AddInterestedSolider(int gpos) {
        _interestedSoliders.Add(gpos);
    }

    public static void RemoveInterestedSolider(int gpos) {
        _interestedSoliders.Remove(gpos);
    }

    /// <summary>
    /// For example, after AddInterestedSolider(5), LogSolider(5, msg) prints and LogSolider(6, msg)
    /// stays silent.
    /// </summary>
    public static void LogSolider(int gpos, string message) {
        if (IsInterestedSolider(gpos)) {
            Debug.Log(message);
        }
    }

    public static bool IsInterestedHero(bool isAttacker) {
        return isAttacker ? _interestedHeros[0] : _interestedHeros[1];
    }

    public static void SetInterestedHero(bool isAttacker, bool interested) {
        if (isAttacker) {
            _interestedHeros[0] = interested;
        } else {
            _interestedHeros[1] = interested;
        }
    }

    public static void ClearInterestedHeros() {
        _interestedHeros[0] = false;
        _interestedHeros[1] = false;
    }

    public static void LogHero(bool isAttacker, string message) {
        if (IsInterestedHero(isAttacker)) {
            Debug.Log(message);
        }
    }

    public static void ClearAllInterestedInfos() {
        ClearInterestedSoliders();
        ClearInterestedHeros();
    }
}
