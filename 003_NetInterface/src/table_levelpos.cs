/*
 * Unity asset that gives each level id an integer x and y position.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class table_levelpos : ScriptableObject 
{
    public List<item_levelpos> items = new List<item_levelpos>();
}

[Serializable]
public class item_levelpos
{
    public int id;
    public int x;
    public int y;
} 
