/*
 * Holds one touch's finger id, phase and screen position; HotSpot fills these from Unity touches.
 */
using UnityEngine;

/// <summary>
/// 一次触摸的数据
/// </summary>
public class TouchData
{
    public int fingerId;
    public TouchPhase phase;
    public Vector2 position;

    public TouchData(int fingerId, TouchPhase phase, Vector2 position)
    {
        this.fingerId = fingerId;
        this.phase = phase;
        this.position = position;
    }
}
