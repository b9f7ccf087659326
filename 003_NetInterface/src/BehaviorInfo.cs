/*
 * Describes one timed action of a slot: its time window, start and end points, type, animation and
 * skill timing. IsValid checks the fields in a fixed order and logs only the first rule broken.
 * Clone copies every field into a new instance.
 */
using UnityEngine;

public class BehaviorInfo
{
	public int 			gpos = 0;
	
	public int 			start_time = 0;
	public int 			elapsed_time = 0;
	public int			end_time = 0;
	public Vector2		start_pos 		= Vector2.zero;
	public Vector2		end_pos 		= Vector2.zero;
	
	public BehaviorType type = 0;
	
	public string		anim_name 		= string.Empty;
	public int			anim_time 		= 0;
	public bool			anim_loop 		= false;
	public int			skill_id 		= 0;
    public int          attack_time      = 0;
	public int			cast_time 		= 0;
	public int			hit_time 		= 0;
	
	public bool			isStun = false;
	
	public BehaviorInfo()
	{
	}
	
	public bool IsValid()
	{
		if (gpos == 0) 
		{
			Debug.LogError("Null Pos");
			return false;
		}
		
		if (type == 0)
		{
			Debug.LogError("Invalid Behavior Type");
			return false;
		}
		
		if (start_time < 0)
		{
			Debug.LogError("Invalid Start Time");
			return false;
		}
		
		if (elapsed_time < 0)
		{
			Debug.LogError("Invalid Elapsed Time");
			return false;
		}
		
		// The cast time must lie within start_time to start_time + elapsed_time: with start 100
		// and elapsed 50, a cast of 100 to 150 passes and 160 fails; a cast_time left at 0 passes
		// only when start_time is 0.
		if (cast_time < start_time)
		{
			Debug.LogError("Cast Time Lease Than Start Time");
			return false;
		}
		
		if (cast_time > start_time + elapsed_time)
		{
			Debug.LogError("Cast Time Big Than End Time");
			return false;
		}
		
		// An empty anim_name needs no anim_time, but a named animation must have a nonzero one.
		if (anim_name != string.Empty && anim_time == 0)
		{
			Debug.LogError("Invalid Anim Time");
			return false;
		}
		
		return true;
	}
	
	public BehaviorInfo Clone()
	{
		BehaviorInfo action		= new BehaviorInfo();
		action.gpos 			= gpos;
		action.start_time 		= start_time;
		action.elapsed_time		= elapsed_time;
		action.end_time 		= end_time;
		action.type 			= type;
		action.start_pos		= start_pos;
		action.end_pos 			= end_pos;
		action.anim_name 		= anim_name;
		action.anim_time 		= anim_time;
		action.anim_loop 		= anim_loop;
		action.skill_id 		= skill_id;
		action.cast_time 		= cast_time;
		action.attack_time 		= attack_time;
		action.hit_time 		= hit_time;
		action.isStun = isStun;
		return action;
	}
}
