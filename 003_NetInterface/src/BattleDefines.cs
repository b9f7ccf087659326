/*
 * Groups fixed battle tuning numbers: attack and fallback distances, a random placement range,
 * start and end delays, floating heights and two sound probabilities. Units are not stated here,
 * so check the users before changing a value.
 */
using UnityEngine;

public class BattleDefines
{
	public const float PhysicalAttackScope = 80.0f;
	public const float FallbackDistance = 300.0f;
	public const int SitePosRandomRange = 15;
	public const int StunEffectModelId = 4;
	public const int BattleStartDelayTime = 1000;	
	public const int BattleEndDelayTime = 800;	
	public const int SoliderActionEndDelayTime = 800;	
	public const float ReflectHurtFloatingHeight = 150.0f;	
	public const float HurtFloatingHeight = 200.0f;	
	public const float HealthFloatingHeight = 200.0f;	
	public const float PunchFloatingHeight = 250.0f;	
	public const int HeroRoarSoundProbability = 30;	
	public const int SoldierRoarSoundProbability = 30;	
	public const int SummonedSoliderPos = 1;

}
