/*
 * Unity asset that maps each HeroLevel to a GoldBonus, one pair per row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class table_exchangeherobonus : ScriptableObject
{
    public List<item_exchangeherobonus> items = new List<item_exchangeherobonus>();
}

[Serializable]
public class item_exchangeherobonus
{
    public int HeroLevel;
    public int GoldBonus;
}
