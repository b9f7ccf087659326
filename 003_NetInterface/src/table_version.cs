/*
 * Unity asset of version rows, each with a Version string, DebugMode and ScreenLog integers, and a
 * center server IP string with a port.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class table_version : ScriptableObject
{
    public List<item_version> items = new List<item_version>();
}

[Serializable]
public class item_version
{
    public int ID;
    public string Version;
    public int DebugMode;
    public string CenterServerIP;
    public int CenterServerPort;
    public int ScreenLog;
}
