/*
 * Keeps a list of windows for each group id. Mutex closes the other members of a non-default group
 * when one of them opens. Window's constructor and its GroupID setter keep membership current
 * through AddToGroup and ChangeToGroup. Group 0 is never mutually exclusive, and its list is kept
 * even when empty.
 */
using UnityEngine;
using System.Collections.Generic;

//分组管理
public class WindowGroupManager : Singleton<WindowGroupManager>
{
    public static int DEFAULT_GROUP_ID = 0;
    private Dictionary<int, List<Window>> _mutexWindowDict = new Dictionary<int, List<Window>>();
    /// <summary>
    /// This uses the window's current GroupID, so it must run before that id changes.
    /// </summary>
    public void RemoveFromGroup(Window window)
    {
        if (!_mutexWindowDict.ContainsKey(window.GroupID))
        {
            return;
        }

        List<Window> wlist = _mutexWindowDict[window.GroupID];
        if (!wlist.Contains(window))
        {
            return;
        }

        wlist.Remove(window);
        // Empty non-default groups are dropped, but the default group's list stays.
        if (wlist.Count == 0 && window.GroupID != DEFAULT_GROUP_ID)
        {
            _mutexWindowDict.Remove(window.GroupID);
        }
    }

    public void AddToGroup(int groupId, Window window)
    {
        List<Window> wlist = null;
        if (_mutexWindowDict.ContainsKey(groupId))
        {
            // There is no duplicate check, so a window added twice is listed twice.
            _mutexWindowDict[groupId].Add(window);
        }
        else
        {
            wlist = new List<Window>();
            wlist.Add(window);
            _mutexWindowDict[groupId] = wlist;
        }
    }

    public void DeleteGroup(int groupId)
    {
        if (!_mutexWindowDict.ContainsKey(groupId))
        {
            return;
        }

        _mutexWindowDict.Remove(groupId);
    }

    public void DeleteAllGroups()
    {
        _mutexWindowDict.Clear();
    }

    public void DestroyGroups()
    {
    }

    public void Mutex(Window window)
    {
        // Windows in the default group never close others.
        if (window.GroupID == DEFAULT_GROUP_ID)
        {
            return;
        }

        if (!_mutexWindowDict.ContainsKey(window.GroupID))
        {
            return;
        }
        List<Window> wlist = _mutexWindowDict[window.GroupID];
        foreach (Window _w in wlist)
        {
            if (_w == window)
            {
                continue;
            }
            // Every other member is closed by name through WindowManager, which fires its close
            // handlers. Names not registered there are skipped.
            Singleton<WindowManager>.Instance.CloseWindow(_w.WindowName);
        }
    }

    public void ChangeToGroup(int newGroupId, Window window)
    {
        // Removal must come first because it looks the window up by its old GroupID.
        RemoveFromGroup(window);
        AddToGroup(newGroupId, window);
    }
}
