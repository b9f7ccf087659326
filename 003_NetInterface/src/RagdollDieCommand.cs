/*
 * Stops the role's movement, removes all its buffs, then starts its death, and writes a battle-log
 * line.
 */
using UnityEngine;

public class RagdollDieCommand : RagdollBattleCommand
{
	public RagdollDieCommand( int startTime, int elapsedTime )
		: base( startTime, elapsedTime )
	{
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
			Role.StopMove();
			Role.RemoveAllBuffs();
			// The death length is the Die_01 animation time, not the command's duration; the
			// duration only shows up in the logged end time.
			Role.Die( Role.GetAnimTime( "Die_01" ) );

			BattleLog.Log( string.Format( "[RagdollDie] gpos={0}, startTime={1}, endTime={2}"
				, Gpos
				, StartTime
				, EndTime ) );
		}
	}
}
