/*
 * Sends a member id under main id 23, sub id 38 (0x17, 0x26), and registers or unregisters a
 * handler for that id pair. Each call to Request sends one message.
 */
using UnityEngine;
using ProtoBuf;

namespace NetInterface
{
    namespace client2game
    {
        /**
         * 踢出
         */
        public class p1726_dismissMember
        {
            public p1726_dismissMember()
            {

            }

            public bool IsTheSameProtocol(NetworkPacket packet)
            {
                return packet.MainId == 23 && packet.SubId == 38;
            }

            public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
            {
                NetworkProtocol.RegisterHandler(23, 38, handler);
            }

            public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
            {
                NetworkProtocol.UnregisterHandler(23, 38, handler);
            }

            public static void Request(int cid)
            {
                global::client2game.c2s.p1726_dismissMember.data data = new global::client2game.c2s.p1726_dismissMember.data();
                // cid is passed unchanged. Nothing here checks that it is valid or that the caller
                // is allowed to make this request.
                data.cid = cid;
                NetworkProtocol.SendPacket<global::client2game.c2s.p1726_dismissMember.data>(23, 38, data);
            }
        }  // end of p1726_dismissMember
    }  // end of namespace client2game
}  // end of namespace NetInterface
