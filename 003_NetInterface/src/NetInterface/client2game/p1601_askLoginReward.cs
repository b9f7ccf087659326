/*
 * Wraps the protocol with main id 22 and sub id 1. It provides a packet test, handler registration
 * and removal, and a request with no arguments.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p1601_askLoginReward
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 22 && packet.SubId == 1;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(22, 1, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(22, 1, handler);
        }
        public static void Request()
        {
            // The global prefix is needed because client2game here would otherwise name
            // NetInterface.client2game.
            global::client2game.c2s.p1601_askLoginReward.data tdata = new global::client2game.c2s.p1601_askLoginReward.data();
            NetworkProtocol.SendPacket(22, 1, tdata);
        }
    }
}
