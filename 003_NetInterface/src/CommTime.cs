/*
 * Formats the current local time as 24-hour HH:mm:ss for CommLog timestamps.
 */
using UnityEngine;
using System;

public static class CommTime
{
    public static string getNowTimeString()
    {
        return DateTime.Now.ToString("HH:mm:ss");
    }
}
