/*
 * Unity asset of waypoint rows, each with a CountryID, RoadID, WaypointID, position, icons and
 * DungeonID.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class table_map_waypoint : ScriptableObject
{
    public List<item_map_waypoint> items = new List<item_map_waypoint>();
}

[Serializable]
public class item_map_waypoint
{
	public int CountryID;
	public int RoadID;
	public int WaypointID;
	public int PosX;
	public int PosY;
	/// <summary>
	/// The icon names start as empty strings, not null, on instances created in code.
	/// </summary>
	public string Icon_Grey = string.Empty;
	public string Icon_Active = string.Empty;
	public int DungeonID;
} 
