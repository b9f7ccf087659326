/*
 * Integer durations for ragdoll attack, fallback, move, die and floating phases; units are not
 * stated here.
 */
using UnityEngine;

public class RagdollAnimTimeDefines {
	
	public const int PhysicalAttackTime = 240;
	public const int SkillAttackTime = 1000;  	
	public const int FallbackTime = 1000;  
	public const int FloatingBloodTime = 1000;	
	public const int MoveTime = 400;	
	public const int DieTime = 200;	
	public const int FloatingIntervalTime = 100;	
}
