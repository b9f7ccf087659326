/*
 * Wraps the protocol with main id 20 and sub id 3. It covers packet matching, attaching and
 * detaching handlers, and a request that sets no fields.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p1403_askArenaTargetInfo
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            // True only if both ids match, so a packet with main id 20 and another sub id returns
            // false.
            return packet.MainId == 20 && packet.SubId == 3;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(20, 3, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(20, 3, handler);
        }
        public static void Request()
        {
            global::client2game.c2s.p1403_askArenaTargetInfo.data tdata = new global::client2game.c2s.p1403_askArenaTargetInfo.data();
            NetworkProtocol.SendPacket(20, 3, tdata);
        }
    }
}
