/// <summary>
/// Guide states: Unfinished is zero, the default for fields of this type.
/// </summary>
public enum GuideTye
{
    Unfinished = 0,
    Finish,
}
