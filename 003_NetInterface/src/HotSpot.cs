/*
 * Keeps a snapshot of the screen touches: DetectInput empties the list and copies each Unity touch
 * into a new TouchData. IsTouched, touchCount and GetTouch read that snapshot until the next
 * DetectInput call, and GetTouch gives null for an index outside it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 每帧采集屏幕触摸
/// </summary>
public class HotSpot : Singleton<HotSpot>
{
    private List<TouchData> _touchList = new List<TouchData>();

    public bool IsTouched
    {
        get { return _touchList.Count > 0; }
    }

    public int touchCount
    {
        get { return _touchList.Count; }
    }

    public void DetectInput()
    {
        _touchList.Clear();
        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch touch = Input.GetTouch(i);
            _touchList.Add(new TouchData(touch.fingerId, touch.phase, touch.position));
        }
    }

    public TouchData GetTouch(int index)
    {
        if (index < 0 || index >= _touchList.Count)
        {
            return null;
        }
        return _touchList[index];
    }
}
