// fightResultInfo.resultType, as BattleResultsType reads it
public enum FightResult
{
    LeftWin = 0,
    RightWin = 1,
}
