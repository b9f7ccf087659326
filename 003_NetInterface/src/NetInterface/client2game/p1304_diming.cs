/*
 * Wraps the protocol with main id 19 and sub id 4, whose request carries three integers: layer,
 * pos and costType.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p1304_diming
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 19 && packet.SubId == 4;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(19, 4, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(19, 4, handler);
        }

        /// <summary>
        /// Copies the three arguments, unchecked, into same-named fields of a new data object and
        /// sends it with the id pair that IsTheSameProtocol tests for.
        /// </summary>
        public static void Request(int layer, int pos, int costType)
        {
            global::client2game.c2s.p1304_diming.data tdata = new global::client2game.c2s.p1304_diming.data();
            tdata.layer = layer;
            tdata.pos = pos;
            tdata.costType = costType;
            NetworkProtocol.SendPacket(19, 4, tdata);
        }
    }
}
