/*
 * Wraps the protocol with main id 23 and sub id 1. It matches packets, manages handlers and sends
 * a request with no fields set.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p1701_askGuildInfo
    {
        /// <summary>
        /// Checks both ids; returning true for main id 23 alone would also match the sub id 5
        /// request class in this group.
        /// </summary>
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 23 && packet.SubId == 1;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(23, 1, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(23, 1, handler);
        }
        public static void Request()
        {
            global::client2game.c2s.p1701_askGuildInfo.data tdata = new global::client2game.c2s.p1701_askGuildInfo.data();
            NetworkProtocol.SendPacket(23, 1, tdata);
        }
    }
}
