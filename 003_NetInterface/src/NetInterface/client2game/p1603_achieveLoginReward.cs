/*
 * Wraps the protocol with main id 22 and sub id 3, whose request carries one level value.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p1603_achieveLoginReward
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 22 && packet.SubId == 3;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(22, 3, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(22, 3, handler);
        }

        /// <summary>
        /// Copies level, unchecked, into a fresh data object and sends it under the same pair that
        /// the handler methods and IsTheSameProtocol use.
        /// </summary>
        public static void Request(int level)
        {
            global::client2game.c2s.p1603_achieveLoginReward.data tdata = new global::client2game.c2s.p1603_achieveLoginReward.data();
            tdata.level = level;
            NetworkProtocol.SendPacket(22, 3, tdata);
        }
    }
}
