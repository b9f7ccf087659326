/// <summary>
/// When executed, removes the role's buff keyed by SkillId and logs the id with the command's start
/// and end times.
/// </summary>
public class RagdollRemoveBuffCommand : RagdollBattleCommand
{
	public RagdollRemoveBuffCommand(int startTime) : base(startTime)
	{}
	
	public int SkillId {set;get;}
	
	public override void OnExecute()
	{
		if(Role != null)
		{
			Role.RemoveBuff(SkillId);
			BattleLog.Log(string.Format("[Remove Buff] effectModel={0}, startTime={1}, endTime={2}", 
				SkillId, StartTime, EndTime));
		}
	}
}
