/*
 * Keeps every started BaseThread so that close can stop them together. init starts the single
 * ClientSendThread, and each BaseThread.start adds itself through reg.
 */
using System.Collections.Generic;

public class ThreadMgr
{
    private List<BaseThread> threads = new List<BaseThread>();

    public ThreadMgr()
    {
    }


    private static ThreadMgr _instance = null;
    public static ThreadMgr getInstance()
    {
        if (_instance == null)
        {
            _instance = new ThreadMgr();
        }
        return _instance;
    }

    public void init()
    {
        //启动send线程
        ClientSendThread st = new ClientSendThread();
        st.start();   
    }

    public void reg(BaseThread thread)
    {
        threads.Add(thread);
    }

    public void close()
    {
        foreach (BaseThread thread in threads)
        {
            // exit only sets the flag and runs onExit; each loop ends at its next isExit check.
            thread.exit();
        }
        threads.Clear();
    }
}
