/*
 * Sends a description string under main id 23, sub id 16, with static calls to register or
 * unregister a handler for that id pair. The constructor holds no state, and Request builds a
 * fresh message on each call.
 */
using UnityEngine;
using ProtoBuf;

namespace NetInterface
{
    namespace client2game
    {
        /**
         * 修改公告
         */
        public class p1710_guildEditDescription
        {
            public p1710_guildEditDescription()
            {

            }

            public bool IsTheSameProtocol(NetworkPacket packet)
            {
                // 16 is 0x10, so the sub id matches the "10" in the class name read as hex rather
                // than decimal. Writing 10 here would test a different sub id.
                return packet.MainId == 23 && packet.SubId == 16;
            }

            public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
            {
                NetworkProtocol.RegisterHandler(23, 16, handler);
            }

            public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
            {
                NetworkProtocol.UnregisterHandler(23, 16, handler);
            }

            public static void Request(string description)
            {
                global::client2game.c2s.p1710_guildEditDescription.data data = new global::client2game.c2s.p1710_guildEditDescription.data();
                data.description = description;
                NetworkProtocol.SendPacket<global::client2game.c2s.p1710_guildEditDescription.data>(23, 16, data);
            }
        }  // end of p1710_guildEditDescription
    }  // end of namespace client2game
}  // end of namespace NetInterface
