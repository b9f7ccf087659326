/*
 * Plays an effect from the role toward a list of targets when executed, skipping a null role.
 */
using System.Collections.Generic;
using UnityEngine;

public class RagdollEffectCommand : RagdollBattleCommand
{
	private int _effectId;
	/// <summary>
	/// This list is never null. The Targets setter clears it and copies the given items, so
	/// assigning null leaves it empty and the caller's list is never shared.
	/// </summary>
	private List< Ragdoll > _targets = new List<Ragdoll>();

	public RagdollEffectCommand( int startTime )
		: base( startTime, 0 )
	{
	}

	public int EffectId
	{
		get { return _effectId; }
		set { _effectId = value; }
	}

	public List< Ragdoll > Targets
	{
		get { return _targets; }
		set
		{
			_targets.Clear();

			if( value != null )
			{
				foreach( Ragdoll ragdoll in value )
				{
					_targets.Add( ragdoll );
				}
			}
		}
	}

	public override void OnExecute()
	{
		if( Role != null )
		{
			Role.PlayRoleEffect( EffectId, Targets );
		}
	}
}
