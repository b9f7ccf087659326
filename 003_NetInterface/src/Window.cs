/*
 * Wraps one instantiated UI prefab together with its window group, z depth and lifecycle events.
 * The constructor puts the window in the default group. LoadWindow must succeed before ZOrder,
 * Model, the component lookups or SetWindowAtive are used, since they read the GameObject. The
 * Fire methods call whatever handlers are subscribed, normally UILogic methods wired by
 * WindowManager. Opening and closing only change Ative, and FireUpdateEvent then makes the
 * GameObject's active state match it.
 */
using UnityEngine;
using System;

public class Window
{
    public delegate void WindowEvent(Window _window);
    public delegate void SoundVolumnChangeEvent(Window _window, float volumn);

    private int groupId = 0;
    public int GroupID
    {
        get
        {
            return groupId;
        }
        set
        {
            // Setting the current value does nothing. Otherwise ChangeToGroup runs first, while
            // GroupID still holds the old id, so RemoveFromGroup finds the old list; groupId is
            // stored only afterwards.
            if (value == GroupID)
            {
                return;
            }
            int newGroupId = value;
            Singleton<WindowGroupManager>.Instance.ChangeToGroup(newGroupId, this);
            groupId = newGroupId;
        }
    }

    private GameObject gameObject;
    public GameObject uiGameObject
    {
        get
        {
            return gameObject;
        }
        set
        {
            gameObject = value;
        }
    }


    #region Event

    public event WindowEvent InitEvent;

    public event WindowEvent InitOpen;

    public event WindowEvent InitClose;

    public event WindowEvent UpdateEvent;

    public event WindowEvent ActiveEvent;

    public event WindowEvent FiniEvent;

    public event WindowEvent ResetEvent;

    public event SoundVolumnChangeEvent VolumnChangeEvent;

    #endregion

    private UILogic uiLogicEvent;

    /// <summary>
    /// A static counter shared by all windows, raised on each load. The first loaded window gets z
    /// 5002, the next 5003, and so on.
    /// </summary>
    private static int zOrderInterval = 1;
    private int zOrder = 0;
    private int modelzOrder = 0;
    private bool model = false;
    private bool active = false;

    /// <summary>
    /// The scale given to each loaded window's root object.
    /// </summary>
    private Vector3 windowScale = new Vector3(320, 320, 320);
    private string windowName = string.Empty;

    public Window(string _windowName, UILogic _event)
    {
        WindowName = _windowName;
        uiLogicEvent = _event;

        Singleton<WindowGroupManager>.Instance.AddToGroup(WindowGroupManager.DEFAULT_GROUP_ID, this);
    }

    public bool Ative
    {
        set
        {
            active = value;
        }
        get
        {
            return active;
        }
    }

    public string WindowName
    {
        get
        {
            return windowName;
        }
        set
        {
            windowName = value;
        } 
    }

