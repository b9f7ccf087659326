/// <summary>
/// Text color kinds; StringNumber.Load uses the member name in the prefab path.
/// </summary>
public enum StringNumberType
{
    Red = 0,
    Green,
    Yellow,
}
