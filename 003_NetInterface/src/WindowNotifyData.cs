/*
 * Plain data holder pairing an id, a UI control object and an event type.
 */
using UnityEngine;

public class WindowNotifyData
{
    public int id;
    public GameObject controls;
    public UIEventType eventType;
}
