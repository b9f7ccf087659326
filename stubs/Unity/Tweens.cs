// Stands in for NGUI's tweens and EventDelegate: a tween runs over its duration on the frame clock, then calls onFinished.
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
    public delegate void Callback();

    private readonly Callback callback;

    private EventDelegate(Callback call)
    {
        callback = call;
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        foreach (EventDelegate d in list)
        {
            if (d.callback == callback)
            {
                return d;
            }
        }
        EventDelegate del = new EventDelegate(callback);
        list.Add(del);
        return del;
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        return list.RemoveAll(d => d.callback == callback) > 0;
    }

    internal static void Execute(List<EventDelegate> list)
    {
        foreach (EventDelegate d in list.ToArray())
        {
            d.callback();
        }
    }
}

// plays once from 0 to 1 over duration seconds of the frame clock, unscaled by Time.timeScale as NGUI's default
public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    private float factor;

    internal override void OnMadeBlank()
    {
        enabled = false;
    }

    /// <summary>
    /// The factor advances linearly and goes straight to OnUpdate, with none of the easing methods
    /// or animation curve that NGUI's tweens apply.
    /// </summary>
    protected void Update()
    {
        factor += duration > 0f ? Time.unscaledDeltaTime / duration : 1f;
        if (factor >= 1f)
        {
            factor = 1f;
            OnUpdate(factor);
            enabled = false;
            EventDelegate.Execute(onFinished);
        }
        else
        {
            OnUpdate(factor);
        }
    }

    protected abstract void OnUpdate(float factor);

    public void PlayForward()
    {
        enabled = true;
        Update();
    }

    public void ResetToBeginning()
    {
        factor = 0f;
        OnUpdate(factor);
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void OnUpdate(float factor)
    {
        transform.localPosition = from * (1f - factor) + to * factor;
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    protected override void OnUpdate(float factor)
    {
        transform.localScale = from * (1f - factor) + to * factor;
    }
}

public class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void OnUpdate(float factor)
    {
        transform.localRotation = Quaternion.Euler(from * (1f - factor) + to * factor);
    }
}

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void OnUpdate(float factor)
    {
        UIRect rect = GetComponent<UIRect>();
        if (rect != null)
        {
            rect.alpha = from * (1f - factor) + to * factor;
        }
    }
}

// moves, turns and scales the object from one transform's place to another's
public class TweenTransform : UITweener
{
    public Transform from;
    public Transform to;

    protected override void OnUpdate(float factor)
    {
        if (from == null || to == null)
        {
            return;
        }
        transform.position = from.position * (1f - factor) + to.position * factor;
        transform.localScale = from.localScale * (1f - factor) + to.localScale * factor;
        transform.eulerAngles = from.eulerAngles * (1f - factor) + to.eulerAngles * factor;
    }
}
