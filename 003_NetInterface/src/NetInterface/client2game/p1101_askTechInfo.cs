/*
 * Wraps the protocol with main id 17 and sub id 1. It matches packets, attaches and detaches
 * handlers, and sends a request with no arguments.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p1101_askTechInfo
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 17 && packet.SubId == 1;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(17, 1, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(17, 1, handler);
        }
        /// <summary>
        /// Builds a new data object per call and sends it without setting any field.
        /// </summary>
        public static void Request()
        {
            global::client2game.c2s.p1101_askTechInfo.data tdata = new global::client2game.c2s.p1101_askTechInfo.data();
            NetworkProtocol.SendPacket(17, 1, tdata);
        }
    }
}
