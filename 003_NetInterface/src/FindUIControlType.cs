/// <summary>
/// UI lookup kinds numbered from zero, with Item first and no None member.
/// </summary>
public enum FindUIControlType
{
    Item = 0,
    RandomItem,
    Skill,
    Train,
    BattleSettlement,
}
