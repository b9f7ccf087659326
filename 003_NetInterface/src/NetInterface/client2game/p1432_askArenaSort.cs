/*
 * Wraps the protocol with main id 20 and sub id 50. It matches packets, attaches and detaches
 * handlers, and sends a request with no arguments.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p1432_askArenaSort
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 20 && packet.SubId == 50;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(20, 50, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(20, 50, handler);
        }
        public static void Request()
        {
            // A new data object is created per call and sent with no field set on it.
            global::client2game.c2s.p1432_askArenaSort.data tdata = new global::client2game.c2s.p1432_askArenaSort.data();
            NetworkProtocol.SendPacket(20, 50, tdata);
        }
    }
}
