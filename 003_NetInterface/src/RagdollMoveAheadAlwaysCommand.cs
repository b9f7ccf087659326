/*
 * Zero-duration ragdoll command that carries a MoveSpeed value.
 */
using UnityEngine;

public class RagdollMoveAheadAlwaysCommand : RagdollBattleCommand
{
	private float _moveSpeed;

	public RagdollMoveAheadAlwaysCommand( int startTime )
		: base( startTime, 0 )
	{
	}

	public float MoveSpeed
	{
		get { return _moveSpeed; }
		set { _moveSpeed = value; }
	}

	public override void OnExecute()
	{
	}
}
