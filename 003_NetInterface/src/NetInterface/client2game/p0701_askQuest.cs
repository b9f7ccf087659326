/*
 * Wraps the protocol with main id 7 and sub id 1. Every method here uses that same pair, so
 * changing it in one place alone leaves the methods disagreeing.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p0701_askQuest
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 7 && packet.SubId == 1;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(7, 1, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(7, 1, handler);
        }
        /// <summary>
        /// Sends a fresh data object without setting any field on it.
        /// </summary>
        public static void Request()
        {
            global::client2game.c2s.p0701_askQuest.data tdata = new global::client2game.c2s.p0701_askQuest.data();
            NetworkProtocol.SendPacket(7, 1, tdata);
        }
    }
}
