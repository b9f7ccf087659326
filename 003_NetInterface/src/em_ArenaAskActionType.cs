/// <summary>
/// Arena request and reply action codes, from asking for info to a missing fight report.
/// </summary>
public enum em_ArenaAskActionType
{
    ArenaAction_AskInfo = 2,
    ArenaAction_RefreshTargetInfo = 4,
    ArenaAction_BackBeat = 6,
    ArenaAction_AskPlayerInfo = 22,
    ArenaAction_Reward_Rank = 33,
    ArenaAction_Reward_Integral = 34,
    ArenaAction_AskMyArenaSort = 51,
    ArenaAction_NotFindFightReport = 52,
}
