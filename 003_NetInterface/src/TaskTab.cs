/// <summary>
/// Task list tabs numbered from 0: accepted, can accept, daily.
/// </summary>
public enum TaskTab
{
    TASK_TAB_ACCEPT = 0,
    TASK_TAB_CAN_ACCEPT,
    TASK_TAB_DAILY,
}
