/// <summary>
/// Condition identifiers: None is zero, followed by thirteen members valued one to thirteen.
/// </summary>
public enum FuncCondition_Dungeon
{
    None = 0,
    Skill_Learn,
    Alchemy1,
    Alchemy2,
    Alchemy3,
    Alchemy4,
    Technology,
    Diming,
    Arena,
    Exchange,
    Gift,
    Guild,
    Item_Merge,
    Soldier_Update,
}
