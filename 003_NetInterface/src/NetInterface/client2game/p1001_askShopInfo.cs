/*
 * Wraps the protocol with main id 16 and sub id 1. It provides a packet check, handler
 * registration and removal, and a request that sets no fields.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p1001_askShopInfo
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 16 && packet.SubId == 1;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(16, 1, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(16, 1, handler);
        }
        public static void Request()
        {
            // The global prefix is required because client2game alone would resolve to the
            // enclosing NetInterface.client2game namespace.
            global::client2game.c2s.p1001_askShopInfo.data tdata = new global::client2game.c2s.p1001_askShopInfo.data();
            NetworkProtocol.SendPacket(16, 1, tdata);
        }
    }
}
