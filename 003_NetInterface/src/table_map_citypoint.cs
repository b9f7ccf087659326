/*
 * Unity asset of map city points. Each row holds a CountryID, a Seq, an integer position, a
 * CityID, and one prefab name each for the disabled, normal, active and finished states.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class table_map_citypoint : ScriptableObject 
{
    public List<item_map_citypoint> items = new List<item_map_citypoint>();
}
[Serializable]
public class item_map_citypoint
{
    public int CountryID;
    public int Seq;
    public int PosX;
    public int PosY;
    public string Disable_prefab;
    public string Normal_prefab;
    public string Active_prefab;
    public string Finish_prefab;
    public int CityID;
} 
