/// <summary>
/// Four soldier state codes, numbered from Recruit at 0.
/// </summary>
public enum SoldierStateType
{
    Recruit = 0,
    Scalable,
    HasBattle,
    NoBattle,
}
