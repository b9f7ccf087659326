/*
 * Static logger to the Unity console with four levels, each switched by its public flag. Every
 * line reads [managed thread id][HH:mm:ss][caller tag], followed by the level word in rich-text
 * color and then the message.
 */
using UnityEngine;
using System.Threading;

//客户端向控制台输出信息
public static class CommLog
{
    public static bool log_debug = true;
    public static bool log_info = true;
    public static bool log_error = true;
    public static bool log_system = true;

    private static string getThreadID()
    {
        return Thread.CurrentThread.ManagedThreadId.ToString();
    }

    /// <summary>
    /// threadID is a tag chosen by the caller and printed third. It is separate from the real
    /// managed thread id, which is printed first.
    /// </summary>
    public static void debug(object info, string threadID = "Unity")
    {
        if (!log_debug)
            return;

        string color = "white";

        Debug.Log(string.Format("[{3}][{2}][{4}] <color={0}>debug</color> : {1}", color, info, CommTime.getNowTimeString(), getThreadID(), threadID));
    }

    public static void info(object info, string threadID = "Unity")
    {
        if (!log_info)
            return;

        string color = "yellow";
        Debug.Log(string.Format("[{3}][{2}][{4}] <color={0}>info</color> : {1}", color, info, CommTime.getNowTimeString(), getThreadID(), threadID));
    }

    public static void error(object info, string threadID = "Unity")
    {
        if (!log_error)
            return;

        string color = "red";
        // Error lines go through Debug.LogWarning, so Unity shows them as warnings, not as errors.
        Debug.LogWarning(string.Format("[{3}][{2}][{4}] <color={0}>error</color> : {1}", color, info, CommTime.getNowTimeString(), getThreadID(), threadID));
    }

    public static void system(object info, string threadID = "Unity")
    {
        if (!log_system)
            return;

        string color = "green";
        Debug.Log(string.Format("[{3}][{2}][{4}] <color={0}>system</color> : {1}", color, info, CommTime.getNowTimeString(), getThreadID(), threadID));
    }
}
