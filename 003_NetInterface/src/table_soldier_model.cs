/*
 * Unity asset of soldier model rows. Each row holds a prefab name, left and right weapon numbers,
 * physical_attack, attack and dead sounds, height and radius, two smoke effect numbers and roar
 * sounds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class table_soldier_model : ScriptableObject
{
    public List<item_soldier_model> items = new List<item_soldier_model>();
}

[Serializable]
public class item_soldier_model
{
    public int id;
    public string prefab;
    public int left_weapon;
    public int right_weapon;
    public int physical_attack;
    public string attack_sound;
    public int solider_height;
    public int solider_radius;
    public int smoke_effect;
    public int hitback_smoke_effect;
    public int dead_sound;
    public string roar_sounds;
} 
