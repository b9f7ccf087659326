/*
 * Arena point reward table stored as a Unity asset; each row covers a rank range with gold and gem
 * amounts and their degression values.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class table_arena_integralreward : ScriptableObject
{
    public List<item_arena_integralreward> items = new List<item_arena_integralreward>();
}

[Serializable]
public class item_arena_integralreward
{
    public int Rank_Start;
    public int Rank_End;
    public int Gold;
    public int GoldDegression;
    public int Gem;
    public int GemDegression;
}
