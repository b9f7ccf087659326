/*
 * Thread-safe FIFO of clients that have unsent data. Send and _realSend add a client, and
 * ClientSendThread pops them one at a time.
 */
using System;
using System.Collections.Generic;

public class ClientSendMgr
{

    Queue<BaseClient> queue = new Queue<BaseClient>();
    private object _lock = new object();

    public ClientSendMgr()
    {
    }

    private static ClientSendMgr _instance = null;
    public static ClientSendMgr getInstance()
    {
        if (_instance == null)
        {
            _instance = new ClientSendMgr();
        }
        return _instance;
    }

    public void addSendSocket(BaseClient soket)
    {
        lock (_lock)
        {
            // A client is queued only once however many messages wait, since one _realSend drains
            // its whole send queue.
            if (!queue.Contains(soket))
            {
                queue.Enqueue(soket);
            }
        }
    }

    public BaseClient popSendSocket()
    {
        BaseClient soket = null;
        lock (_lock)
        {
            if (queue.Count > 0)
            {
                soket = queue.Dequeue();
            }
        }
        return soket;
    }
}
