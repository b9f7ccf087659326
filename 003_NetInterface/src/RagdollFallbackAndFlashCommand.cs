/*
 * Pushes the role back to Destination and makes it flash. Unlike the timed fallback commands, it
 * does not pass the command's duration to FallbackTo.
 */
using UnityEngine;

public class RagdollFallbackAndFlashCommand : RagdollBattleCommand
{
	private Vector3 _destination = Vector3.zero;

	public RagdollFallbackAndFlashCommand( int startTime, int elapsedTime )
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
		if( Role != null )
		{
			Role.FallbackTo( _destination );
			Role.Flash();
		}
	}
}
