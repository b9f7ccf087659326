/*
 * Wraps the protocol with main id 16 and sub id 3, whose request carries an id and a time value.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p1003_buyShopItem
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 16 && packet.SubId == 3;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(16, 3, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(16, 3, handler);
        }

        /// <summary>
        /// Copies id and time, unchecked, into a new data object and sends it under the same pair;
        /// zero or negative values are sent as they are.
        /// </summary>
        public static void Request(int id, int time)
        {
            global::client2game.c2s.p1003_buyShopItem.data tdata = new global::client2game.c2s.p1003_buyShopItem.data();
            tdata.id = id;
            tdata.time = time;
            NetworkProtocol.SendPacket(16, 3, tdata);
        }
    }
}
