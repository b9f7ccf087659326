/// <summary>
/// When executed, sets the role's visibility to Visible; it does nothing without a role.
/// </summary>
public class RagdollSetVisibleCommand : RagdollBattleCommand
{
	public RagdollSetVisibleCommand(int startTime) : base(startTime)
	{}
	
	public bool Visible {set;get;}
	
	public override void OnExecute()
	{
		if(Role != null)
		{
			Role.SetVisible(Visible);
		}
	}
}
