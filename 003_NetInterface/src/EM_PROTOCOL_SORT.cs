/// <summary>
/// Protocol category identifiers; the single member is pinned to the value one.
/// </summary>
public enum EM_PROTOCOL_SORT
{
    CL_CENTER = 1,
}
