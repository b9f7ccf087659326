/*
 * Ragdoll command created with a start time and a duration.
 */
using UnityEngine;

public class RagdollMoveAheadCommand : RagdollBattleCommand
{
	public RagdollMoveAheadCommand( int startTime, int elapsedTime )
		: base( startTime, elapsedTime )
	{
	}

	public override void OnExecute()
	{
	}
}
