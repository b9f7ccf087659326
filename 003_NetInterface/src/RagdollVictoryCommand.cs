/// <summary>
/// When executed, halts the role's movement and animation, then loops Victory_Hero on it and on a
/// pet that has it. If the role has only Victory_01, it loops that instead.
/// </summary>
public class RagdollVictoryCommand : RagdollBattleCommand
{
	public RagdollVictoryCommand(int startTime) : base(startTime)
	{}
	
	public override void OnExecute()
	{
		if (Role != null)
		{
			Role.StopMove();
			Role.StopAnim();
			if (Role.HasAnim("Victory_Hero"))
			{
				Role.PlayAnim("Victory_Hero", true);
				if (Role.Parent.Pet != null && Role.Parent.Pet.HasAnim("Victory_Hero"))
				{
					Role.Parent.Pet.PlayAnim("Victory_Hero", true);
				}
			}
			else if (Role.HasAnim("Victory_01"))
			{
				Role.PlayAnim("Victory_01", true);
			}
		}
	}
}
