/*
 * Wraps each center-server message as a class that ties one fixed (MainId, SubId) pair to three
 * jobs: testing an incoming NetworkPacket, adding or removing a MessageDispatchManager handler
 * through NetworkProtocol, and sending a request. Request builds a new c2s data object, copies its
 * arguments into that object's fields, and passes it to NetworkProtocol.SendPacket under the same
 * pair. The pair is the only link between the three jobs, so the same two literals must appear in
 * every method of a class.
 */
using System;
using UnityEngine;


namespace NetInterface.client2center
{
    /// <summary>
    /// IsTheSameProtocol is an instance method while the other members are static, so matching a
    /// packet needs an object of this class, whereas registering a handler and sending do not.
    /// </summary>
    public class p0101_askServerList
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            // Both ids must match: a packet with MainId 1 and SubId 3 fails here and belongs to
            // p0103_askServerInfo instead.
            return packet.MainId == 1 && packet.SubId == 1;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(1, 1, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            // Uses the same (1, 1) literals as RegisterHandler, so editing one without the other
            // would make removal target a different key than the one the handler was added under.
            NetworkProtocol.UnregisterHandler(1, 1, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request()
        {
            // The global:: prefix is needed because, inside namespace NetInterface.client2center,
            // a bare client2center would be looked up in the enclosing NetInterface namespace
            // first instead of the root namespace that holds the c2s data types.
            global::client2center.c2s.p0101_askServerList.data sendobj = new global::client2center.c2s.p0101_askServerList.data();
            NetworkProtocol.SendPacket(1, 1, sendobj);
        }
    }
    public class p0103_askServerInfo
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 1 && packet.SubId == 3;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(1, 3, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(1, 3, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request(int serverId)
        {
            global::client2center.c2s.p0103_askServerInfo.data sendobj = new global::client2center.c2s.p0103_askServerInfo.data();
            // serverId is copied without any range check, so 0 or a negative id is sent as given.
            sendobj.serverId = serverId;
            NetworkProtocol.SendPacket(1, 3, sendobj);
        }
    }
    public class p0105_login
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 1 && packet.SubId == 5;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(1, 5, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(1, 5, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request(int serverId)
        {
            global::client2center.c2s.p0105_login.data sendobj = new global::client2center.c2s.p0105_login.data();
            sendobj.serverId = serverId;
            NetworkProtocol.SendPacket(1, 5, sendobj);
        }
    }
    public class p0107_bindUser
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 1 && packet.SubId == 7;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(1, 7, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(1, 7, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request(String userType, String userName)
        {
            global::client2center.c2s.p0107_bindUser.data sendobj = new global::client2center.c2s.p0107_bindUser.data();
            // Both strings are assigned as given; a null or empty userType or userName is not
            // checked here and reaches SendPacket unchanged.
            sendobj.userType = userType;
            sendobj.userName = userName;
            NetworkProtocol.SendPacket(1, 7, sendobj);
        }
    }
    public class pB109_askVersion
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            // This class alone in this file uses a MainId other than 1; in hex 177 is 0xB1 and 9
            // is 0x09, which lines up with the B109 in the class name.
            return packet.MainId == 177 && packet.SubId == 9;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(177, 9, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(177, 9, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request()
        {
            global::client2center.c2s.pB109_askVersion.data sendobj = new global::client2center.c2s.pB109_askVersion.data();
            NetworkProtocol.SendPacket(177, 9, sendobj);
        }
    }
}
