/*
 * Wraps the protocol with main id 21 and sub id 2, whose request carries only an assistType,
 * unlike the sub id 1 request in this group, which also sends assistData.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p1502_getAssistClientData
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 21 && packet.SubId == 2;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(21, 2, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(21, 2, handler);
        }

        /// <summary>
        /// Copies assistType into a new data object and sends it unchecked.
        /// </summary>
        public static void Request(int assistType)
        {
            global::client2game.c2s.p1502_getAssistClientData.data tdata = new global::client2game.c2s.p1502_getAssistClientData.data();
            tdata.assistType = assistType;
            NetworkProtocol.SendPacket(21, 2, tdata);
        }
    }
}
