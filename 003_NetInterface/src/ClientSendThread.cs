/*
 * Background loop that pops one client from ClientSendMgr every 10 ms and writes its pending
 * messages on this thread, passing this thread's id for log lines.
 */
using UnityEngine;
using System.Threading;

public class ClientSendThread : BaseThread
{
    public ClientSendThread()
    { 
    }

    public override void run()
    {
        while( !isExit ){

            BaseClient client = ClientSendMgr.getInstance().popSendSocket();
            if (client != null)
            {
                client._realSend(getID());
            }

            Thread.Sleep(10);
        }
    }
}
