/*
 * Plays ActionName on the role, and on its parent's pet if there is one, using the command's
 * duration as the animation time. It then logs the attack with its ids and times.
 */
using UnityEngine;

public class RagdollAttackCommand : RagdollBattleCommand
{
	public RagdollAttackCommand( int startTime, int elapsedTime )
		: base( startTime, elapsedTime )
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

	public string ActionName
	{
		get;
		set;
	}

	public override void OnExecute()
	{
		if( Role != null )
		{
			// A role already playing Die_01 is not made to attack. An error is written and the
			// method returns before any animation or battle-log line.
			if( Role.IsAnimPlaying( "Die_01" ) )
			{
				Debug.LogError( string.Format( "Attack When Die" ) );
				return;
			}
			Role.PlayAnim( ActionName, ElapsedTime );

			if( Role.Parent.Pet != null )
			{
				Role.Parent.Pet.PlayAnim( ActionName, ElapsedTime );
			}

			BattleLog.Log( string.Format( "[RagdollAttack] gpos={0}, isHero={1}, isAttacker={2}, startTime={3}, endTime={4}, elapsedTime={5}"
				, Gpos
				, IsHero
				, IsAttacker
				, StartTime
				, EndTime
				, ElapsedTime ) );
		}
	}
}
