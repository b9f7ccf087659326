/*
 * Wraps the protocol keyed by main id 6 and sub id 3. It matches packets, attaches or detaches
 * handlers, and sends a cid with a text.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p0603_privateTalk
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 6 && packet.SubId == 3;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(6, 3, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(6, 3, handler);
        }

        public static void Request(int cid, string info)
        {
            // The global prefix is needed because inside this namespace, client2game would resolve
            // to NetInterface.client2game instead of the root namespace.
            global::client2game.c2s.p0603_privateTalk.data tdata = new global::client2game.c2s.p0603_privateTalk.data();
            tdata.cid = cid;
            tdata.info = info;
            NetworkProtocol.SendPacket(6, 3, tdata);
        }
    }
}
