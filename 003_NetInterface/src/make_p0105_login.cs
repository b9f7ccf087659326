using System;
using System.Net.Sockets;
using client2center;
using UnityEngine;
using ProtoBuf;

public class make_p0105_login {
    public make_p0105_login() {}
    
    public static byte[] Make(int serverId) {
        client2center.c2s.p0105_login.data t = new client2center.c2s.p0105_login.data();
        t.serverId = serverId;
        System.IO.MemoryStream stream = new System.IO.MemoryStream();
        byte[] headPacket = null;
        try {
            // fill the packet header - main id and sub id
            stream.WriteByte(1);
            stream.WriteByte(5);
            
            // fill the packet body - the protocol serialization context
            ProtobufSerializer ps = new ProtobufSerializer();
            ps.Serialize(stream, t);
            
            // convert the memory stream to bytes array
            headPacket = stream.ToArray();
        }catch(Exception ex) {
            Debug.LogException(ex);
            throw;
        }
        
        return headPacket;
    }
}
