/// <summary>
/// When executed, plays Standby_01 on the role, but only if the role has that animation.
/// </summary>
public class StandByBattleCommand : RagdollBattleCommand
{
	public StandByBattleCommand(int startTime) : base(startTime)
	{}
	
	public override void OnExecute()
	{
		if(Role != null && Role.HasAnim("Standby_01"))
		{
			Role.PlayAnim("Standby_01");
		}
	}
}
