/*
 * Unity asset of unlock movie rows. Each row holds an ID, a Country, an UnlockLevel, a Movie name,
 * and disabled and active icon names for a column and for a book.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class table_unlockmovieplay : ScriptableObject 
{
    public List<item_unlockmovieplay> items = new List<item_unlockmovieplay>();
    
}


[Serializable]
public class item_unlockmovieplay
{
    public int ID;
    public int Country;
    public int UnlockLevel;
    /// <summary>
    /// These strings start empty rather than null.
    /// </summary>
    public string Movie = string.Empty;
    public string ColumnDisableIcon = string.Empty;
    public string ColumnActiveIcon = string.Empty;
    public string BookDisableIcon = string.Empty;
    public string BookActiveIcon = string.Empty;
} 
