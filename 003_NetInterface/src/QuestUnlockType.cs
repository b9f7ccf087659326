/// <summary>
/// Conditions that unlock a quest, numbered from HeroLevel at 0.
/// </summary>
public enum QuestUnlockType
{
    HeroLevel = 0,
    LevelDefeated,
    LevelUnlock,
}
