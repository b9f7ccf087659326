/// <summary>
/// When executed, removes all buffs from the role, if there is one.
/// </summary>
public class RagdollRemoveAllBuffsCommand : RagdollBattleCommand
{
	public RagdollRemoveAllBuffsCommand(int startTime) : base(startTime)
	{}
	
	public override void OnExecute()
	{
		if(Role != null)
		{
			Role.RemoveAllBuffs();
		}
	}
}
