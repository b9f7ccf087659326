/*
 * Unity asset of colour rows, each an ID with integer R, G, B and A channels.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class table_color : ScriptableObject
{
    public List<item_color> items = new List<item_color>();
}

[Serializable]
public class item_color
{
    public int ID;
    public int R;
    public int G;
    public int B;
    public int A;
} 
