/*
 * Unity asset of dungeon levels, identified by LevelID and belonging to a CityID.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class table_dungeon : ScriptableObject
{
    public List<item_dungeon> items = new List<item_dungeon>();
}

[Serializable]
public class item_dungeon
{
    public int LevelID;
    public int CityID;
    public string Type;
    /// <summary>
    /// PriorLevelID, FoodNeeded and RewardID are stored as strings, so any code that reads them as
    /// numbers has to parse them.
    /// </summary>
    public string PriorLevelID;
    public int UnlockLevel;
    public string Description;
    public string IconName;
    public string FoodNeeded;
    public int InitialEnemyInfoID;
    public int VictoryReq;
    public string RewardID;
    public int RecruitSoldierID;
    public int background;
    public int EnemyAvatarID;
} 
