/// <summary>
/// Alchemy protocol numbers: the category ID and the server-to-client message type values.
/// </summary>
public class ProtocolInfo
{
    public enum CATEGORY_ID
    {
        ALCHEMY = 9,
    }

    public enum ALCHEMY_PROTOCOL_TYPPE
    {
        s2c_alchemyInfo_VALUE = 2,
        s2c_refreshChange_VALUE = 4,
        s2c_newAlchemy_VALUE = 7,
    }
}
