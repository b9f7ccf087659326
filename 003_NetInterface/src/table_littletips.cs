/*
 * Unity asset table_tips holding tip texts, each with an int tipsid.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class table_tips : ScriptableObject
{
    public List<item_tips> items = new List<item_tips>();
}

[Serializable]
public class item_tips
{
    public int tipsid;
    public string tips;
}
