/*
 * Unity asset of skill position rows, giving each Pos a NeedLevel and a CostGem.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class table_skillpos : ScriptableObject 
{
	public List<item_skillpos> items = new List<item_skillpos>();
}

[Serializable]
public class item_skillpos
{
    public int Pos;
    public int NeedLevel;
    public int CostGem;
}
