/*
 * Knocks a role back along a known path. It snaps the role to From, plays Injury_01, falls back to
 * To over the command's duration, and logs the move. For soldier characters it also plays the
 * hit-back smoke effect from the soldier model table.
 */
using System;
using UnityEngine;

public class RagdollFallbackFromToAndFlashCommand : RagdollBattleCommand
{
	public RagdollFallbackFromToAndFlashCommand( int startTime, int elapsedTime )
		: base( startTime, elapsedTime )
	{
	}

	public Vector3 From
	{
		get;
		set;
	}

	public Vector3 To
	{
		get;
		set;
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
			// The position is set before the death check, so a role in Die_01 is still moved to
			// From, even though it is not knocked back.
			Role.Position = From;
			
			if( Role.CurrentAnim == "Die_01" )
			{
				return;
			}
			else
			{
				// Injury_01 plays over its own animation length, not the command's duration.
				int time = Role.GetAnimTime( "Injury_01" );
				Role.PlayAnim( "Injury_01", time, true );
			}
			
			Role.FallbackTo( To, ElapsedTime );

			//Battle Log Record
			BattleLog.Log( string.Format( "[RagdollMoveFromToCommand] gpos={0}, from={1}, to={2}, startTime={3}, endTime={4}, elapsedTime={5}, type=Fallback, prefab={6}, realStartTime={7}"
				, Gpos
				, From
				, To
				, StartTime
				, EndTime
				, ElapsedTime
				, Role.PrefabName
				, BattleTime.Time ) );

			// Play Effect；
			Character character = Role.Parent;
			// Only soldier characters look up a model config; other character types get no smoke
			// effect.
			if( character.Type == CharacterType.SOLIDER )
			{
				item_soldier_model soldierModel = TableManager.GetSoldierModelConfig( character.Id );
				// An effect id of zero, or a missing config, skips the smoke effect.
				if( soldierModel != null && soldierModel.hitback_smoke_effect != 0 )
				{
					Role.PlayRoleEffect( soldierModel.hitback_smoke_effect, ElapsedTime, null );
				}
			}
		}
	}
}
