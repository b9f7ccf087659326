/*
 * Buffers log strings for the GUI. Enqueue, Dequeue and Clear each lock the inner queue, and
 * LogObject empties it by dequeuing while IsEmpty returns false.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NetworkLogQueue : Singleton<NetworkLogQueue>
{
    private Queue<string> _logQueue = new Queue<string>();

    public void Enqueue(string log)
    {
        lock (_logQueue)
        {
            _logQueue.Enqueue(log);
        }
    }

    public string Dequeue()
    {
        string log = string.Empty;
        lock (_logQueue)
        {
            log = _logQueue.Dequeue();
        }

        return log;
    }

    public void Clear()
    {
        lock (_logQueue)
        {
            _logQueue.Clear();
        }
    }

    public bool IsEmpty()
    {
        return _logQueue.Count == 0;
    }
}
