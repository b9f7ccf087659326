/*
 * Declares a type with no fields or behavior, only an empty constructor.
 */
using UnityEngine;

public class EffectInfo
{
	public EffectInfo()
	{
		
	}	
}
