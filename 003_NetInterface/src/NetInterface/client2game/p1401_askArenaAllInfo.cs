/*
 * Wraps the protocol with main id 20 and sub id 1, covering packet matching, handler registration
 * and removal, and a request with no arguments.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p1401_askArenaAllInfo
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 20 && packet.SubId == 1;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(20, 1, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(20, 1, handler);
        }
        public static void Request()
        {
            // The global prefix reaches the root client2game namespace, which the enclosing
            // NetInterface.client2game would otherwise hide.
            global::client2game.c2s.p1401_askArenaAllInfo.data tdata = new global::client2game.c2s.p1401_askArenaAllInfo.data();
            NetworkProtocol.SendPacket(20, 1, tdata);
        }
    }
}
