/// <summary>
/// When executed, logs the slot, the role's current position and the command's timing, then stops
/// the role's movement; it does nothing without a role.
/// </summary>
public class RagdollStopMoveCommand : RagdollBattleCommand
{
	public RagdollStopMoveCommand(int startTime) : base(startTime)
	{}
	
	public int Gpos {set;get;}
	
	public override void OnExecute()
	{
		if(Role != null)
		{
			BattleLog.Log(string.Format("[RagdollMoveFromToCommand] gpos={0}, from={1}, to={1}, startTime={2}, endTime={3}, elapsedTime={4}, type=StopMove",
				Gpos, Role.Position, StartTime, EndTime, ElapsedTime));
			
			Role.StopMove();
		}
	}
}
