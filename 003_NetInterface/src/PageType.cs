// shopitem.PageType
public enum PageType
{
    /// <summary>
    /// Zero is also the default of an unassigned PageType field.
    /// </summary>
    None = 0,
    TabOne = 1,
    TabTwo = 2,
}
