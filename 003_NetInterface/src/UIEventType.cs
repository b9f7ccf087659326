/// <summary>
/// 界面通知的事件类型
/// </summary>
public enum UIEventType
{
}
