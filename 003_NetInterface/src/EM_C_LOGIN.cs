/// <summary>
/// Login message identifiers pinned to the explicit values two and six.
/// </summary>
public enum EM_C_LOGIN
{
    SC_LOGIN_SERVER = 2,
    SC_GAME_SERVER_KEY = 6,
}
