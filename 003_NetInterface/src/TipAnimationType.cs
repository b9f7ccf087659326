/// <summary>
/// Tip animation kinds; only NONE, at 0, is named.
/// </summary>
public enum TipAnimationType
{
    NONE = 0,
}
