/// <summary>
/// Whether a state machine is stopped (0, the default) or running.
/// </summary>
public enum StateMachineStatus
{
    Stopped = 0,
    Running,
}
