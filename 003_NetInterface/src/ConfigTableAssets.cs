/*
 * Defines two ScriptableObject table assets. Each holds a list of [Serializable] row classes, so
 * Unity can save the rows inside the asset.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class table_countrymsg : ScriptableObject
{
    public List<item_countrymsg> items = new List<item_countrymsg>();
}

[Serializable]
public class item_countrymsg
{
    public int ID;
}

//随机名字表(资源名 RandomName)
public class RandomNameTable : ScriptableObject
{
    public List<RandomNameConfig> configList = new List<RandomNameConfig>();
}

[Serializable]
public class RandomNameConfig
{
    public string nameType;
}
