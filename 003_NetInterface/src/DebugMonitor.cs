/*
 * Gives static access to the DebugConsole on the object named SceneRoot. Each helper looks the
 * component up again on every call and returns false or null, or does nothing, when the object or
 * component is absent, so debug features stay off by default.
 */
using UnityEngine;
using System.Collections.Generic;

public class DebugMonitor
{
    /// <summary>
    /// GameObject.Find matches by name and finds only active objects, so an inactive or renamed
    /// SceneRoot makes every helper fall back.
    /// </summary>
    public static T GetSceneRootComponent<T> () where T : MonoBehaviour
    {
        GameObject sceneRoot = GameObject.Find("SceneRoot");

        if (sceneRoot == null)
        {
            return null;
        }

        return sceneRoot.GetComponent<T>();
    }

	public static List<LogFilter> GetLogFilterList ()
	{
        DebugConsole debuger = GetSceneRootComponent<DebugConsole>();

		if (debuger == null) 
		{
			return null;		
		}
		
		// Returns the component's own list, so changes the caller makes to it show up in the
		// console.
		return debuger.LogFilters;
	}

	public static bool IsDebugMode ()
	{
        DebugConsole debuger = GetSceneRootComponent<DebugConsole>();

		if (debuger == null) 
		{
			return false;		
		}
		
		return debuger.IsDebugMode;
	}

	public static void SetDebugMode (bool isDebug)
	{
        DebugConsole debuger = GetSceneRootComponent<DebugConsole>();
		
		if (debuger == null) 
		{
			return ;		
		}

		debuger.IsDebugMode = isDebug;
	}

	public static bool PrintBattleLog ()
	{
        DebugConsole debuger = GetSceneRootComponent<DebugConsole>();
		if (debuger == null) 
		{
			return false;		
		}
		
		return debuger.PrintBattleLog;
	}

    public static bool IsAutoLogin()
    {
       DebugConsole debuger = GetSceneRootComponent<DebugConsole>();
        if (debuger == null)
        {
            return false;
        }

        return debuger.IsAutoLogin;
    }
    
    public static bool IsAlphaVersionLogin()
    {
        DebugConsole debuger = GetSceneRootComponent<DebugConsole>();
        if (debuger == null)
        {
            return false;
        }
        return debuger.IsAlphaVersionLogin;
    }
}
