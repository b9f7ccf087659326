/*
 * Passes calls from game code to an AndroidPluginProxy component on the main camera, and sends
 * incoming plugin messages by name to the callbacks registered for them. Callbacks are grouped per
 * message name in a dictionary of PluginMessage objects. AddCallback creates an entry on the first
 * registration for a name, and RemoveCallback deletes it once its last callback is gone. Invoke
 * looks up the name and hands the raw parameter string to that PluginMessage, which parses it and
 * runs each callback. Registration, removal, clearing and dispatch all lock the same dictionary. A
 * single score-refresh delegate is also kept, set and read through a setter and getter pair.
 */
using System.Collections.Generic;
using UnityEngine;

public class PluginInterface : Singleton<PluginInterface>
{
    private Dictionary<string, PluginMessage> _dictMessages = new Dictionary<string, PluginMessage>();

    public delegate void PluginCallback(ParameterSet paramSet);
    public delegate void FbRefreshScore();
    private FbRefreshScore fbRefreshScore = null;

    public void CallStatic(string methodName, params object[] args)
    {
        // The proxy is looked up on every call instead of being cached, so each call depends on
        // the main camera carrying an AndroidPluginProxy at that moment.
        AndroidPluginProxy pluginProxy = Camera.mainCamera.GetComponent<AndroidPluginProxy>();
        if (pluginProxy == null)
        {
            Debug.LogError("AndroidPluginProxy Component Does not Exists !");
            return;
        }

        // Exceptions from the native call are written to the on-screen log and the console and
        // then swallowed, so the caller gets no sign of failure.
        try
        {
            pluginProxy.Android_CallStatic(methodName, args);
        }
        catch (System.Exception e)
        {
            ScreenLog.LogMessage(string.Format("[CallStatic Exception] error={0}", e.ToString()));
            Debug.LogError(e.ToString());
        }
    }

    public T CallStatic<T>(string methodName, params object[] args)
    {
        // default(T) comes back when the proxy is missing or the call throws, for example 0 for
        // int or null for string, so a failure looks the same as a genuine default result.
        T result = default(T);
        AndroidPluginProxy pluginProxy = Camera.mainCamera.GetComponent<AndroidPluginProxy>();
        if (pluginProxy == null)
        {
            Debug.LogError("AndroidPluginProxy Component Does not Exists !");
            return result;
        }

        try
        {
            result = (T)pluginProxy.Android_CallStatic<T>(methodName, args);
        }
        catch (System.Exception e)
        {
            ScreenLog.LogMessage(string.Format("[CallStatic Exception] error={0}", e.ToString()));
        }
        return result;
    }

    public bool Exists(string messageName)
    {
        // Takes no lock itself; the methods below call it while they hold the dictionary lock.
        return _dictMessages.ContainsKey(messageName);
    }

    public void AddCallback(string messageName, PluginCallback callbackFunc)
    {
        if (callbackFunc == null)
        {
            return;
        }

        lock (_dictMessages)
        {
            if (Exists(messageName))
            {
                PluginMessage message = _dictMessages[messageName];
                message.AddCallback(callbackFunc);
            }
            else
            {
                // The first registration for a name creates its entry. Adding the same delegate
                // again keeps both copies, so it fires twice per Invoke.
                PluginMessage message = new PluginMessage();
                message.AddCallback(callbackFunc);
                _dictMessages[messageName] = message;
            }
        }
    }

    public void RemoveCallback(string messageName, PluginCallback callbackFunc)
    {
        if (callbackFunc == null)
        {
            return;
        }

        lock (_dictMessages)
        {
            if (Exists(messageName))
            {
                PluginMessage message = _dictMessages[messageName];
                message.RemoveCallback(callbackFunc);
                // Removing the last callback deletes the name, so Exists then returns false and
                // Invoke for that name does nothing.
                if (message.Count == 0)
                {
                    _dictMessages.Remove(messageName);
                }
            }
        }
    }

    public void Clear()
    {
        lock (_dictMessages)
        {
            _dictMessages.Clear();
        }
    }

    public void Invoke(string messageName, string paramValues)
    {
        // Callbacks run while the lock is held, and names with no registrations are ignored.
        lock (_dictMessages)
        {
            if (Exists(messageName))
            {
                PluginMessage message = _dictMessages[messageName];
                message.Invoke(paramValues);
            }
        }
    }

    public void SetCallbackProxy(string proxyName, string proxyMethod)
    {
        AndroidPluginProxy pluginProxy = Camera.mainCamera.GetComponent<AndroidPluginProxy>();
        if (pluginProxy == null)
        {
            Debug.LogError("AndroidPluginProxy Component Does not Exists !");
            return;
        }

        pluginProxy.SetCallbackProxy(proxyName, proxyMethod);
    }

    public void setFbRefreshScore(FbRefreshScore fbRefreshScore)
    {
        // Only one delegate is stored: setting a new one replaces the old one, and passing null
        // clears it.
        this.fbRefreshScore = fbRefreshScore;
    }

    public FbRefreshScore getFbRefreshScore()
    {
        return this.fbRefreshScore;
    }
}
