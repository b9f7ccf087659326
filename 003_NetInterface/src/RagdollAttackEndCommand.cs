/// <summary>
/// Restores a looping animation after an attack, but only on a role that is not currently playing
/// an animation.
/// </summary>
public class RagdollAttackEndCommand : RagdollBattleCommand
{
	public RagdollAttackEndCommand( int startTime )
		: base( startTime, 0 )
	{
	}

	public int Gpos
	{
		get;
		set;
	}

	public bool IsHero
	{
		get;
		set;
	}

	public bool IsAttacker
	{
		get;
		set;
	}

	public override void OnExecute()
	{
		if( Role != null )
		{
			// Heroes always return to Standby_01, together with their parent's pet.
			if ( IsHero )
			{
				if ( !Role.IsPlaying() )
				{
					Role.PlayAnim( "Standby_01", true );

					if ( Role.Parent.Pet != null )
					{
						Role.Parent.Pet.PlayAnim( "Standby_01", true );
					}
				}
			}
			else
			{
				if( !Role.IsPlaying() )
				{
					// Non-heroes keep looking active: Injury_01 while moving in fallback, Move_01
					// while moving otherwise, and Standby_01 when still. Their pet is left
					// untouched.
					if( Role.IsMoving )
					{
						if (Role.IsFallback)
						{
							Role.PlayAnim("Injury_01", true);
						}
						else
						{
							Role.PlayAnim("Move_01", true);
						}
					}
					else
					{
						Role.PlayAnim( "Standby_01", true );
					}
				}
			}
		}
	}
}
