/*
 * Provides four static logging facades with matching method names. ScreenLog forwards to GameLog
 * and ConsoleLog to Unity's Debug console, while FileLog and SystemLog have empty bodies, so
 * messages sent through them are dropped.
 */
using UnityEngine;

public class ScreenLog
{
	public static void LogMessage(string message)
	{
		GameLog.LogMessage(message);
	}
	public static void Clear()
	{
		GameLog.ClearLog();
	}
	public static void SetEnabled(bool enabled)
	{
		GameLog.SetEnabled(enabled);
	}
}

public class ConsoleLog
{
	public static void LogMessage(string message)
	{
		Debug.Log(message);
	}

    public static void LogError(string message)
    {
        Debug.LogError(message);
    }
    public static void LogWarning(string message)
    {
        Debug.LogWarning(message);
    }
	/// <summary>
	/// Clears Unity's developer console only; the GameLog screen log is cleared through
	/// ScreenLog.Clear.
	/// </summary>
	public static void Clear()
	{
		Debug.ClearDeveloperConsole();
	}
}

public class FileLog
{
    public static void LogMessage(string message)
    {
    }

    public static void LogError(string message)
    {
    }

    public static void LogWarning(string message)
    {
    }
    public static void Clear()
    {
    }
}




public class SystemLog
{
	public static void LogMessage(string message)
	{
	}
	public static void LogError(string message)
	{
	}
	public static void LogWarning(string message)
	{
	}
	public static void Clear()
	{
	}
}
