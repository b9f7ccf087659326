using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Unity asset of mining rows by ID and Layer, in which RewardIDs, Chances and pos are all stored
/// as strings.
/// </summary>
public class table_mining : ScriptableObject 
{
    public List<item_mining> items = new List<item_mining>();
}

[Serializable]
public class item_mining
{
    public int ID;
    public int Layer;
    public string RewardIDs;
    public string Chances;
    public string pos;
}
