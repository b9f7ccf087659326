/// <summary>
/// Effect kinds: None is zero and the other four run from one to four.
/// </summary>
public enum EffectType
{
    None = 0,
    Summon,
    MISSILE,
    BUFF,
    Follow,
}
