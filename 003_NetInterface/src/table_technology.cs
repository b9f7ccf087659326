/*
 * Unity asset of technology rows. Each row holds requirements, upgrade gold and time, four
 * material costs, the affected soldier types, a set of integer stat bonuses, a grid location and
 * an icon name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class table_technology : ScriptableObject 
{
    public List<item_technology> items = new List<item_technology>();
}

[Serializable]
public class item_technology
{
    public int ID;
    public int TypeID;
    /// <summary>
    /// level is a string, while RequiredLv is an int.
    /// </summary>
    public string level;
    public string Name;
    public string Comment;
    public int RequiredLv;
    public int PreTypeIDs;
    public int UpdateGold;
    public int UpdateTime;
    public int CostMetrial1;
    public int CostMetrial2;
    public int CostMetrial3;
    public int CostMetrial4;
    /// <summary>
    /// EffectSoldierTypes is one string, not a list.
    /// </summary>
    public string EffectSoldierTypes;
    public int Attack;
    public int Defence;
    public int HP;
    public int Move_Speed;
    public int Knockback_Power;
    public int Antiknockback_Power;
    public int AtkRate;
    public int AtkRange;
    public int Critical;
    public int Dodge;
    public int Stun;
    public int Hp_Recover;
    public int Hp_Steal;
    public int Damage_Reflection;
    public int Magic_Resist;
    public int Hit_Chance;
    public int Tenacity;
    /// <summary>
    /// Location_X and Location_Y are integer positions.
    /// </summary>
    public int Location_X;
    public int Location_Y;
    public string icon_name;
} 
