/*
 * Sends a message id together with text content under main id 23, sub id 35 (0x17, 0x23). It also
 * adds or removes handlers for that same id pair, and each Request builds a new data object.
 */
using UnityEngine;
using ProtoBuf;

namespace NetInterface
{
    namespace client2game
    {
        public class p1723_sendGuildBoard
        {
            public p1723_sendGuildBoard()
            {

            }

            public bool IsTheSameProtocol(NetworkPacket packet)
            {
                return packet.MainId == 23 && packet.SubId == 35;
            }

            public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
            {
                NetworkProtocol.RegisterHandler(23, 35, handler);
            }

            public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
            {
                NetworkProtocol.UnregisterHandler(23, 35, handler);
            }

            public static void Request(int curMsgID, string content)
            {
                global::client2game.c2s.p1723_sendGuildBoard.data data = new global::client2game.c2s.p1723_sendGuildBoard.data();
                // Both fields go into one message, so curMsgID and content always reach the sender
                // together in a single packet.
                data.curMsgID = curMsgID;
                data.content = content;
                NetworkProtocol.SendPacket<global::client2game.c2s.p1723_sendGuildBoard.data>(23, 35, data);
            }
        }  // end of p1723_sendGuildBoard
    }  // end of namespace client2game
}  // end of namespace NetInterface
