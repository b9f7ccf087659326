/*
 * Wraps the protocol with main id 20 and sub id 8, whose request carries one cid.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p1408_arenaFightbeatback
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 20 && packet.SubId == 8;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(20, 8, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(20, 8, handler);
        }
        /// <summary>
        /// Copies cid unchanged into a new data object and sends it with the same id pair that
        /// IsTheSameProtocol and the handler methods use.
        /// </summary>
        public static void Request(int cid)
        {
            global::client2game.c2s.p1408_arenaFightbeatback.data tdata = new global::client2game.c2s.p1408_arenaFightbeatback.data();
            tdata.cid = cid;
            NetworkProtocol.SendPacket(20, 8, tdata);
        }
    }
}
