/*
 * Draws the debug log on screen in each GUI pass. OnGUI first moves everything from the shared
 * NetworkLogQueue into its own queue, trims that queue to the newest max_count lines, and draws
 * them in order one row below another. log_message gates the drawing, LogMessage and ClearLog.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LogObject : MonoBehaviour
{
    public Color log_color = Color.red;
    public bool log_message = true;
    public int font_size = 20;
    public int max_count = 10;
    public float height = 30.0f;
    public float width = 1000.0f;
    public string version = string.Empty;

    private string versionString = string.Empty;
    private Queue<string> messageQueue = new Queue<string>();

    // 获取版本号
    public string GetVersionString(string ver)
    {
        string verString = string.Empty;
        verString = string.Format("Version:{0}(Android)", ver);

        return verString;
    }

    void Start()
    {
        versionString = GetVersionString(version);
    }

    void OnGUI()
    {
        Color save = GUI.color;
        GUI.color = Color.yellow;
        GUI.skin.label.fontSize = font_size;
        Rect r;

        r = new Rect();
        r.x = 0;
        r.y = 0;
        r.width = this.width;
        r.height = height;

        GUI.color = save;

        if (!log_message) { return; }

        string message = string.Empty;

        // 如果在网络线程抛出的日志，转到网络队列的，因为在unity中不能在别的线程调用
        NetworkLogQueue logQueue = Singleton<NetworkLogQueue>.Instance;
        while (!logQueue.IsEmpty())
        {
            message = logQueue.Dequeue();
            messageQueue.Enqueue(message);
        }

        // Oldest lines are dropped first. For example, with max_count 10 and 13 lines queued,
        // three are dequeued and the last ten remain.
        while(messageQueue.Count > max_count)
        {
            messageQueue.Dequeue();
        }

        GUI.color = log_color;
        GUI.skin.label.fontSize = font_size;
        if (messageQueue.Count > 0)
        {
            r = new Rect();

            message = string.Empty;
            // Each line is dequeued and then re-enqueued, so after Count steps the queue is back
            // in its original order. Row i is drawn at y = height * (i + 1), which leaves the top
            // row empty.
            for (int index = 0; index < messageQueue.Count; ++index)
            {
                message = messageQueue.Dequeue();
                messageQueue.Enqueue(message);

                r.x = 0;
                r.y = this.height + index * this.height;
                r.width = this.width;
                r.height = this.height;
                GUI.Label(r, message);
            }
        }

        GUI.color = save;
    }

    public void LogMessage(string message)
    {
        if (!log_message) { return; }
        if (message == string.Empty) { return; }

        // Makes room so that adding the new message keeps the count at or below max_count.
        while (messageQueue.Count >= max_count)
        {
            if (messageQueue.Count > 0)
            {
                messageQueue.Dequeue();
            }
            else
            {
                break;
            }
        }

        messageQueue.Enqueue(message);
    }

    public void ClearLog()
    {
        if (!log_message) { return; }
        messageQueue.Clear();
    }
}
