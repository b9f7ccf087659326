/*
 * Unity asset of system message rows, each with an ID, message and tip texts, left and right
 * button labels and a ShowType string.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class table_systemmsg : ScriptableObject
{
    public List<item_systemmsg> items = new List<item_systemmsg>();
}
[Serializable]
public class item_systemmsg
{
    public int ID;
    public string Sysmsg;
    public string Tip;
    public string LeftButton_Label;
    public string RightButton_Label;
    public string ShowType;
}
