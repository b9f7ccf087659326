/*
 * Battle avatar's basic state: id, position slot, origin point, hero flag and skill ids. IsValid
 * requires a nonzero id, and Clone returns an independent copy.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 战斗中的角色状态基本信息
/// </summary>
public class AvatarInfo
{
	public int 				avatar_id 	= 0;
	public PosType 			gpos 		= 0;
	public Vector2 			origin_pos 	= Vector2.zero;
	public bool				is_hero		= false;
	
	public List<int> skills = new List<int>();

	public AvatarInfo()
	{
	}
	
	public bool IsValid()
	{
		if (avatar_id == 0) 
		{
			Debug.LogError("Null ID");
			return false;
		}
		
		return true;
	}
	
	public AvatarInfo Clone()
	{
		AvatarInfo avatar 		= new AvatarInfo();
		avatar.avatar_id 		= avatar_id;
		avatar.gpos 			= gpos;
		avatar.origin_pos 		= origin_pos;
		avatar.is_hero			= is_hero;
		// GetRange builds a new list, so the clone's skills can change without touching this
		// avatar's list.
		avatar.skills.AddRange(skills.GetRange(0, skills.Count));
		return avatar;
	}
}
