/*
 * Lists resource paths of character prefabs. Each string must match its asset folder exactly, and
 * the folder names differ in spacing: some have a space after the number and others have none.
 */
using UnityEngine;

public class CharacterDefines {
	


	public const string Berserker = "Data/Character/1 Character Berserker/Berserker Prefab"; 
	public const string Gladiator = "Data/Character/2 Character Gladiator/Gladiator Prefab"; 
	public const string Footman = "Data/Character/3Character Footman/Footman Prefab"; 
	public const string Warrior = "Data/Character/4Character Warrior/Warrior Prefab"; 
	public const string GoblinRogue = "Data/Character/5Character GoblinRogue/GoblinRogue Prefab"; 

	public const string GoblinBow = "Data/Character/7Character GoblinBow/GoblinBow Prefab"; 
	public const string GoblinBoss = "Data/Character/8GoblinBoss Character/GoblinBoss Prefab"; 
	
}
