/*
 * Serializable dialog row holding ID, content, nextID, actionType and an int value.
 */
using System;
using UnityEngine;
[Serializable]
public class item_dialog
{
    public int ID;
    public string content;
    public int nextID;
    public string actionType;
    public int value;
}
