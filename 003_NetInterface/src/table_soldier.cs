/*
 * Unity asset of soldier rows. Each row holds base attack, defence and HP with matching Add_*_F
 * fields, activation and upgrade costs, an initial level, a prefab number and display texts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class table_soldier : ScriptableObject 
{
	public List<item_soldier> items = new List<item_soldier>();
}

[Serializable]
public class item_soldier
{
    public int Id;
    public string Name;
    public int Max_Level;
    public int Type;
    public int Attack;
    public int Defence;
    public int HP;
    public int Add_Attack_F;
    public int Add_Defence_F;
    public int Add_HP_F;
    public int Reset_ID;
    /// <summary>
    /// NextIDs is a single string, unlike the int Reset_ID above it.
    /// </summary>
    public string NextIDs;
    public int ActiveGem;
    public int ActiveGold;
    public int NextGold;
    public int NextCD;
    public int InitLv;
    public string soldier_country;
    public int Prefab;
    public string iconName;
    public string massage;
    /// <summary>
    /// Three numbered specialIcon and specialText pairs follow.
    /// </summary>
    public string specialIcon_1;
    public string specialText_1;
    public string specialIcon_2;
    public string specialText_2;
    public string specialIcon_3;
    public string specialText_3;
    public int Soldier_Type;
    public int Soldier_Level;
} 
