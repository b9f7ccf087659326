/// <summary>
/// Zero-duration command that clears the game log when it is executed.
/// </summary>
public class BattleLogClearCommand : BattleCommand
{
	public BattleLogClearCommand( int startTime )
		: base( startTime, 0 )
	{
	}

	public override void OnExecute()
	{
		GameLog.ClearLog();
	}
}
