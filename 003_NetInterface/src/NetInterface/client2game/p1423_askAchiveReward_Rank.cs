/*
 * Wraps the protocol with main id 20 and sub id 35, whose request carries one rank value.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p1423_askAchiveReward_Rank
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 20 && packet.SubId == 35;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(20, 35, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(20, 35, handler);
        }

        /// <summary>
        /// Copies rank, unchecked, into a new data object and sends it under the pair that
        /// RegisterHandler and IsTheSameProtocol share, so all four members stay in step.
        /// </summary>
        public static void Request(int rank)
        {
            global::client2game.c2s.p1423_askAchiveReward_Rank.data tdata = new global::client2game.c2s.p1423_askAchiveReward_Rank.data();
            tdata.rank = rank;
            NetworkProtocol.SendPacket(20, 35, tdata);
        }
    }
}
