/*
 * Unity asset of keywords, each row a Name and a Value, both strings.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class table_keyword : ScriptableObject
{
    public List<item_keyword> items = new List<item_keyword>();
}

[Serializable]
public class item_keyword
{
    public string Name;
    public string Value;
} 
