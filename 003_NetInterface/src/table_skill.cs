/*
 * Unity asset of skill rows. Each row holds a cooldown, timed, rate and attack power groups that
 * each pair an int with a string property, plus knockback, stun, targeting, effect and upgrade
 * cost fields.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class table_skill : ScriptableObject 
{
	public List<item_skill> items = new List<item_skill>();
}

[Serializable]
public class item_skill
{
    public int Id;
    public int TypeId;
    public string Name;
    public string Comment;
    public int CD;
    public int TimeBasePower;
    public string TimePowerProp;
    public int TimeParam;
    public int UpdateCost;
    public int Rate;
    public string RateProp;
    public int RateParam;
    public int AtkBasePower;
    public string AtkPowerProp;
    public int BeatBack;
    public int Stun;
    public string SkillTargetType;
    public int SkillTargetCnt;
    public int SkillEff;
    public string SkillEffValue1;
    public string IconName;
    /// <summary>
    /// Skill_Eff is an int that is separate from the SkillEff field above.
    /// </summary>
    public int Skill_Eff;
    public int UpdateCost_sc;
} 
