/*
 * Wraps the protocol with main id 7 and sub id 10. It matches incoming packets, manages handlers
 * and sends a request that carries one id.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p070A_doneQuest
    {
        /// <summary>
        /// Returns true only when both ids match, so a packet with main id 7 and any other sub id
        /// is rejected.
        /// </summary>
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 7 && packet.SubId == 10;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(7, 10, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(7, 10, handler);
        }

        public static void Request(int id)
        {
            global::client2game.c2s.p070A_doneQuest.data tdata = new global::client2game.c2s.p070A_doneQuest.data();
            tdata.id = id;
            NetworkProtocol.SendPacket(7, 10, tdata);
        }
    }
}
