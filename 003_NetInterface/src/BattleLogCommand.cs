/// <summary>
/// Zero-duration command that carries a Message string for the battle log.
/// </summary>
public class BattleLogCommand : BattleCommand
{
	public BattleLogCommand( int startTime )
		: base( startTime, 0 )
	{
	}

	public string Message
	{
		get;
		set;
	}

	public override void OnExecute()
	{
	}
}
