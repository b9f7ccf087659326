/// <summary>
/// Drag item kinds: None is zero and the six others run from one to six.
/// </summary>
public enum DragItemType
{
    None = 0,
    Item,
    Equip,
    StandBySolider,
    ToBattleSolider,
    StandBySkill,
    ToBattleSkill,
}
