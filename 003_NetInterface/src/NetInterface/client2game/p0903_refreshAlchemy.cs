/*
 * Wraps the protocol with main id 9 and sub id 3, whose request carries a single type value.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p0903_refreshAlchemy
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 9 && packet.SubId == 3;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(9, 3, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(9, 3, handler);
        }

        /// <summary>
        /// Copies type unchanged into a new data object and sends it under the same id pair that
        /// IsTheSameProtocol tests for.
        /// </summary>
        public static void Request(int type)
        {
            global::client2game.c2s.p0903_refreshAlchemy.data tdata = new global::client2game.c2s.p0903_refreshAlchemy.data();
            tdata.type = type;
            NetworkProtocol.SendPacket(9, 3, tdata);
        }
    }
}
