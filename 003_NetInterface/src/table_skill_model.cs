/*
 * Unity asset of skill model rows. Each row holds a float scope, multitarget as an int, integer
 * attack, fly, damage, hit and buff phases, a float attack ratio and an effect action name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class table_skill_model : ScriptableObject 
{
	public List<item_skill_model> items = new List<item_skill_model>();
}

[Serializable]
public class item_skill_model
{
    public int id;
    public float skill_scope;
    public int multitarget;
    public int attack_phase;
    public int fly_phase;
    public int dmg_phase;
    public int hit_phase;
    public int buff_phase;
    public float attack_ratio;
    public string effect_action;
} 
