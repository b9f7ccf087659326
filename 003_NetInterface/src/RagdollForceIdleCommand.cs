/*
 * Forces a role out of whatever it is doing. It stops animation and movement, loops Standby_01 on
 * the role and its parent's pet, and writes screen and battle log lines.
 */
using UnityEngine;

public class RagdollForceIdleCommand : RagdollBattleCommand
{
	public RagdollForceIdleCommand( int startTime, int elapsedTime )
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
			ScreenLog.LogMessage( string.Format( "[Force Idle] time={0}", StartTime * 1000 ) );
			// The battle-log line that follows uses the current position for both from and to, and
			// it is written before StopMove runs.
			Role.StopAnim();

			//Battle Log Record
			BattleLog.Log( string.Format( "[RagdollMoveFromToCommand] gpos={0}, from={1}, to={1}, startTime={2}, endTime={3}, elapsedTime={4}, type=ForceIdle, realStartTime={5}"
				, Gpos
				, Role.Position
				, StartTime
				, EndTime
				, ElapsedTime
				, BattleTime.Time ) );

			Role.StopMove();
			Role.PlayAnim( "Standby_01", true );

			// The pet's animation is stopped first, so Standby_01 replaces whatever it was
			// playing.
			if( Role.Parent.Pet != null )
			{
				Role.Parent.Pet.StopAnim();
				Role.Parent.Pet.PlayAnim( "Standby_01", true );
			}
		}
	}
}
