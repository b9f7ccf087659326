/*
 * Unity asset that pairs each scene type number with a prefab name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class table_scene : ScriptableObject
{
    public List<item_scene> items = new List<item_scene>();
}

[Serializable]
public class item_scene
{
    public int type;
    public string prefab_name;
} 
