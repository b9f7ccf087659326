/// <summary>
/// 插件定义
/// </summary>
public class PluginDef
{
    //插件回调的消息名
    public class CallbackName
    {
        public const string GetToken = "GetToken";
    }
}
