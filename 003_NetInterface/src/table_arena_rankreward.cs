/*
 * Arena rank reward table asset; each row gives a rank id, a name, a point limit and reward id
 * text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class table_arena_rankreward : ScriptableObject
{
    public List<item_arena_rankreward> items = new List<item_arena_rankreward>();
}

[Serializable]
public class item_arena_rankreward
{
    public int RankID;
    public string RankName;
    public int IntegralLimited;
    public string RewardID;
}
