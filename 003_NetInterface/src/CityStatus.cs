/// <summary>
/// Four city states, Disable at 0 rising through UnLock and Active to Finished at 3.
/// </summary>
public enum CityStatus
{
    Disable = 0,
    UnLock,
    Active,
    Finished,
}
