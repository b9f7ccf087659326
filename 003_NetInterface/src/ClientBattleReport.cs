using System.Collections.Generic;
using core.fightReport;

/// <summary>
/// Holds soldier and hero BehaviorInfo dictionaries keyed by int, with build entry points that take
/// a ServerBattleReport. The only method here that changes state is Unload.
/// </summary>
public class ClientBattleReport  
{
    public Dictionary<int, BehaviorInfo> dictSoldierBehaviors = new Dictionary<int, BehaviorInfo>();

    public Dictionary<int, BehaviorInfo> dictHeroBehaviors = new Dictionary<int, BehaviorInfo>();

    public ClientBattleReport()
    {
    }

    public void BuildSoliderBehaviors(ServerBattleReport report)
    {               
    }

    public void BuildSingleSoliderBehaviors(int gpos, ServerBattleReport report)
    {
        
    }

    public void BuildHeroBehaviors(ServerBattleReport report)
    {
        
    }

    public void BuildClientReport(ServerBattleReport report)
    {
        
    }

    /// <summary>
    /// Empties both dictionaries but keeps the same dictionary objects.
    /// </summary>
    public void Unload()
    {
        dictSoldierBehaviors.Clear();
        dictHeroBehaviors.Clear();
    }
}
