/*
 * Unity asset of effects, each with an id, a type, a prefab name, a first float offset pair, a
 * float time and a second float offset pair.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class table_effect : ScriptableObject
{
    public List<item_effect> items = new List<item_effect>();
}

[Serializable]
public class item_effect
{
    public int id;
    public int type;
    public string prefab;
    public float offset_x;
    public float offsex_y;
    public float time;
    public float offset2_x;
    public float offset2_y;
} 
