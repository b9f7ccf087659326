/*
 * Holds the callbacks registered under one message name and calls them with parameters parsed from
 * a dollar-tagged string. Invoke first copies the live list into a scratch list and loops over the
 * copy, so a callback that adds or removes registrations does not disturb the running loop. The
 * scratch list is emptied in a finally block, even when parsing or a callback throws.
 */
using System.Collections.Generic;

public class PluginMessage
{
    private List<PluginInterface.PluginCallback> _callbackList = new List<PluginInterface.PluginCallback>();
    private List<PluginInterface.PluginCallback> _tempList = new List<PluginInterface.PluginCallback>();

    public int Count
    {
        get { return _callbackList.Count; }
    }

    public void AddCallback(PluginInterface.PluginCallback callbackFunc)
    {
        if (callbackFunc == null)
        {
            return;
        }

        _callbackList.Add(callbackFunc);
    }

    public void RemoveCallback(PluginInterface.PluginCallback callbackFunc)
    {
        if (callbackFunc == null)
        {
            return;
        }

        // List.Remove drops only the first matching delegate, so a callback added twice needs two
        // removals.
        _callbackList.Remove(callbackFunc);
    }

    public void Clear()
    {
        _callbackList.Clear();
    }

    public void Invoke(string paramValues)
    {
        foreach (var callback in _callbackList)
        {
            _tempList.Add(callback);
        }
        try
        {
            ParameterSet paramSet = PluginParamUtil.DollarToParamSet(paramValues);

            foreach (PluginInterface.PluginCallback callbackFunc in _tempList)
            {
                if (callbackFunc == null)
                {
                    continue;
                }

                callbackFunc(paramSet);
            }
        }
        finally
        {
            _tempList.Clear();
        }
    }
}
