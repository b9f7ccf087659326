/*
 * Static front end for the on-screen log: messages and clears go to the shared NetworkLogQueue,
 * and SetEnabled sets the LogObject flag on the main camera when both exist.
 */
using UnityEngine;

public class GameLog
{
    /// <summary>
    /// 记录消息
    /// </summary>
    /// <param name="message"></param>
    public static void LogMessage(string message)
    {
        Singleton<NetworkLogQueue>.Instance.Enqueue(message);
    }

    public static void ClearLog()
    {
        Singleton<NetworkLogQueue>.Instance.Clear();
    }

    public static void SetEnabled(bool enabled)
    {
        Camera c = Camera.main;
        if (c == null) { return; }

        LogObject logObject = c.GetComponent<LogObject>();
        if (logObject == null) { return; }

        logObject.log_message = enabled;
    }
}
