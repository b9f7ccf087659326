/*
 * Unity asset of shop icon rows. Each row holds icon and item names, the currency sold, a
 * quantity, an integer SaleType and Prize, a MoneyType string, a discount and a description.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class table_shop_icons : ScriptableObject 
{
    public List<item_shop_icons> items = new List<item_shop_icons>();
}

[Serializable]
public class item_shop_icons
{
    public int ID;
    public string Icon;
    public string ItemName;
    public string CurrencySold;
    public int Quantity;
    public int SaleType;
    public string MoneyType;
    public int Prize;
    public int Discount;
    public string Description;
} 
