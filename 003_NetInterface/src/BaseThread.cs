/*
 * Runs a subclass's run loop on a background thread. start launches it only once and registers it
 * with ThreadMgr. exit sets isExit for the loop to poll, then calls onExit.
 */
using UnityEngine;
using System.Threading;

public abstract class BaseThread
{
    private Thread thread = null;
    protected bool isExit = false;


    private string _id = string.Empty;
    private static int _cnt = 1;
    protected string getID()
    {
        return _id;
    }

    protected BaseThread()
    {
    }

    public abstract void run();

    public void exit()
    {
        isExit = true;
        onExit();
    }

    protected virtual void onExit()
    {
    }

    public void start()
    {
        if (thread != null)
            return;

        // The counter is shared by all subclasses, so a first-started ClientSendThread gets
        // ClientSendThread1 and a ClientRecvThread started next gets ClientRecvThread2.
        _id = this.GetType().Name + _cnt;
        _cnt ++;

        //开启线程
        thread = new Thread(new ThreadStart(run));
        thread.IsBackground = true;
        thread.Start();

        ThreadMgr.getInstance().reg(this);
    }
}
