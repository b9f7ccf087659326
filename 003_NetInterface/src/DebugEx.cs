/*
 * Collects non-warning Unity log messages into a static list shared by every instance, and adds
 * static helpers that report table lookup failures. Awake clears the list and subscribes
 * LogCallbackEx to Application.logMessageReceived, OnDestroy unsubscribes, and each callback
 * appends four formatted lines. LogError appends raw text directly, while the LogError_* helpers
 * go through Debug.LogError and so reach the list only while an instance is subscribed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DebugEx : MonoBehaviour
{
    #region public field 公共数据域
    public bool showDebugLog;       
    #endregion

    #region protected field 公共私有域
    protected Vector2 scrollViw = Vector2.zero;
    #endregion         

    #region private field 私有数据域
    /// <summary>
    /// Static, so all instances and the static helpers share one list, and each Awake empties it
    /// for all of them.
    /// </summary>
    protected static List<string> deBugLogList = new List<string>();
    public string filePath = "D:/DebugLog.txt";
    #endregion

    #region MonoBehavier 方法

    //当插件对象被实例化后马上被调用
    public void Awake()
    {
        //清空信息
        deBugLogList.Clear();
        Application.logMessageReceived += LogCallbackEx;
    }

    public void OnDestroy()
    {
        // Unsubscribing stops Unity from calling back into a destroyed component.
        Application.logMessageReceived -= LogCallbackEx;
    }


    //接受日志回调方法
    void LogCallbackEx(string _log, string _stackTrace, LogType _type)
    {
        //不收集Warning类型,
        switch (_type)
        {
            // Warnings are dropped here; errors, asserts, exceptions and plain logs fall through
            // and are stored.
            case LogType.Warning:
                return;
            default:
                break;
        }

        #region 修饰字符串
        //首先得到错误类型
        string colorStr = "yellow";
        string typeStr = string.Format("类型:<color={0}>[{1}]</color>", colorStr, _type);

        //再次得到错误内容
        string logStr = string.Format("内容:[{0}] ", _log);

        //最后得到 错误堆栈信息
        string stackTraceStr = string.Format("堆栈跟踪:[{0}] ", _stackTrace);

        //中间信息;
        string lineStr = string.Empty;
        // The separator has one dash per character of stackTraceStr, e.g. a stack trace of "abc"
        // gives "堆栈跟踪:[abc] ", which is 11 characters, so 11 dashes.
        for (int i = 0; i < stackTraceStr.Length; i++)
        {
            lineStr += "-";
        }
        #endregion

        //添加到静态链表中
        deBugLogList.Add(typeStr);
        deBugLogList.Add(logStr);
        deBugLogList.Add(stackTraceStr);
        deBugLogList.Add(lineStr);

    }

    #region 显示Log的系统接口 OnGUI 方法
    public void OnGUI()
    {
    }
    #endregion

    #endregion      


    #region 调试对外接口(DebugApiLog)的 写日志方法扩展 新方法
    //在PC平台读取配置表时,缺少项控制
    public static void LogError(string _text)
    {
        // Adds the text as a single entry without going through the Unity log, so no type, stack
        // trace or separator lines come with it.
        deBugLogList.Add(_text);
    }
    public static void LogError_ReadSoldierTable(int soldierID)
    {
        Debug.LogError(string.Format("通过士兵ID:{0}. 读取士兵配置数据失败..", soldierID));
    }

    public static void LogError_ReadHeroTable(int lv)
    {
        Debug.LogError(string.Format("通过士兵Lv:{0}. 读取英雄配置数据失败..", lv));
    }

    public static void LogError_TrainTable(int tableID)
    {
        Debug.LogError(string.Format("通过科技TableID:{0}. 读取科技配置数据失败..", tableID));
    }

    public static void LoadError_SystemMsg(int msgID)
    {
        Debug.LogError(String.Format("通过系统提示msgID:{0}. 读取系统提示消息配置表错误..", msgID));
    }

    public static void LoadError_ItemTable(int itemID)
    {
        Debug.LogError(String.Format("通过物品ID:{0}. 读取物品配置表错误..", itemID));
    }
    #endregion
}
