/*
 * Unity asset of exchange rows, one per PurchaseTimes value, giving GemCost, Discount, GoldGain
 * and Bonus as integers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class table_exchangecost : ScriptableObject
{
    public List<item_exchangecost> items = new List<item_exchangecost>();
}

[Serializable]
public class item_exchangecost
{
    public int PurchaseTimes;
    public int GemCost;
    public int Discount;
    public int GoldGain;
    public int Bonus;
} 
