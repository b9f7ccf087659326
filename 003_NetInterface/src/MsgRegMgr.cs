/*
 * Two-level registry that maps a main id and a sub id to an ordered list of handlers.
 * RegisterHandler builds the inner maps and lists on demand, and FireEvent logs each incoming
 * packet and then calls every handler registered for its ids.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.Reflection.Emit;

public class MsgRegMgr
{
    public delegate void MessageHandler(NetworkPacket packet);
    /// <summary>
    /// Outer key is the main id and inner key is the sub id; each list keeps handlers in
    /// registration order.
    /// </summary>
    private Dictionary<int, Dictionary<int, List<MessageHandler>>> _handlers = new Dictionary<int, Dictionary<int, List<MessageHandler>>>();

    private bool _enable;

    #region Prop
    public bool Enable
    {
        get { return _enable; }
        set { _enable = value; }
    }
    #endregion

    #region instance

    private static MsgRegMgr _instance = null;
    public static MsgRegMgr getInstance()
    {
        if (_instance == null)
        {
            _instance = new MsgRegMgr();
        }
        return _instance;
    }
    #endregion

    public void RegisterHandler(int mainId, int subId, MessageHandler handler)
    {
        if (handler == null)
            return;

        Dictionary<int, List<MessageHandler>> dicHandler = null;

        if (_handlers.ContainsKey(mainId))
        {
            dicHandler = _handlers[mainId];
        }
        else
        {
            dicHandler = new Dictionary<int, List<MessageHandler>>();
            _handlers[mainId] = dicHandler;
        }

        List<MessageHandler> hs = null;
        if (dicHandler.ContainsKey(subId))
        {
            hs = dicHandler[subId];
        }
        else
        {
            hs = new List<MessageHandler>();
            dicHandler[subId] = hs;
        }

        // Duplicates are skipped, so a handler runs once per packet however often it is
        // registered.
        if (!hs.Contains(handler))
            hs.Add(handler);
    }

    /// <summary>
    /// Unknown ids or handlers are ignored, and lists or inner maps emptied here stay in place.
    /// </summary>
    public void UnregisterHandler(int mainId, int subId, MessageHandler handler)
    {
        if (handler == null)
            return;

        if (!_handlers.ContainsKey(mainId))
            return;

        Dictionary<int, List<MessageHandler>> dicHandler = _handlers[mainId];

        if (!dicHandler.ContainsKey(subId))
            return;

        List<MessageHandler> handlers = dicHandler[subId];
        handlers.Remove(handler);

    }

    public void FireEvent(int mainId, int subId, NetworkPacket packet)
    {
        // Ids print in hex, so mainId 1 with subId 258 appears as 【1_102】.
        CommLog.debug( string.Format("["+ DateTime.Now.ToString() +"] S->C: 【{0:X}_{1:X}】 ", mainId, subId) + ProtocolBuf.getPacketStr(mainId, subId, packet) );

        if (_handlers.ContainsKey(mainId))
        {
            Dictionary<int, List<MessageHandler>> dicHandler = _handlers[mainId];

            if (dicHandler.ContainsKey(subId))
            {
                List<MessageHandler> handlers = dicHandler[subId];
                // Handlers run from a copy, so a handler that registers or unregisters during
                // dispatch does not change the list being enumerated.
                List<MessageHandler> tempHanlders = new List<MessageHandler>();

                foreach (MessageHandler handler in handlers)
                {
                    tempHanlders.Add(handler);
                }

                foreach (MessageHandler handler in tempHanlders)
                {
                    // Each call is isolated: an exception is logged with both ids, and the
                    // remaining handlers still run.
                    try
                    {
                        handler.Invoke(packet);
                    }
                    catch (Exception e)
                    {
                        CommLog.error(string.Format("FireEvent: main:{0}, sub:{1}, error:{2}", mainId, subId, e.ToString()));
                    }
                }

                tempHanlders.Clear();
                
            }
        }
    }

    public void UnregisterAllHandlers()
    {
        // Drops every registration for all ids at once.
        _handlers.Clear();
    }
}
