/*
 * Unity asset of avatar choices, each with an ID, a picture name, Gender as a string, a Model_ID
 * and an icon name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class table_chooseavatar : ScriptableObject 
{
    public List<item_chooseavatar> items = new List<item_chooseavatar>();
}

[Serializable]
public class item_chooseavatar
{
    public int ID;
    public string PicName;
    public string Gender;
    public int Model_ID;
    public string Icon;
} 
