using UnityEngine;

/// <summary>
/// Extends the battle TimeSpan with target position, stun flag, skill and completion.
/// </summary>
public class BuffTimeSpan : TimeSpan {

    public int gpos;
    public bool isStun;
    public int skillId;
    public bool completed;
}
