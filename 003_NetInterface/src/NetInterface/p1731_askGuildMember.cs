/*
 * Sends a guild id under main id 23, sub id 49, with static calls to register or unregister a
 * handler for that same pair. The class keeps no state between calls.
 */
using UnityEngine;
using ProtoBuf;

namespace NetInterface
{
    namespace client2game
    {
        public class p1731_askGuildMember
        {
            public p1731_askGuildMember()
            {

            }

            public bool IsTheSameProtocol(NetworkPacket packet)
            {
                // 49 is 0x31, the "31" in the class name read as hex. A packet with sub id 31 in
                // decimal would not match.
                return packet.MainId == 23 && packet.SubId == 49;
            }

            public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
            {
                NetworkProtocol.RegisterHandler(23, 49, handler);
            }

            public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
            {
                NetworkProtocol.UnregisterHandler(23, 49, handler);
            }

            public static void Request(int guildID)
            {
                global::client2game.c2s.p1731_askGuildMember.data data = new global::client2game.c2s.p1731_askGuildMember.data();
                data.guildID = guildID;
                NetworkProtocol.SendPacket<global::client2game.c2s.p1731_askGuildMember.data>(23, 49, data);
            }
        }  // end of p1731_askGuildMember
    }  // end of namespace client2game
}  // end of namespace NetInterface
