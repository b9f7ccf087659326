/*
 * Wraps the protocol with main id 20 and sub id 49, whose request carries one rptID.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p1431_askArenaFightReport
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 20 && packet.SubId == 49;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(20, 49, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(20, 49, handler);
        }

        /// <summary>
        /// rptID goes into a new data object without any check and is sent under the same pair that
        /// IsTheSameProtocol accepts; each call allocates its own object.
        /// </summary>
        public static void Request(int rptID)
        {
            global::client2game.c2s.p1431_askArenaFightReport.data tdata = new global::client2game.c2s.p1431_askArenaFightReport.data();
            tdata.rptID = rptID;
            NetworkProtocol.SendPacket(20, 49, tdata);
        }
    }
}
