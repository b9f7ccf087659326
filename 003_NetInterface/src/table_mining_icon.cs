/*
 * Unity asset of mining icon rows, each holding an Id, an IsDig integer, an IconName and an
 * OpenIconName.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class table_mining_icon : ScriptableObject
{
    public List<item_mining_icon> items = new List<item_mining_icon>(); 
}

[Serializable]
public class item_mining_icon
{
    public int Id;
    public int IsDig;
    public string IconName;
    public string OpenIconName;
}
