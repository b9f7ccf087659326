/*
 * When executed, plays an effect on the command's role, passing the effect id, the command's
 * duration and no targets. A null role is skipped.
 */
using UnityEngine;

public class BattleRoleBuffEffectCommand : RagdollBattleCommand
{
	private int _effectId;

	public BattleRoleBuffEffectCommand( int startTime, int elapsedTime )
		: base( startTime, elapsedTime )
	{
	}

	public int EffectId
	{
		get { return _effectId; }
		set { _effectId = value; }
	}

	public override void OnExecute()
	{
		if( Role != null )
		{
			Role.PlayRoleEffect( EffectId, ElapsedTime, null );
		}
	}
}
