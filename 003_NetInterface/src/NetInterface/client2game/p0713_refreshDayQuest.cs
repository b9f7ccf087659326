/*
 * Wraps the protocol with main id 7 and sub id 19. It provides a packet test, handler registration
 * and removal, and a request with no arguments.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p0713_refreshDayQuest
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 7 && packet.SubId == 19;
        }

        /// <summary>
        /// Passes the handler on with the same id pair that UnregisterHandler below uses.
        /// </summary>
        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(7, 19, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(7, 19, handler);
        }
        public static void Request()
        {
            global::client2game.c2s.p0713_refreshDayQuest.data tdata = new global::client2game.c2s.p0713_refreshDayQuest.data();
            NetworkProtocol.SendPacket(7, 19, tdata);
        }
    }
}
