/*
 * Wraps the protocol with main id 7 and sub id 4. The same pair feeds the packet test, handler
 * registration and removal, and the send.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p0704_giveupQuest
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 7 && packet.SubId == 4;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(7, 4, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(7, 4, handler);
        }

        /// <summary>
        /// Any int is accepted for id; it is copied as is into a new data object.
        /// </summary>
        public static void Request(int id)
        {
            global::client2game.c2s.p0704_giveupQuest.data tdata = new global::client2game.c2s.p0704_giveupQuest.data();
            tdata.id = id;
            NetworkProtocol.SendPacket(7, 4, tdata);
        }
    }
}
