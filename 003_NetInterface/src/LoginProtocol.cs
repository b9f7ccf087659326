/// <summary>
/// Login message IDs for role listing, role creation, creation failure and game entry.
/// </summary>
public class LoginProtocol
{
    public enum MessageID
    {
        ASK_ROLELIST = 18,
        ASK_CREATEROLE = 19,
        ASK_ENTERGAME = 20,
        ASK_CREATEROLEFAIL = 22,
    }
}
