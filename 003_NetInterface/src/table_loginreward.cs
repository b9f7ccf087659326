/*
 * Unity asset of login reward rows, each with a Level, a Second count as an int and Rewards as a
 * string.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class table_loginreward : ScriptableObject 
{
    public List<item_loginreward> items = new List<item_loginreward>();
}

[Serializable]
public class item_loginreward
{
    public int Level;
    public int Second;
    public string Rewards;
} 
