/*
 * Wraps the protocol with main id 9 and sub id 5. It pairs a packet test and handler registration
 * with a request that sets no fields.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p0905_chooseChange
    {
        /// <summary>
        /// Both ids must match; because MainId is checked first, the SubId test is skipped whenever
        /// MainId is not 9.
        /// </summary>
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 9 && packet.SubId == 5;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(9, 5, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(9, 5, handler);
        }
        public static void Request()
        {
            global::client2game.c2s.p0905_chooseChange.data tdata = new global::client2game.c2s.p0905_chooseChange.data();
            NetworkProtocol.SendPacket(9, 5, tdata);
        }
    }
}
