/*
 * Wraps the protocol with main id 23 and sub id 5, whose request carries a name, a description, a
 * joinType and a joinLv.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p1705_guildCreate
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 23 && packet.SubId == 5;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(23, 5, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(23, 5, handler);
        }

        /// <summary>
        /// Copies all four arguments unchanged into a new data object, including the strings even
        /// when they are null or empty, and sends it with the id pair the other methods share.
        /// </summary>
        public static void Request(string name, string description, int joinType, int joinLv)
        {
            global::client2game.c2s.p1705_guildCreate.data tdata = new global::client2game.c2s.p1705_guildCreate.data();
            tdata.name = name;
            tdata.description = description;
            tdata.joinType = joinType;
            tdata.joinLv = joinLv;
            NetworkProtocol.SendPacket(23, 5, tdata);
        }
    }
}
