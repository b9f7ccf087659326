/*
 * Unity asset of cities. Each row carries a CountryID, name and icon strings, two unlock fields, a
 * CutSceneID, a description and integer PosX and PosY values.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class table_city : ScriptableObject
{
    public List<item_city> items = new List<item_city>();
}

[Serializable]
public class item_city
{
    public int CityID;
    public int CountryID;
    public string CityName;
    public string CityIconID;
    public int UnlockByLevelID;
    public int UnlockByLevel;
    public int CutSceneID;
    public string Description;
    public int PosX;
    public int PosY;    
} 
