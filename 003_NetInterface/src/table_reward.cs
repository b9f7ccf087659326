/*
 * Unity asset of reward rows, each a RewardID with a Type string, an ItemID, a Num, a description
 * and a Chance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class table_reward : ScriptableObject
{
    public List<item_reward> items = new List<item_reward>();
}

[Serializable]
public class item_reward
{
    public int RewardID;
    public string Type;
    public int ItemID;
    public int Num;
    public string Description;
    public int Chance;
} 
