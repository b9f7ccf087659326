/*
 * Wraps the protocol with main id 20 and sub id 7, whose request carries a pos and a cid.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p1407_arenaFightSelected
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 20 && packet.SubId == 7;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(20, 7, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(20, 7, handler);
        }

        /// <summary>
        /// Both arguments are copied unchanged into a fresh data object before SendPacket; callers
        /// must keep the parameter order, pos then cid.
        /// </summary>
        public static void Request(int pos, int cid)
        {
            global::client2game.c2s.p1407_arenaFightSelected.data tdata = new global::client2game.c2s.p1407_arenaFightSelected.data();
            tdata.pos = pos;
            tdata.cid = cid;
            NetworkProtocol.SendPacket(20, 7, tdata);
        }
    }
}
