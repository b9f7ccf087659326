/*
 * Queues callbacks posted from any thread and runs them on the Unity main thread when Main.Update
 * calls Update each frame.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UnityMainThread
{
    public delegate void onEvent();
    private Queue<onEvent> events = new Queue<onEvent>();
    private readonly object eventsLock = new object();
     
    public UnityMainThread()
    {
    }

    #region 单例
    private static UnityMainThread _instance = null;
    public static UnityMainThread getInstance()
    {
        if(_instance == null){
            _instance = new UnityMainThread();
        }
        return _instance;
    }
    #endregion

    public void Update()
    {
        Queue<onEvent> temp = new Queue<onEvent>();
        // The queue is swapped under the lock so callbacks run outside it; anything posted while
        // they run waits for the next frame.
        lock (eventsLock)
        {
            temp = events;
            events = new Queue<onEvent>();
        }

        while (temp.Count > 0)
        {
            onEvent f = temp.Dequeue();
            try
            {
                f();
            }
            catch (Exception e)
            {
                // A throwing callback is logged with its message only, and the rest of the batch
                // still runs.
                CommLog.error("UnityMainThread run func err" + e.Message);
            }
        }
    }

    public void addAsynEvent(onEvent func)
    {
        lock (eventsLock)
        {
            events.Enqueue(func);
        }
    }
}
