/*
 * Loops Standby_01 on the role and on its parent's pet, if there is one.
 */
using UnityEngine;

public class RagdollIdleCommand : RagdollBattleCommand
{
	public RagdollIdleCommand( int startTime )
		: base( startTime, 0 )
	{
	}
	
	public bool IsHero
	{
		get;
		set;
	}

	public bool IsAttacker
	{
		get;
		set;
	}

	public int Gpos
	{
		get;
		set;
	}

	public override void OnExecute()
	{
		if( Role != null )
		{
			// Non-heroes whose current animation is Die_01 are left alone and not logged. Heroes
			// switch to standby whatever they are playing.
			if( !IsHero )
			{
				if( Role.CurrentAnim == "Die_01" )
				{
					return;
				}

				BattleLog.Log( string.Format( "[RagdollIdel] gpos={0}, startTime={1}, endTime={2}"
					, Gpos
					, StartTime
					, EndTime ) );
				Role.PlayAnim( "Standby_01", true );
				if ( Role.Parent.Pet != null )
				{
					Role.Parent.Pet.PlayAnim( "Standby_01", true );
				}
			}
			else
			{
				Role.PlayAnim( "Standby_01", true );

				if (Role.Parent.Pet != null)
				{
					Role.Parent.Pet.PlayAnim("Standby_01", true);
				}
			}
		}
	}
}
