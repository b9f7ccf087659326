// fightResultInfo.resultType, as FightResult reads it
public enum BattleResultsType
{
    WIN = 0,
    FAILURE = 1,
    DOGFALL = 2,
}
