/// <summary>
/// Kinds of time span, from Unknown at 0 through Dead.
/// </summary>
public enum TimeSpanType
{
    Unknown = 0,
    Idle,
    MoveAhead,
    Fallback,
    AttackPhase,
    HeroSilence,
    Dead,
}
