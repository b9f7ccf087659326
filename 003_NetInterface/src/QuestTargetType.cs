/// <summary>
/// Kinds of quest target, numbered from None at 0.
/// </summary>
public enum QuestTargetType
{
    None = 0,
    Collect,
    Dialog,
    KillMob,
    LevelDefeat,
    ReachLv,
    Special,
}
