/*
 * Sends a guild edit request carrying a join type and a join level under main id 23, sub id 7. It
 * also lets callers attach or detach a handler for packets with that id pair. Read as hex, 23 and
 * 7 are 0x17 and 0x07, which are the digits in the class name.
 */
using UnityEngine;
using ProtoBuf;

namespace NetInterface
{
    namespace client2game
    {
        /**
         * 修改公会配置
         */
        public class p1707_guildEdit
        {
            public p1707_guildEdit()
            {

            }

            public bool IsTheSameProtocol(NetworkPacket packet)
            {
                return packet.MainId == 23 && packet.SubId == 7;
            }

            public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
            {
                NetworkProtocol.RegisterHandler(23, 7, handler);
            }

            public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
            {
                NetworkProtocol.UnregisterHandler(23, 7, handler);
            }

            public static void Request(int joinType, int joinLv)
            {
                // global:: is required because, inside NetInterface.client2game, the bare name
                // client2game would resolve to this enclosing namespace instead of the top-level
                // one holding the c2s data types.
                global::client2game.c2s.p1707_guildEdit.data data = new global::client2game.c2s.p1707_guildEdit.data();
                data.joinType = joinType;
                data.joinLv = joinLv;
                NetworkProtocol.SendPacket<global::client2game.c2s.p1707_guildEdit.data>(23, 7, data);
            }
        }  // end of p1707_guildEdit
    }  // end of namespace client2game
}  // end of namespace NetInterface
