/*
 * Wraps the protocol with main id 18 and sub id 1. It provides a packet test for that pair,
 * handler registration and removal, and a request with no arguments.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p1201_exchange
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 18 && packet.SubId == 1;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(18, 1, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(18, 1, handler);
        }
        public static void Request()
        {
            // No field is set on the new data object before it is sent.
            global::client2game.c2s.p1201_exchange.data tdata = new global::client2game.c2s.p1201_exchange.data();
            NetworkProtocol.SendPacket(18, 1, tdata);
        }
    }
}
