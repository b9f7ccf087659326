/*
 * Unity asset of hero model rows by hero_id. Each row holds prefab, weapon and pet prefab names as
 * strings, two icon names, integer height and radius, and roar_sounds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class table_hero_model : ScriptableObject 
{
    public List<item_hero_model> items = new List<item_hero_model>();
}
[Serializable]
public class item_hero_model
{
    public int hero_id;
    public string prefable;
    public string left_weapon_id;
    public string right_weapon_id;
    public string pet_prefable;
    public string hero_icon;
    public string small_icon;
    public int hero_height;
    public int hero_radius;
    public string roar_sounds;
} 
