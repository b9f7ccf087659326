/*
 * Wraps the protocol with main id 9 and sub id 6, covering packet matching, handler registration
 * and removal, and a request with no arguments.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p0906_cancelChange
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 9 && packet.SubId == 6;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(9, 6, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(9, 6, handler);
        }
        /// <summary>
        /// Sends a fresh data object each time, leaving its fields as the constructor sets them.
        /// </summary>
        public static void Request()
        {
            global::client2game.c2s.p0906_cancelChange.data tdata = new global::client2game.c2s.p0906_cancelChange.data();
            NetworkProtocol.SendPacket(9, 6, tdata);
        }
    }
}
