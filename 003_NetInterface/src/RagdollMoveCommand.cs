/*
 * Ragdoll command with a duration that carries a Destination, which stays at the zero vector until
 * set.
 */
using UnityEngine;

public class RagdollMoveCommand : RagdollBattleCommand
{
	private Vector3 _destination = Vector3.zero;

	public RagdollMoveCommand( int startTime, int elapsedTime )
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
	}
}
