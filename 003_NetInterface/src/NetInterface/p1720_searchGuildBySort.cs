/*
 * Sends a start index under main id 23, sub id 32, and registers or unregisters a handler for that
 * pair. Each call to Request sends a single message carrying the given index.
 */
using UnityEngine;
using ProtoBuf;

namespace NetInterface
{
    namespace client2game
    {
        public class p1720_searchGuildBySort
        {
            public p1720_searchGuildBySort()
            {

            }

            public bool IsTheSameProtocol(NetworkPacket packet)
            {
                // 32 is 0x20, the "20" in the class name read as hex. The decimal number 20
                // belongs to the join request's sub id.
                return packet.MainId == 23 && packet.SubId == 32;
            }

            public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
            {
                NetworkProtocol.RegisterHandler(23, 32, handler);
            }

            public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
            {
                NetworkProtocol.UnregisterHandler(23, 32, handler);
            }

            public static void Request(int startIndex)
            {
                global::client2game.c2s.p1720_searchGuildBySort.data data = new global::client2game.c2s.p1720_searchGuildBySort.data();
                data.startIndex = startIndex;
                NetworkProtocol.SendPacket<global::client2game.c2s.p1720_searchGuildBySort.data>(23, 32, data);
            }
        }  // end of p1720_searchGuildBySort
    }  // end of namespace client2game
}  // end of namespace NetInterface
