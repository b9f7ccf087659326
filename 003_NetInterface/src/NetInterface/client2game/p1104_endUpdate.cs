/*
 * Wraps the protocol with main id 17 and sub id 4, whose request carries a typeID and an isSpeedup
 * value.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p1104_endUpdate
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 17 && packet.SubId == 4;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(17, 4, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(17, 4, handler);
        }

        /// <summary>
        /// isSpeedup is an int rather than a bool, so any integer is copied into the data object as
        /// given; both fields are set before the send.
        /// </summary>
        public static void Request(int typeID, int isSpeedup)
        {
            global::client2game.c2s.p1104_endUpdate.data tdata = new global::client2game.c2s.p1104_endUpdate.data();
            tdata.typeID = typeID;
            tdata.isSpeedup = isSpeedup;
            NetworkProtocol.SendPacket(17, 4, tdata);
        }
    }
}
