/*
 * Wraps the protocol with main id 16 and sub id 19, whose request carries four strings: payload,
 * signed data, signature and key.
 */
using client2game.c2s;

namespace NetInterface.client2game
{
    public class p1013_consumePayload
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 16 && packet.SubId == 19;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(16, 19, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(16, 19, handler);
        }

        /// <summary>
        /// Each string is copied unchanged into the matching field of a new data object. No null or
        /// empty check is made here, so whatever the caller passes, including null, is handed to
        /// SendPacket.
        /// </summary>
        public static void Request(string payload, string signedData, string signature, string key)
        {
            global::client2game.c2s.p1013_consumePayload.data tdata = new global::client2game.c2s.p1013_consumePayload.data();
            tdata.payload = payload;
            tdata.signedData = signedData;
            tdata.signature = signature;
            tdata.key = key;
            NetworkProtocol.SendPacket(16, 19, tdata);
        }
    }
}
