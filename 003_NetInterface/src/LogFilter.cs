using System;

/// <summary>
/// DebugConsole上配置的日志过滤项
/// </summary>
[Serializable]
public class LogFilter
{
}
