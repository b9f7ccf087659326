using System;
using System.Net.Sockets;
using client2center;
using UnityEngine;
using ProtoBuf;

public class make_pB109_askVersion {
    public make_pB109_askVersion() {}
    
    public static byte[] Make() {
        client2center.c2s.pB109_askVersion.data t = new client2center.c2s.pB109_askVersion.data();
        System.IO.MemoryStream stream = new System.IO.MemoryStream();
        byte[] headPacket = null;
        try {
            // fill the packet header - main id and sub id
            stream.WriteByte(177);
            stream.WriteByte(9);
            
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
