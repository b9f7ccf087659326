/*
 * Provides inspector-editable debug switches and log filters on a scene component, which
 * DebugMonitor's static helpers read and write.
 */
using UnityEngine;
using System.Collections.Generic;

public class DebugConsole : MonoBehaviour
{
	public bool IsDebugMode;
	public bool PrintBattleLog;
	public bool IsAutoLogin;
	public bool IsAlphaVersionLogin;
	
	public List<LogFilter> LogFilters = new List<LogFilter>();
}
