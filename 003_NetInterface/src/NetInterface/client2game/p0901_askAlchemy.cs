/*
 * Wraps the protocol with main id 9 and sub id 1. It checks packets for that pair, adds and
 * removes handlers, and sends a request with no fields set.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p0901_askAlchemy
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 9 && packet.SubId == 1;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(9, 1, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(9, 1, handler);
        }
        public static void Request()
        {
            // The global prefix reaches the root client2game namespace; the bare name would bind
            // to NetInterface.client2game here.
            global::client2game.c2s.p0901_askAlchemy.data tdata = new global::client2game.c2s.p0901_askAlchemy.data();
            NetworkProtocol.SendPacket(9, 1, tdata);
        }
    }
}
