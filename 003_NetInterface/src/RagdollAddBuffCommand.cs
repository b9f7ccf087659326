/*
 * Adds a buff, identified by SkillId, to the role when executed, then writes a battle-log line
 * with its start and end times.
 */
using UnityEngine;

public class RagdollAddBuffCommand : RagdollBattleCommand
{
	public RagdollAddBuffCommand( int startTime, int elapsedTime )
		: base( startTime, elapsedTime )
	{
	}

	public int SkillId
	{
		get;
		set;
	}

	public override void OnExecute()
	{
		if( Role != null )
		{
			// A positive duration becomes the buff length as a float. For example, 3000 becomes
			// 3000f. A duration of zero or less uses the one-argument AddBuff.
			if( ElapsedTime > 0 )
			{
				Role.AddBuff( SkillId, ( float )ElapsedTime );
			}
			else
			{
				Role.AddBuff( SkillId );
			}

			BattleLog.Log( string.Format( "[Add Buff] effectModel={0}, startTime={1}, endTime={2}"
				, SkillId
				, StartTime
				, EndTime ) );
		}
	}
}
