/*
 * Unity asset of dungeon event rows, each an ID with FuncConds, EventTrig and FuncOpen held as
 * strings.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class table_dungeonevent : ScriptableObject 
{
    public List<item_dungeonevent> items = new List<item_dungeonevent>();
}

[Serializable]
public class item_dungeonevent
{
    public int ID;
    public string FuncConds;
    public string EventTrig;
    public string FuncOpen;
}
