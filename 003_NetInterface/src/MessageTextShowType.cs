/// <summary>
/// Ways a message text can be shown, numbered from Hint at 0.
/// </summary>
public enum MessageTextShowType
{
    Hint = 0,
    SystemBox,
    CheckBox,
    UIText,
    ChatWindow,
}
