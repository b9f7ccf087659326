/// <summary>
/// PvP mode codes; Arena, numbered 20, is the only one named.
/// </summary>
public enum em_PvpType
{
    Arena = 20,
}
