/*
 * Holds the avatars of the left and right camps, keyed by position. IsValid requires at least one
 * avatar on each side.
 */
using System.Collections.Generic;
using UnityEngine;

public class CampInfo 
{
	public Dictionary<PosType, AvatarInfo> left_camp = new Dictionary<PosType, AvatarInfo>();
	public Dictionary<PosType, AvatarInfo> right_camp = new Dictionary<PosType, AvatarInfo>();
	
	public CampInfo()
	{
	}
	
	public bool IsValid()
	{
		if (left_camp.Count == 0)
		{
			Debug.LogError("Left Camp Has No Man");
			return false;
		}
		
		if (right_camp.Count == 0)
		{
			Debug.LogError("Right Camp Has No Man");
			return false;
		}
		
		return true;
	}
	
	public CampInfo Clone()
	{
		CampInfo camp = new CampInfo();
		
		// Only the dictionaries are new: the copy holds the same AvatarInfo objects, so a change
		// to an avatar through either camp shows in both.
		foreach (KeyValuePair<PosType, AvatarInfo> avatar in left_camp)
		{
			camp.left_camp[avatar.Key] = avatar.Value;
		}
		
		foreach (KeyValuePair<PosType, AvatarInfo> avatar in right_camp)
		{
			camp.right_camp[avatar.Key] = avatar.Value;
		}
		
		return camp;
	}
}
