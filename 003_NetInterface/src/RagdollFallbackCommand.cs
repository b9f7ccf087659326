/*
 * Pushes the role back to Destination over the command's duration.
 */
using UnityEngine;

public class RagdollFallbackCommand : RagdollBattleCommand
{
	private Vector3 _destination = Vector3.zero;

	public RagdollFallbackCommand( int startTime, int elapsedTime )
		: base( startTime, elapsedTime )
	{
	}

	public Vector3 Destination
	{
		get { return _destination; }
		set { _destination = value; }
	}

	public override void OnExecute()
	{
		// The fallback is skipped while the role's current animation is Attack_Slash_01, so an
		// attack swing keeps playing in place.
		if( Role != null && Role.CurrentAnim != "Attack_Slash_01" )
		{
			Role.FallbackTo( _destination, ElapsedTime );
		}
	}
}
