/*
 * Moves a role along a known path. On execute it snaps the role to From, loops Move_01 unless an
 * attack swing is playing, moves the role to To over the command's duration, and logs the move.
 * Soldier characters also get the smoke effect from their model config. Gpos appears in the log
 * and decides whether a debug screen message is shown.
 */
using System;
using UnityEngine;

public class RagdollMoveFromToCommand : RagdollBattleCommand
{
	public RagdollMoveFromToCommand( int startTime, int elapsedTime )
		: base( startTime, elapsedTime )
	{
	}

	public int Gpos
	{
		get;
		set;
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

	public override void OnEnter()
	{
	}

	public override void OnExit()
	{
	}

	public override void OnUpdate()
	{
		Vector3 startPos = this.From;
		Vector3 endPos = this.To;
		
		if( Role != null){
			startPos.z = 10;
			endPos.z = startPos.z;
		}
	}

	public override void OnExecute()
	{
		if( Role != null )
		{
			// Snapping to From first makes the move start at the scheduled point, wherever the
			// role currently stands.
			Role.Position = From;

			// An Attack_Slash_01 in progress is not replaced by the walk loop, but MoveTo still
			// runs, so the role slides while it attacks.
			if( Role.CurrentAnim != "Attack_Slash_01" )
			{
				Role.PlayAnim( "Move_01", true );
			}
			Role.MoveTo( To, ElapsedTime );

			//Battle Log Record
			BattleLog.Log( string.Format( "[RagdollMoveFromToCommand] gpos={0}, from={1}, to={2}, startTime={3}, endTime={4}, elapsedTime={5}, type=MoveFromTo, prefab={6}, realStartTime={7}"
				, Gpos
				, From
				, To
				, StartTime
				, EndTime
				, ElapsedTime
				, Role.PrefabName
				, BattleTime.Time ) );

			// The screen message appears only for gpos values that BattleDebug marks as of
			// interest.
			if( BattleDebug.IsInterestedSolider( Gpos ) )
			{
				ScreenLog.LogMessage( string.Format( "[Solider Move] gpos={0}, from={1}, to={2}"
					, Gpos, From, To ) );
			}

			// Play Effect；
			Character character = Role.Parent;
			if( character.Type == CharacterType.SOLIDER )
			{
				item_soldier_model soldierModel = TableManager.GetSoldierModelConfig( character.Id );
				// An effect id of zero, or a missing config, skips the smoke effect.
				if( soldierModel != null && soldierModel.smoke_effect != 0 )
				{
					Role.PlayRoleEffect( soldierModel.smoke_effect, ElapsedTime, null );
				}
			}
		}
	}
}
