/*
 * Unity asset of wanted crime rows, each an ID with a Crime string.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class table_wanted_crime : ScriptableObject 
{
	public List<item_wanted_crime> items = new List<item_wanted_crime>();

}

[Serializable]
public class item_wanted_crime
{
    public int ID;
    public string Crime;
} 
