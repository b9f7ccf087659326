/*
 * Sends battle log messages through to the on-screen message log.
 */
using UnityEngine;

public class BattleLog
{
    public static string LogFile = "battlelog.txt";

    public static void ClearLog()
    {
    }

    public static void Log(string message)
    {
        ScreenLog.LogMessage(message);
    }
}
