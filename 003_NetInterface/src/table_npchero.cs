/*
 * Unity asset of NPC hero rows, each with a name, Massage text, four attributes, Skill as a
 * string, a Hero_Id and a level.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class table_npchero : ScriptableObject
{
    public List<item_npchero> items = new List<item_npchero>();
}

[Serializable]
public class item_npchero
{
    public int ID;
    public string Name;
    public string Massage;
    public int Strong;
    public int Agilty;
    public int Stamina;
    public int Intelligence;
    public string Skill;
    public int Hero_Id;
    public int level;
} 
