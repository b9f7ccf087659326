/*
 * Unity asset of movie sound rows, each with an ID, a Name and a float Volumn.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class table_moviesound : ScriptableObject
{
    public List<item_moviesound> items = new List<item_moviesound>();
}

[Serializable]
public class item_moviesound
{
    public int ID;
    public string Name;
    public float Volumn;
} 
