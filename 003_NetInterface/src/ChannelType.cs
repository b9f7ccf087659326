/// <summary>
/// Three chat channels: World 0, System 1, Private 2.
/// </summary>
public enum ChannelType
{
    World = 0,
    System,
    Private,
}
