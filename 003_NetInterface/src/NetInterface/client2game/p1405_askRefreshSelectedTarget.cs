/*
 * Wraps the protocol with main id 20 and sub id 5, whose request carries one isUseMoney value.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p1405_askRefreshSelectedTarget
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 20 && packet.SubId == 5;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(20, 5, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(20, 5, handler);
        }

        /// <summary>
        /// isUseMoney is an int, not a bool, so any integer is copied into the new data object
        /// unchecked and sent under this class's id pair.
        /// </summary>
        public static void Request(int isUseMoney)
        {
            global::client2game.c2s.p1405_askRefreshSelectedTarget.data tdata = new global::client2game.c2s.p1405_askRefreshSelectedTarget.data();
            tdata.isUseMoney = isUseMoney;
            NetworkProtocol.SendPacket(20, 5, tdata);
        }
    }
}
