/*
 * Sends a request with no fields under main id 23, sub id 24 (0x17, 0x18), and adds or removes
 * handlers for that same id pair. The class holds no state.
 */
using UnityEngine;
using ProtoBuf;

namespace NetInterface
{
    namespace client2game
    {
        public class p1718_askJoinRequest
        {
            public p1718_askJoinRequest()
            {

            }

            public bool IsTheSameProtocol(NetworkPacket packet)
            {
                return packet.MainId == 23 && packet.SubId == 24;
            }

            public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
            {
                NetworkProtocol.RegisterHandler(23, 24, handler);
            }

            public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
            {
                NetworkProtocol.UnregisterHandler(23, 24, handler);
            }

            public static void Request()
            {
                // The data object is left empty, so the id pair on its own identifies what is
                // being requested.
                global::client2game.c2s.p1718_askJoinRequest.data data = new global::client2game.c2s.p1718_askJoinRequest.data();
                NetworkProtocol.SendPacket<global::client2game.c2s.p1718_askJoinRequest.data>(23, 24, data);
            }
        }  // end of p1718_askJoinRequest
    }  // end of namespace client2game
}  // end of namespace NetInterface
