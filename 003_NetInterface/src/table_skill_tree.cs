/*
 * Unity asset of skill tree rows, each with an Id, a TypeId, a Name and an IconName.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class table_skill_tree : ScriptableObject 
{
	public List<item_skill_tree> items = new List<item_skill_tree>();
}

[Serializable]
public class item_skill_tree
{
    public int Id;
    public int TypeId;
    public string Name;
    public string IconName;
} 
