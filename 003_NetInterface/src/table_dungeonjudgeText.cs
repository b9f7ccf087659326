/*
 * Unity asset whose rows carry an int Type plus die, soldier, hero and skill count fields, all
 * stored as strings.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class table_dungeonjudgeText : ScriptableObject
{
    public List<item_dungeonjudgeText> items = new List<item_dungeonjudgeText>();
}

[Serializable]
public class item_dungeonjudgeText
{
    public int Type;
    public string dieCount;
    public string soldierCount;
    public string heroCount;
    public string skillCount;
} 
