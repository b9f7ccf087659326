/*
 * Holds animation clip names as compile-time string constants: three standby variants, attack,
 * move, die, injury and victory, plus three hero-specific names. Const values are inlined where
 * used, so every user must be rebuilt after a change.
 */
using UnityEngine;

public class AnimDefines {

	public const string ANIM_STANDBY = "Standby_01";
	public const string ANIM_STANDBY_2 = "Standby_02";	
	public const string ANIM_STANDBY_3 = "Standby_03";
	public const string ANIM_ATTACK = "Attack_Slash_01";
	public const string ANIM_MOVE = "Move_01";
	public const string ANIM_DIE = "Die_01";
	public const string ANIM_INJURY = "Injury_01";
	public const string ANIM_VICTORY = "Victory_01";
	public const string ANIM_VICTORY_HERO = "Victory_Hero";
	public const string ANIM_DEFEATED_HERO = "Defeated_Hero";
	public const string ANIM_DIRECT_HERO = "Direct_Hero";
}
