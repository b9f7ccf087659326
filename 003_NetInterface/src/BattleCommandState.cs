/// <summary>
/// Four command states, None at 0, then Entered, Executed, Exited as 1 to 3.
/// </summary>
public enum BattleCommandState
{
    None = 0,
    Entered,
    Executed,
    Exited,
}
