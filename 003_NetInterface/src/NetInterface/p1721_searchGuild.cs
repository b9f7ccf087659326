/*
 * Sends a guild name under main id 23, sub id 33 (0x17, 0x21), with calls to register or
 * unregister a handler for that pair. The constructor holds no state.
 */
using UnityEngine;
using ProtoBuf;

namespace NetInterface
{
    namespace client2game
    {
        /**
         * 查找公会
         */
        public class p1721_searchGuild
        {
            public p1721_searchGuild()
            {

            }

            public bool IsTheSameProtocol(NetworkPacket packet)
            {
                return packet.MainId == 23 && packet.SubId == 33;
            }

            public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
            {
                NetworkProtocol.RegisterHandler(23, 33, handler);
            }

            public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
            {
                NetworkProtocol.UnregisterHandler(23, 33, handler);
            }

            public static void Request(string guildName)
            {
                global::client2game.c2s.p1721_searchGuild.data data = new global::client2game.c2s.p1721_searchGuild.data();
                // The name is copied into the message exactly as given. No trimming, length check
                // or null check happens before sending.
                data.guildName = guildName;
                NetworkProtocol.SendPacket<global::client2game.c2s.p1721_searchGuild.data>(23, 33, data);
            }
        }  // end of p1721_searchGuild
    }  // end of namespace client2game
}  // end of namespace NetInterface
