/// <summary>
/// Skill phases in order from 0: start, flight, hit.
/// </summary>
public enum SkillPhaseType
{
    Start = 0,
    Fly,
    Hit,
}
