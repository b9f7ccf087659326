/*
 * Wraps the protocol with main id 7 and sub id 3. It pairs a packet check and handler registration
 * with a request that carries one id.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p0703_acceptQuest
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 7 && packet.SubId == 3;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(7, 3, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(7, 3, handler);
        }

        /// <summary>
        /// Builds a new data object per call and copies id into it, unchecked, before sending.
        /// </summary>
        public static void Request(int id)
        {
            global::client2game.c2s.p0703_acceptQuest.data tdata = new global::client2game.c2s.p0703_acceptQuest.data();
            tdata.id = id;
            NetworkProtocol.SendPacket(7, 3, tdata);
        }
    }
}
