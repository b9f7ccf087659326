/*
 * Unity asset of hero rows by Level. Each row holds experience values, four base attributes each
 * with a matching Add field, a SoldierNumber and a SkillID.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class table_hero : ScriptableObject
{
    public List<item_hero> items = new List<item_hero>();
}

[Serializable]
public class item_hero
{
    public int Level;
    public int SoldierExp;
    public int HeroExp;
    public int Strong;
    public int Agility;
    public int Stamina;
    public int Intelligence;
    public int StrongAdd;
    public int AgilityAdd;
    public int StaminaAdd;
    public int IntelligenceAdd;
    public int SoldierNumber;
    public int SkillID;
} 
