/*
 * Unity asset of items. Each row holds a name, icons, quality, sell and buy prices in gold and
 * gems, item type, stack size, body type, required level, a message and attribute values.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class table_item : ScriptableObject
{
    public List<item_item> items = new List<item_item>();
}

[Serializable]
public class item_item
{
    public int ID;
    public string Name;
    public string Icon;
    public int Quality;
    public string Texture_name;
    public int Sell_price;
    public int Buy_price_gold;
    public int Buy_price_gems;
    public int Item_type;
    public int StackNum;
    public int Body_type;
    public int Required_level;
    public string Message;
    public int Strong;
    public int Agility;
    public int Stamina;
    public int Intelligence;
    public int Cast_chance;
    public int Fragment_number;
    public int Output_gold;
    public int Output_gems;
    public int Effect;
    /// <summary>
    /// Output1 to Output3 each pair with the Chance field of the same number, giving three output
    /// slots per item.
    /// </summary>
    public int Output1;
    public int Chance1;
    public int Output2;
    public int Chance2;
    public int Output3;
    public int Chance3;
} 
