/// <summary>
/// Three attack effects: Normal is 0, Miss 1, Punch 2.
/// </summary>
public enum AttackSpecialEffect
{
    Normal = 0,
    Miss,
    Punch,
}
