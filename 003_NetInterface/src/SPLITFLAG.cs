/// <summary>
/// 配置字符串的分隔符
/// </summary>
public class SPLITFLAG
{
    public const string SEMICOLON_FLAG = ";";
    public const string UNDERLINE_FLAG = "_";
}
