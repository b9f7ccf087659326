/// <summary>
/// Three character kinds: NONE 0, HERO 1, SOLIDER 2.
/// </summary>
public enum CharacterType
{
    NONE = 0,
    HERO,
    SOLIDER,
}
