/*
 * Unity asset of countries. Each row holds an ID, a name, an unlock level ID, description texts,
 * map and background names, RoadPoint and ActiveRoadPoint strings and a BossID.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class table_country : ScriptableObject
{
    public List<item_country> items = new List<item_country>();
}

[Serializable]
public class item_country
{
    public int CountryID;
    public string Name;
    public int UnlockByLevelID;
    public string Description;
    public string UnlockDescription;
    public string MapName;
    public string Background;
    public string RoadPoint;
    public string ActiveRoadPoint;
    public int BossID;
} 
