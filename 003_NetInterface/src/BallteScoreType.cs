/// <summary>
/// Four score categories, SoldiersDie at 0 through HeroSkill at 3.
/// </summary>
public enum BallteScoreType
{
    SoldiersDie = 0,
    SoldiersStrength,
    HeroInfo,
    HeroSkill,
}
