/*
 * Wraps the protocol with main id 7 and sub id 9, whose request carries three integers: an event
 * type, an id and a value.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p0709_questEvent
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 7 && packet.SubId == 9;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(7, 9, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(7, 9, handler);
        }

        /// <summary>
        /// Each argument is copied to the field of the same name on a fresh data object; none is
        /// range-checked before the send.
        /// </summary>
        public static void Request(int eventType, int id, int value)
        {
            global::client2game.c2s.p0709_questEvent.data tdata = new global::client2game.c2s.p0709_questEvent.data();
            tdata.eventType = eventType;
            tdata.id = id;
            tdata.value = value;
            NetworkProtocol.SendPacket(7, 9, tdata);
        }
    }
}