    public int ZOrder
    {
        get
        {
            return zOrder;
        }
        set
        {
            // The value is clamped to 4000..6000 (3500 becomes 4000, 7000 becomes 6000) and
            // written to the local z.
            zOrder = value;
            if (zOrder < 4000)
            {
                zOrder = 4000;
            }
            else if (zOrder > 6000)
            {
                zOrder = 6000;
            }
            gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y, zOrder);
        }
    }

    public bool Model
    {
        get
        {
            return model;
        }
        set
        {
            model = value;
            // Modal mode puts the window at z 4010 whatever zOrder is. Turning it off restores the
            // stored zOrder.
            if (model)
            {
                modelzOrder = 4000;
                gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y, modelzOrder + 10);
            }
            else
            {
                gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y, zOrder);
            }
        }
    }

    public void SetWindowAtive()
    {
        // The GameObject is changed, and ActiveEvent fired, only when its activeSelf differs from
        // Ative.
        if (uiGameObject.activeSelf != Ative)
        {
            CommonUtility.SetActive(uiGameObject, Ative);
            if (ActiveEvent != null)
            {
                ActiveEvent(this);
            }
        }
    }

    public T GetUILogicEvent<T>() where T : UILogic
    {
        // Returns null if the attached logic is not a T.
        return uiLogicEvent as T;
    }

    /*---------------------生命周期-----------------------*/
    public bool LoadWindow(string _windowPath)
    {
        GameObject windowObj = Resources.Load(_windowPath) as GameObject;
        // If the prefab is missing, an error is logged and false is returned, and gameObject is
        // left unchanged.
        if (windowObj == null)
        {
            Debug.LogError(" Load GameObject is NULL !!  It's Path is : " + _windowPath);
            return false;
        }
        gameObject =(GameObject)GameObject.Instantiate(windowObj);
        if (CreateUIManager.uiRoot != null)
        {
            // The window is parented before its position and scale are set, so those values are
            // relative to uiRoot.
            gameObject.transform.parent = CreateUIManager.uiRoot.transform;
        }

        zOrderInterval++;
        zOrder = 5000 + zOrderInterval;
        gameObject.transform.localPosition = new Vector3(0, 0, zOrder);
        gameObject.transform.localScale = windowScale;
        gameObject.transform.name = windowName;
        return true;
    }

    public void UnloadWindow()
    {
        UnityEngine.Object.Destroy(uiGameObject);
    }

    public void FireInitEvent()
    {
        if (InitEvent != null)
        {
            InitEvent(this);
        }
    }

    public void FireUpdateEvent()
    {
        // Active state is synced before UpdateEvent, so update handlers see the GameObject
        // matching Ative.
        SetWindowAtive();
        if (UpdateEvent != null)
        {
            UpdateEvent(this);
        }
    }

    public void FireFiniEvent()
    {
        if (FiniEvent != null)
        {
            FiniEvent(this);
        }
    }

    public void FireInitOnOpen()
    {
        if (InitOpen != null)
        {
            InitOpen(this);
        }
    }

    public void FireInitOnClose()
    {
        if (InitClose != null)
        {
            InitClose(this);
        }
    }

    public void FireResetEvent()
    {
        if (ResetEvent != null)
        {
            ResetEvent(this);
        }
    }

    public void FireSoundVolumnChangeEvent(float volumn)
    {
        if (VolumnChangeEvent != null)
        {
            VolumnChangeEvent(this, volumn);
        }
    }

    public T GetComponent<T>() where T : MonoBehaviour
    {
        if (uiGameObject == null)
        {
            Debug.Log("Window is Null");
            return null;
        }
        // A missing component is only logged; the null result is still returned.
        if (uiGameObject.GetComponent<T>() == null)
        {
            Debug.LogError(" GameObject:" + uiGameObject.name + " There is no Component ");
        }
        return uiGameObject.GetComponent<T>();
    }

    public T GetComponent<T>(string _name) where T : Component
    {
        if (uiGameObject == null)
        {
            Debug.Log("Window is Null");
            return null;
        }
        GameObject go = null;
        try
        {
            // Transform.Find accepts slash-separated paths. For a missing child, reading
            // .gameObject on the null Transform throws, and the catch below logs the name and
            // returns null.
            go = uiGameObject.transform.Find(_name).gameObject;
            if (go == null)
            {
                go = uiGameObject.transform.FindChild(_name).gameObject;
                if (go == null)
                {
                    Debug.LogError(" Window:" + uiGameObject.name + " There is no { " + _name + " } child controls ");
                    return null;
                }
            }
            if (go.GetComponent<T>() == null)
            {
                Debug.LogError(" GameObject:" + go.name + " There is no Component ");
            }
        }
        catch (System.Exception)
        {
            Debug.LogError(string.Format("  GameObject {0} is null..", _name));
            return null;
        }
        
        return go.GetComponent<T>();
    }

    public GameObject GetGameObject(string _name)
    {
        if (uiGameObject == null)
        {
            Debug.Log("Window is Null");
            return null;
        }
        GameObject go = null;
        try
        {
            // A missing child throws on .gameObject, and the catch turns that into a logged error
            // and a null result.
            go = uiGameObject.transform.FindChild(_name).gameObject;
        }
        catch (System.Exception)
        {
            Debug.LogError(" Window:" + uiGameObject.name + " There is no { " + _name + " } child controls ");
            return null;
        }

        return go;
    }
}
