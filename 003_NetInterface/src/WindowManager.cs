/*
 * Registry of Windows keyed by window name. It creates windows, wires their UILogic handlers and
 * passes open, close, update, reset, volume and destroy requests on to them. Opening applies the
 * group mutex and then fires the open handlers. Those handlers only set Ative, so the GameObject
 * changes on the next Update, which the owner must call regularly.
 */
using UnityEngine;
using System.Collections.Generic;

public class WindowManager : Singleton<WindowManager>
{
    private Dictionary<string, Window> _windowDict = new Dictionary<string, Window>();

    public bool IsWindowExists(string _windowDef)
    {
        // Empty names are rejected. A null name makes ContainsKey throw ArgumentNullException.
        if (_windowDef == string.Empty)
        {
            return false;
        }
        return _windowDict.ContainsKey(_windowDef);
    }

    public Window GetWindow(string _windowDef)
    {
        if (IsWindowExists(_windowDef))
        {
            return _windowDict[_windowDef];
        }

        return null;
    }

    public bool IsActiveWindow(string _windowDef)
    {
        if (!IsWindowExists(_windowDef))
        {
            return false;
        }
        Window win = _windowDict[_windowDef];
        return win.Ative;
    }

    public bool SwitchOpen(string _windowDef)
    {
        if (!IsWindowExists(_windowDef))
        {
            Debug.Log("Window null !!  " + _windowDef);
            return false;
        }

        // Toggles based on the Ative flag, not on the GameObject's current state.
        if (GetWindow(_windowDef).Ative)
        {
            return CloseWindow(_windowDef);
        }
        else
        {
            return OpenWindow(_windowDef);
        }
    }

    public bool OpenWindow(string _windowDef)
    {
        if (!IsWindowExists(_windowDef))
        {
            Debug.Log("Window null !!  " + _windowDef);
            return false;
        }
        //互斥处理
        Singleton<WindowGroupManager>.Instance.Mutex(_windowDict[_windowDef]);

        // The mutex runs first, so the other group members are closed before this window's open
        // handlers run.
        _windowDict[_windowDef].FireInitOnOpen();
        return true;
    }

    public void ToggleWindow(string _windowDef_from, string _windowDef_to)
    {
        // Both names are checked before anything changes, so a missing target leaves the source
        // open.
        if (!_windowDict.ContainsKey(_windowDef_from))
        {
            Debug.Log(_windowDef_from + " is null");
            return;
        }
        if (!_windowDict.ContainsKey(_windowDef_to))
        {
            Debug.Log(_windowDef_to + " is null");
            return;
        }

        CloseWindow(_windowDef_from);
        OpenWindow(_windowDef_to);
    }

    public bool CloseWindow(string _windowDef)
    {
        if (!IsWindowExists(_windowDef))
        {
            return false;
        }
        _windowDict[_windowDef].FireInitOnClose();
        return true;
    }

    
    public Window CreateWindow<T>(string _windowDef, string _windowName) where T : UILogic
    {
        // T needs a public parameterless constructor, or Activator throws.
        return CreateWindow(_windowDef, _windowName, (UILogic)System.Activator.CreateInstance<T>());
    }

    public Window CreateWindow(string _windowPath, string _windowName, UILogic _uiLogicEvent)
    {
        // Windows are keyed by name. An existing name returns the existing window and ignores the
        // path and logic given.
        if (IsWindowExists(_windowName))
        {
            return _windowDict[_windowName];
        }

        // The Window constructor adds it to the default group before the prefab is loaded.
        Window window = new Window(_windowName, _uiLogicEvent);

        if (!window.LoadWindow(_windowPath))
        {
            return null;
        }

        // Handlers are wired and the window is registered before FireInitEvent, so OnInitEvent
        // runs and can look the window up by name.
        window.InitEvent += _uiLogicEvent.OnInitEvent;

        window.InitOpen += _uiLogicEvent.OnOpen;

        window.InitClose += _uiLogicEvent.OnClose;

        window.UpdateEvent += _uiLogicEvent.OnUpdateEvent;

        window.FiniEvent += _uiLogicEvent.OnFiniEvent;

        window.ActiveEvent += _uiLogicEvent.OnActiveEvent;

        window.ResetEvent += _uiLogicEvent.OnResetDataEvent;

        window.VolumnChangeEvent += _uiLogicEvent.OnSoundVolumnChange;

        _windowDict[_windowName] = window;

        window.FireInitEvent();
        // Pushes the current UI volume to the new window once.
        window.FireSoundVolumnChangeEvent(Singleton<SoundManager>.Instance.VolumnUI);
        return window;
    }

    public void Update()
    {
        // Each window first syncs its GameObject to Ative and then runs its update handler.
        foreach (KeyValuePair<string, Window> kp in _windowDict)
        {
            kp.Value.FireUpdateEvent();
        }
    }

    public void Reset()
    {
        foreach (KeyValuePair<string, Window> kp in _windowDict)
        {
            kp.Value.FireResetEvent();
        }
    }

    public void ChangeUISoundVolumn(float volumn)
    {
        foreach (KeyValuePair<string, Window> kp in _windowDict)
        {
            kp.Value.FireSoundVolumnChangeEvent(volumn);
        }
    }

    public void DestroyWindow(Window window)
    {
        if (window == null)
        {
            return;
        }
        // FiniEvent fires only through this overload; the string overload below unregisters and
        // destroys without it.
        window.FireFiniEvent();
        DestroyWindow(window.WindowName);
    }

    public void DestroyWindow(string _windowDef)
    {
        // A null name would make ContainsKey throw; unknown names are ignored.
        if (_windowDef == string.Empty)
        {
            return;
        }
        if (_windowDict.ContainsKey(_windowDef))
        {
            Window m_window = _windowDict[_windowDef];
            _windowDict.Remove(_windowDef);
            m_window.UnloadWindow();
        }
    }

    public void DestroyAllWindows()
    {
        foreach (KeyValuePair<string, Window> kp in _windowDict)
        {
            // Every window object is destroyed without FiniEvent, then the registry is emptied.
            kp.Value.UnloadWindow();
        }
        _windowDict.Clear();
    }
}
