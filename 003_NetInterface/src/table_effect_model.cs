/*
 * Unity asset whose rows have the same layout as the effect table: id, type, prefab, two float
 * offset pairs and a float time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class table_effect_model : ScriptableObject
{
    public List<item_effect_model> items = new List<item_effect_model>();
}

[Serializable]
public class item_effect_model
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
