/*
 * Unity asset of food purchase rows holding Times, Price and RegenValue, all as integers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class table_foodbuy : ScriptableObject
{
    public List<item_foodbuy> items = new List<item_foodbuy>();
}

[Serializable]
public class item_foodbuy
{
    public int Times;
    public int Price;
    public int RegenValue;
} 
