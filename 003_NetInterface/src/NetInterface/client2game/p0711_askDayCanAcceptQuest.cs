/*
 * Wraps the protocol with main id 7 and sub id 17; the request it sends sets no fields on its data
 * object.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p0711_askDayCanAcceptQuest
    {
        /// <summary>
        /// This is an instance method, unlike the static ones here, so a caller needs an object of
        /// this class to test a packet.
        /// </summary>
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 7 && packet.SubId == 17;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(7, 17, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(7, 17, handler);
        }
        public static void Request()
        {
            global::client2game.c2s.p0711_askDayCanAcceptQuest.data tdata = new global::client2game.c2s.p0711_askDayCanAcceptQuest.data();
            NetworkProtocol.SendPacket(7, 17, tdata);
        }
    }
}
