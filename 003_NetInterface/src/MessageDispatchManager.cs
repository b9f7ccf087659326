/*
 * Routes incoming packets to callbacks keyed by a main id and a sub id. Handlers are stored in a
 * two-level table that RegisterHandler builds lazily and UnregisterHandler prunes. FireEvent logs
 * the packet and invokes each handler for the pair in registration order. The class is reached
 * through a lazily created shared instance, so all callers share one table.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MessageDispatchManager
{
    public delegate void MessageHandler(NetworkPacket packet);

    private bool _enable;
    /// <summary>
    /// Maps main id to sub id to handler list; emptied lists and sub tables are kept after
    /// unregistering.
    /// </summary>
    private Dictionary<int, Dictionary<int, List<MessageHandler>>> _handlers = new Dictionary<int, Dictionary<int, List<MessageHandler>>>();

    private static MessageDispatchManager _instance = null;

    public bool Enable
    {
        get { return _enable; }
        set { _enable = value; }
    }

    /// <summary>
    /// Created on first access; later reads return the same object.
    /// </summary>
    public static MessageDispatchManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MessageDispatchManager();
            }

            return _instance;
        }
    }

    public void RegisterHandler(int mainId, int subId, MessageHandler handler)
    {
        if (handler == null)
        {
            return;
        }

        Dictionary<int, List<MessageHandler>> dictSub = null;
        if (_handlers.ContainsKey(mainId))
        {
            dictSub = _handlers[mainId];
        }
        else
        {
            dictSub = new Dictionary<int, List<MessageHandler>>();
            _handlers[mainId] = dictSub;
        }

        List<MessageHandler> listHandler = null;
        if (dictSub.ContainsKey(subId))
        {
            listHandler = dictSub[subId];
        }
        else
        {
            listHandler = new List<MessageHandler>();
            dictSub[subId] = listHandler;
        }

        // Registering the same delegate twice for a pair has no effect, so each handler runs at
        // most once per packet.
        if (!listHandler.Contains(handler))
        {
            listHandler.Add(handler);
        }
    }

    public void UnregisterHandler(int mainId, int subId, MessageHandler handler)
    {
        if (handler == null)
        {
            return;
        }

        if (!_handlers.ContainsKey(mainId))
        {
            return;
        }

        Dictionary<int, List<MessageHandler>> dictSub = _handlers[mainId];
        if (!dictSub.ContainsKey(subId))
        {
            return;
        }

        List<MessageHandler> listHandler = dictSub[subId];
        // Removing a handler that was never registered is a silent no-op.
        listHandler.Remove(handler);
    }

    /// <summary>
    /// Logs every packet before lookup, even when no handler is registered for the pair.
    /// </summary>
    public void FireEvent(int mainId, int subId, NetworkPacket packet)
    {
        Debug.Log(string.Format("[" + DateTime.Now.ToString() + "] S->C: 【{0:X}_{1:X}】 ", mainId, subId) + "<color=green>" + ProtocolBuf.getPacketStr(mainId, subId, packet) + "</color>");

        if (_handlers.ContainsKey(mainId))
        {
            Dictionary<int, List<MessageHandler>> dictSub = _handlers[mainId];
            if (dictSub.ContainsKey(subId))
            {
                // copy the handler list so handlers may register or unregister while dispatching
                List<MessageHandler> listHandler = dictSub[subId];
                List<MessageHandler> copyHandler = new List<MessageHandler>();
                foreach (MessageHandler iter in listHandler)
                {
                    copyHandler.Add(iter);
                }

                foreach (MessageHandler iter in copyHandler)
                {
                    iter(packet);
                }

                copyHandler.Clear();
            }
        }
    }

    public void UnregisterAllHandlers()
    {
        // Drops every registration at once, across all main ids.
        _handlers.Clear();
    }
}
