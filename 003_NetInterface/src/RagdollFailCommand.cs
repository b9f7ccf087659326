/*
 * Stops the role's movement and animation, then plays Defeated_Hero on the role and on its
 * parent's pet, each only if that ragdoll has the animation.
 */
using UnityEngine;

public class RagdollFailCommand : RagdollBattleCommand
{
	public RagdollFailCommand( int startTime )
		: base( startTime, 0 )
	{
	}

	public override void OnExecute()
	{
		if( Role != null )
		{
			Role.StopMove();
			Role.StopAnim();

			if (Role.HasAnim("Defeated_Hero"))
			{
				Role.PlayAnim("Defeated_Hero");
			}

			if (Role.Parent.Pet != null)
			{
				if (Role.Parent.Pet.HasAnim("Defeated_Hero"))
				{
					Role.Parent.Pet.PlayAnim("Defeated_Hero");
				}
			}
        }
	}
}
