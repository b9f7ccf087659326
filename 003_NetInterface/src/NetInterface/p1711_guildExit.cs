/*
 * Sends a guild exit request with no fields under main id 23, sub id 17 (0x17, 0x11), and adds or
 * removes handlers for that same pair. The class keeps no state of its own.
 */
using UnityEngine;
using ProtoBuf;

namespace NetInterface
{
    namespace client2game
    {
        public class p1711_guildExit
        {
            public p1711_guildExit()
            {

            }

            public bool IsTheSameProtocol(NetworkPacket packet)
            {
                return packet.MainId == 23 && packet.SubId == 17;
            }

            public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
            {
                NetworkProtocol.RegisterHandler(23, 17, handler);
            }

            public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
            {
                NetworkProtocol.UnregisterHandler(23, 17, handler);
            }

            public static void Request()
            {
                // No field is set on the data object, so the receiver can tell this request apart
                // only by the main and sub id.
                global::client2game.c2s.p1711_guildExit.data data = new global::client2game.c2s.p1711_guildExit.data();
                NetworkProtocol.SendPacket<global::client2game.c2s.p1711_guildExit.data>(23, 17, data);
            }
        }  // end of p1711_guildExit
    }  // end of namespace client2game
}  // end of namespace NetInterface
