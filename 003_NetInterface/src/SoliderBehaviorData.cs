/*
 * One timed soldier behavior holding move or attack info from the fight report. Each check tests
 * whether its own field is set.
 */
using core.fightReport;

public class SoliderBehaviorData
{
    public int time;
    public BehaviorType type;
    public fightMoveInfo move_info;
    public fightSoldierAttackInfo attack_info;
    public int gap_time;

    public SoliderBehaviorData()
    {
    }

    public bool IsMoveInfo()
    {
        return (null != move_info);
    }
    public bool IsAttackInfo()
    {
        return (null != attack_info);
    }

}
