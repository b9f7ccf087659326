/// <summary>
/// When executed, plays Direct_Hero on the role if it has it, and on the owning character's pet if
/// that has it too; without a role it does nothing.
/// </summary>
public class RagdollPrepareFightCommand : RagdollBattleCommand
{
	public RagdollPrepareFightCommand(int startTime) : base(startTime)
	{}
	
	public override void OnExecute()
	{
		if(Role != null)
		{
			if(Role.HasAnim("Direct_Hero"))
			{
				Role.PlayAnim("Direct_Hero");
			}
			
			if(Role.Parent.Pet != null && Role.Parent.Pet.HasAnim("Direct_Hero"))
			{
				Role.Parent.Pet.PlayAnim("Direct_Hero");
			}
		}
	}
}
