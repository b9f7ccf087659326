/*
 * Unity asset of battle scene rows, each pairing an int id with a prefab name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class table_battle_scene : ScriptableObject 
{
    public List<item_battle_scene> items = new List<item_battle_scene>();
}

[Serializable]
public class item_battle_scene
{
    public int id;
    public string prefab;
} 
