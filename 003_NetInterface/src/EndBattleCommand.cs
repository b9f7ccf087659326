/*
 * Zero-duration command that tells the BattleFormal singleton the battle has ended.
 */
using UnityEngine;

public class EndBattleCommand : BattleCommand
{
	public EndBattleCommand( int startTime )
		: base( startTime, 0 )
	{
	}

	public override void OnExecute()
	{
		Singleton<BattleFormal>.Instance.OnBattleEnded();
	}
}
