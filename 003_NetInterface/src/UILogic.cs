/*
 * Base UI logic whose virtual methods WindowManager subscribes to a Window's events. The defaults
 * mainly set the window's Ative flag, which Window.SetWindowAtive applies to the GameObject on the
 * next update.
 */
using UnityEngine;

public class UILogic
{
    protected Window myWindow;
    protected TweenScale myWindowSacle = null;
    protected WindowManager windowManager = Singleton<WindowManager>.Instance;

    /// <summary>
    /// Every descendant with a BoxCollider, the root included, gets an EventNotify if it lacks one.
    /// The window then starts inactive and is stored. Overrides should call base to keep this.
    /// </summary>
    public virtual void OnInitEvent(Window _win)
    {
        Transform[] childArray = _win.uiGameObject.GetComponentsInChildren<Transform>();
        for (int i = 0, count = childArray.Length; i < count; i++)
        {
            GameObject childGameObject = childArray[i].gameObject;

            if (childGameObject.GetComponent<BoxCollider>() != null && childGameObject.GetComponent<EventNotify>() == null)
            {
                childGameObject.AddComponent<EventNotify>();
            }
        }

        _win.Ative = false;
        myWindow = _win;
    }

    public virtual void OnOpen(Window _win)
    {
        // This only sets the flag; the GameObject is shown when the window next runs
        // FireUpdateEvent.
        _win.Ative = true;
    }

    public virtual void OnClose(Window _win)
    {
        _win.Ative = false;
    }

    public virtual void RefreshWindowData()
    {
        
    }

    public virtual void OnUpdateEvent(Window _win)
    {

    }

    public virtual void OnFiniEvent(Window _win)
    {
    }

    public virtual void OnActiveEvent(Window _win)
    {
    }

    public virtual void OnResetDataEvent(Window _win)
    {
 
    }

    public virtual void OnWindowTweenScaleFinished()
    { 
    }

    public virtual bool IsDragable()
    {
        return false;
    }

    /// <summary>
    /// The volume applied to every UIPlaySound under the window is read from SoundManager.VolumnUI.
    /// </summary>
    public virtual void OnSoundVolumnChange(Window _win, float volumn)
    {
        float volumn1 = Singleton<SoundManager>.Instance.VolumnUI;

        UIPlaySound[] soundList = _win.uiGameObject.GetComponentsInChildren<UIPlaySound>();
        foreach (UIPlaySound sound in soundList)
        {
            sound.volume = volumn1;
        }
    }
}
