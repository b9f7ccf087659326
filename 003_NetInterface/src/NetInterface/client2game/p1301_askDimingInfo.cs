/*
 * Wraps the protocol with main id 19 and sub id 1. It matches packets, manages handlers and sends
 * a request that sets no fields.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p1301_askDimingInfo
    {
        /// <summary>
        /// This is an instance method, so it is called on an object of this class, while the other
        /// members are static.
        /// </summary>
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 19 && packet.SubId == 1;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(19, 1, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(19, 1, handler);
        }
        public static void Request()
        {
            global::client2game.c2s.p1301_askDimingInfo.data tdata = new global::client2game.c2s.p1301_askDimingInfo.data();
            NetworkProtocol.SendPacket(19, 1, tdata);
        }
    }
}
