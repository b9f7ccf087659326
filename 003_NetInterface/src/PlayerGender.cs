/// <summary>
/// Player gender codes, with NONE at 0 for no gender set.
/// </summary>
public enum PlayerGender
{
    NONE = 0,
    MEN,
    WOMEN,
}
