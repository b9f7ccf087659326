/*
 * Wraps the protocol with main id 17 and sub id 3, whose request carries one typeID.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p1103_startUpdate
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 17 && packet.SubId == 3;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(17, 3, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(17, 3, handler);
        }

        /// <summary>
        /// Copies typeID into a fresh data object and sends it under the same id pair that
        /// RegisterHandler and IsTheSameProtocol use; the value is not range-checked.
        /// </summary>
        public static void Request(int typeID)
        {
            global::client2game.c2s.p1103_startUpdate.data tdata = new global::client2game.c2s.p1103_startUpdate.data();
            tdata.typeID = typeID;
            NetworkProtocol.SendPacket(17, 3, tdata);
        }
    }
}
