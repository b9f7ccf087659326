/*
 * Unity asset of battle positions, where each pos number has integer x and y values for a left
 * side and a right side.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class table_battle_scene_pos : ScriptableObject 
{
    public List<item_battle_scene_pos> items = new List<item_battle_scene_pos>();
}

[Serializable]
public class item_battle_scene_pos
{
    public int pos;
    public int left_x;
    public int left_y;
    public int right_x;
    public int right_y;
} 
