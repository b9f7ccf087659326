/*
 * Unity asset of map road rows, each with a CountryID, a RoadID, integer PosX and PosY, and a road
 * prefab name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class table_map : ScriptableObject 
{
    public List<item_map> items = new List<item_map>();
}

[Serializable]
public class item_map
{
    public int CountryID;
    public int RoadID;
    public int PosX;
    public int PosY;
    public string Road_prefab;
} 
