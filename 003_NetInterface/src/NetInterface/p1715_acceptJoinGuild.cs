/*
 * Sends a member id and an accept flag under main id 23, sub id 21 (0x17, 0x15), with matching
 * calls to register or unregister a handler. Each call to Request builds and sends one new
 * message.
 */
using UnityEngine;
using ProtoBuf;

namespace NetInterface
{
    namespace client2game
    {
        /**
         * 接受会员申请
         */
        public class p1715_acceptJoinGuild
        {
            public p1715_acceptJoinGuild()
            {

            }

            public bool IsTheSameProtocol(NetworkPacket packet)
            {
                return packet.MainId == 23 && packet.SubId == 21;
            }

            public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
            {
                NetworkProtocol.RegisterHandler(23, 21, handler);
            }

            public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
            {
                NetworkProtocol.UnregisterHandler(23, 21, handler);
            }

            public static void Request(int cid, int isAccept)
            {
                global::client2game.c2s.p1715_acceptJoinGuild.data data = new global::client2game.c2s.p1715_acceptJoinGuild.data();
                data.cid = cid;
                // isAccept is passed through as an int exactly as given. This code checks no range
                // and does not turn it into a bool.
                data.isAccept = isAccept;
                NetworkProtocol.SendPacket<global::client2game.c2s.p1715_acceptJoinGuild.data>(23, 21, data);
            }
        }  // end of p1715_acceptJoinGuild
    }  // end of namespace client2game
}  // end of namespace NetInterface
