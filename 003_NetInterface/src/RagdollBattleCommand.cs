/// <summary>
/// Base for commands that act on a single ragdoll held in Role. The one-argument constructor gives
/// a zero duration.
/// </summary>
public class RagdollBattleCommand : BattleCommand
{
	private Ragdoll _role;

	public RagdollBattleCommand( int startTime ) : base( startTime )
	{
	}

	public RagdollBattleCommand( int startTime, int elapsedTime )
		: base( startTime, elapsedTime )
	{
	}

	public Ragdoll Role
	{
		get { return _role; }
		set { _role = value; }
	}
}
