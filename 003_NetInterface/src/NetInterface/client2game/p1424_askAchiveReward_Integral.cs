/*
 * Wraps the protocol with main id 20 and sub id 36, whose request carries one sort value.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p1424_askAchiveReward_Integral
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 20 && packet.SubId == 36;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(20, 36, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(20, 36, handler);
        }

        /// <summary>
        /// sort is copied unchanged into a fresh data object and sent; the id pair here must stay
        /// equal to the one in the other three methods.
        /// </summary>
        public static void Request(int sort)
        {
            global::client2game.c2s.p1424_askAchiveReward_Integral.data tdata = new global::client2game.c2s.p1424_askAchiveReward_Integral.data();
            tdata.sort = sort;
            NetworkProtocol.SendPacket(20, 36, tdata);
        }
    }
}
