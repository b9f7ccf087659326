/// <summary>
/// Trigger event kinds, numbered from None at 0.
/// </summary>
public enum TrigerType
{
    None = 0,
    FirstLogin,
    RecruitSoldier,
    AcceptTask,
    TriggerTtems,
    SkillUpdateAble,
}
