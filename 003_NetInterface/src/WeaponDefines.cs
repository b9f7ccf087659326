/*
 * Resource paths of weapon assets, all in one New Atlas folder. Member casing is mixed, as in
 * WEAPON_Hammer_01, so references must use the exact names.
 */
using UnityEngine;

public class WeaponDefines {
	
	public const string WEAPON_BOW_01 = "Data/Resources/Weapon/New Atlas/Weapon_Bow_01";
	public const string WEAPON_DAGGER_01 = "Data/Resources/Weapon/New Atlas/Weapon_Dagger_01";
	public const string WEAPON_Hammer_01 = "Data/Resources/Weapon/New Atlas/Weapon_Hammer_01";
	public const string WEAPON_Hammer_02 = "Data/Resources/Weapon/New Atlas/Weapon_Hammer_02";
	public const string WEAPON_SHIELD_01 = "Data/Resources/Weapon/New Atlas/Weapon_Shield_01";
	public const string WEAPON_SWORD_01 = "Data/Resources/Weapon/New Atlas/Weapon_Sword_01";
    	
}
