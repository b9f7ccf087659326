/*
 * Sends a guild id under main id 23, sub id 20, and registers or unregisters a handler for that id
 * pair. 23 and 20 are 0x17 and 0x14, the digits in the class name read as hex.
 */
using UnityEngine;
using ProtoBuf;

namespace NetInterface
{
    namespace client2game
    {
        /**
         * 申请入会
         */
        public class p1714_requestJoinGuild
        {
            public p1714_requestJoinGuild()
            {

            }

            public bool IsTheSameProtocol(NetworkPacket packet)
            {
                return packet.MainId == 23 && packet.SubId == 20;
            }

            public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
            {
                NetworkProtocol.RegisterHandler(23, 20, handler);
            }

            /// <summary>
            /// Takes the same id pair as RegisterHandler. To undo a registration, pass the same
            /// handler delegate that was registered earlier.
            /// </summary>
            public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
            {
                NetworkProtocol.UnregisterHandler(23, 20, handler);
            }

            public static void Request(int guildID)
            {
                global::client2game.c2s.p1714_requestJoinGuild.data data = new global::client2game.c2s.p1714_requestJoinGuild.data();
                data.guildID = guildID;
                NetworkProtocol.SendPacket<global::client2game.c2s.p1714_requestJoinGuild.data>(23, 20, data);
            }
        }  // end of p1714_requestJoinGuild
    }  // end of namespace client2game
}  // end of namespace NetInterface
