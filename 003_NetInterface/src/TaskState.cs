/// <summary>
/// Task lifecycle codes from 0: uninitialised, initialised, completed.
/// </summary>
public enum TaskState
{
    Uninitialised = 0,
    Initialised,
    Completed,
}
