/*
 * Fades out the command's role when executed, doing nothing if no role is set.
 */
using UnityEngine;

public class RagdollFadeOutCommand : RagdollBattleCommand
{
	public RagdollFadeOutCommand( int startTime, int elapsedTime )
		: base( startTime, elapsedTime )
	{
	}

	public override void OnExecute()
	{
		if( Role != null )
		{
			Role.FadeOut();
		}
	}
}
