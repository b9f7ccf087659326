/*
 * Unity asset of daily quest refresh rows, each pairing a Time count with a Cost.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class table_dailyquestrefresh : ScriptableObject
{
    public List<item_dailyquestrefresh> items = new List<item_dailyquestrefresh>();
}

[Serializable]
public class item_dailyquestrefresh
{
    public int Time;
    public int Cost;
} 
