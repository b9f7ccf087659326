// Window.GroupID: pages share 1, guide arrows share 11
public enum WindowGroupID
{
    BasePageUI = 1,
    INFO = 1,
    Prompt = 11,
}
