/*
 * Wraps the protocol with main id 8 and sub id 1, the only pair used in this class. It covers
 * packet matching, handler management and an argument-free request.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p0801_askAllDailyValue
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 8 && packet.SubId == 1;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(8, 1, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(8, 1, handler);
        }
        /// <summary>
        /// Creates a new data object on each call and sends it with no fields set.
        /// </summary>
        public static void Request()
        {
            global::client2game.c2s.p0801_askAllDailyValue.data tdata = new global::client2game.c2s.p0801_askAllDailyValue.data();
            NetworkProtocol.SendPacket(8, 1, tdata);
        }
    }
}
