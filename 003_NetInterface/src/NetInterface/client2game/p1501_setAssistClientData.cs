/*
 * Wraps the protocol with main id 21 and sub id 1, whose request carries an assistType integer and
 * an assistData string.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p1501_setAssistClientData
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 21 && packet.SubId == 1;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(21, 1, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(21, 1, handler);
        }

        /// <summary>
        /// Both values are copied unchanged into a fresh data object. Nothing here checks
        /// assistData, so a null or empty string is sent as given.
        /// </summary>
        public static void Request(int assistType, string assistData)
        {
            global::client2game.c2s.p1501_setAssistClientData.data tdata = new global::client2game.c2s.p1501_setAssistClientData.data();
            tdata.assistType = assistType;
            tdata.assistData = assistData;
            NetworkProtocol.SendPacket(21, 1, tdata);
        }
    }
}
