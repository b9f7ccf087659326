/*
 * Sends a single int value under main id 23, sub id 8, and registers or unregisters handlers for
 * that same pair. 23 and 8 are 0x17 and 0x08, matching the class name's digits.
 */
using UnityEngine;
using ProtoBuf;

namespace NetInterface
{
    namespace client2game
    {
        /**
         * 捐献
         */
        public class p1708_guildDonate
        {
            public p1708_guildDonate()
            {

            }

            /// <summary>
            /// Unlike every other member this is an instance method, so testing a packet needs an
            /// object of this class. Both ids must match, so 23/8 is true and 23/7 is false.
            /// </summary>
            public bool IsTheSameProtocol(NetworkPacket packet)
            {
                return packet.MainId == 23 && packet.SubId == 8;
            }

            public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
            {
                NetworkProtocol.RegisterHandler(23, 8, handler);
            }

            public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
            {
                NetworkProtocol.UnregisterHandler(23, 8, handler);
            }

            public static void Request(int value)
            {
                global::client2game.c2s.p1708_guildDonate.data data = new global::client2game.c2s.p1708_guildDonate.data();
                data.value = value;
                NetworkProtocol.SendPacket<global::client2game.c2s.p1708_guildDonate.data>(23, 8, data);
            }
        }  // end of p1708_guildDonate
    }  // end of namespace client2game
}  // end of namespace NetInterface
