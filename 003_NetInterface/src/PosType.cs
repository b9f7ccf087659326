/// <summary>
/// Position type enum that declares no named members, so its values come from int casts.
/// </summary>
public enum PosType
{
}
