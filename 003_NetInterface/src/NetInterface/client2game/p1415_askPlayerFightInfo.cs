/*
 * Wraps the protocol with main id 20 and sub id 21, whose request carries a single cid.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p1415_askPlayerFightInfo
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 20 && packet.SubId == 21;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(20, 21, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(20, 21, handler);
        }

        /// <summary>
        /// The cid is copied as is into a fresh data object; zero or negative values are not
        /// filtered before SendPacket is called.
        /// </summary>
        public static void Request(int cid)
        {
            global::client2game.c2s.p1415_askPlayerFightInfo.data tdata = new global::client2game.c2s.p1415_askPlayerFightInfo.data();
            tdata.cid = cid;
            NetworkProtocol.SendPacket(20, 21, tdata);
        }
    }
}
