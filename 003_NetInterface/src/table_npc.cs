/*
 * Unity asset of NPC rows. SoldierIdList is a single string, and the string fields start empty
 * rather than null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class table_npc : ScriptableObject 
{
    public List<item_npc> items = new List<item_npc>();
}

[Serializable]
public class item_npc
{
    public int ID;
    public string Name = string.Empty;
    public string SoldierIdList = string.Empty;
    public int HeroId;
    public int RefreshSoldier;
} 
