/// <summary>
/// Dungeon categories: None is zero, then four kinds valued one to four.
/// </summary>
public enum DungeonType
{
    None = 0,
    Main,
    Hard,
    CastleAttack,
    Treasure,
}
