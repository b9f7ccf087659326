/*
 * Converts the client's login-server and game-server message classes to and from the protobuf wire
 * format through static Write and Read overloads, one pair per message type, picked by the static
 * type of the argument. Each Write first rejects any subclass of the exact expected type, then
 * emits the known fields in ascending field number, then re-emits the unknown fields held on the
 * object. Each Read pulls field headers until the reader reports the end, creating the target
 * object only on demand, storing recognized fields and keeping every other field as extension data
 * so a later Write sends it back unchanged. The server-list reply nests its entries as
 * length-delimited sub-messages and hands each entry to the Write and Read overloads that take
 * core.serverInfo.@data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel
{
    
    #pragma warning disable 1591, 0612
    /// <summary>
    /// This message has no known fields, so after the type check the only output is the unknown
    /// fields an earlier Read kept on the object; an instance that was never read writes zero
    /// bytes.
    /// </summary>
    static private void Write(client2center.c2s.p0101_askServerList.@data obj, ProtoWriter writer)
    {
        // The runtime type is compared exactly, so an instance of any derived class throws instead
        // of being written with only the fields this method knows; a null obj fails here with a
        // NullReferenceException.
        if (obj.GetType() != typeof(client2center.c2s.p0101_askServerList.@data))
            TypeModel.ThrowUnexpectedSubtype(typeof(client2center.c2s.p0101_askServerList.@data), obj.GetType());
        // Writes back the raw unknown fields captured by AppendExtensionData during Read, after
        // any known fields.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Returns obj with the stream's fields merged into it, or a new instance when obj is null; no
    /// field number is recognized, so there is no switch and every field goes to extension data.
    /// </summary>
    static private client2center.c2s.p0101_askServerList.@data Read(client2center.c2s.p0101_askServerList.@data obj, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
        // ends the loop.
        while((field = reader.ReadFieldHeader()) > 0)
        {
            // The instance is created lazily on the first field and registered with the reader
            // through NoteObject before anything is stored on it.
            if(obj == null)
            {
                client2center.c2s.p0101_askServerList.@data created = new client2center.c2s.p0101_askServerList.@data();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            // Copies the whole unknown field onto obj so that Write can emit it again.
            reader.AppendExtensionData(obj);
        }
        
        // Reached with a null obj only when the input held no fields; an empty payload still
        // yields a new default instance, never null.
        if(obj == null)
        {
            client2center.c2s.p0101_askServerList.@data created = new client2center.c2s.p0101_askServerList.@data();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Field 1 is always written, even when serverId is 0: the tag is (1 &lt;&lt; 3) | 0 = 8, so
    /// serverId 0 becomes the two bytes 8, 0.
    /// </summary>
    static private void Write(client2center.c2s.p0103_askServerInfo.@data obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(client2center.c2s.p0103_askServerInfo.@data))
            TypeModel.ThrowUnexpectedSubtype(typeof(client2center.c2s.p0103_askServerInfo.@data), obj.GetType());
        int intValue;
        intValue = obj.@serverId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(intValue, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// A caller-supplied obj is updated in place; if field 1 appears twice, serverId ends up with
    /// the last value read.
    /// </summary>
    static private client2center.c2s.p0103_askServerInfo.@data Read(client2center.c2s.p0103_askServerInfo.@data obj, ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            // Any field number other than 1 falls to the default branch and is kept as extension
            // data rather than dropped.
            switch(field)
            {
                case 1:
                {
                if(obj == null)
                {
                    client2center.c2s.p0103_askServerInfo.@data created = new client2center.c2s.p0103_askServerInfo.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // ReadInt32 decodes the varint as a signed 32-bit value, the counterpart of the
                // WriteInt32 used by the matching Write.
                int value = reader.ReadInt32();
                obj.@serverId = value;
                break;
                }
                default:
                {
                if(obj == null)
                {
                    client2center.c2s.p0103_askServerInfo.@data created = new client2center.c2s.p0103_askServerInfo.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
                break;
                }
            }
        }
        
        // Only an input with no fields reaches here with obj still null.
        if(obj == null)
        {
            client2center.c2s.p0103_askServerInfo.@data created = new client2center.c2s.p0103_askServerInfo.@data();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Same single varint field 1 as the server-info request; a negative serverId is sign-extended
    /// by WriteInt32, so -1 takes the tag byte 8 plus ten payload bytes.
    /// </summary>
    static private void Write(client2center.c2s.p0105_login.@data obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(client2center.c2s.p0105_login.@data))
            TypeModel.ThrowUnexpectedSubtype(typeof(client2center.c2s.p0105_login.@data), obj.GetType());
        int intValue;
        intValue = obj.@serverId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(intValue, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Mirrors the server-info request reader: field 1 goes to serverId, anything else to extension
    /// data, and an empty input still produces an object.
    /// </summary>
    static private client2center.c2s.p0105_login.@data Read(client2center.c2s.p0105_login.@data obj, ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                {
                if(obj == null)
                {
                    client2center.c2s.p0105_login.@data created = new client2center.c2s.p0105_login.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int value = reader.ReadInt32();
                obj.@serverId = value;
                break;
                }
                default:
                {
                if(obj == null)
                {
                    client2center.c2s.p0105_login.@data created = new client2center.c2s.p0105_login.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
                break;
                }
            }
        }
        
        if(obj == null)
        {
            client2center.c2s.p0105_login.@data created = new client2center.c2s.p0105_login.@data();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Both string fields are optional: a null userType or userName writes nothing for that field,
    /// while an empty string still writes its header and a zero length, since only null is tested.
    /// </summary>
    static private void Write(client2center.c2s.p0107_bindUser.@data obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(client2center.c2s.p0107_bindUser.@data))
            TypeModel.ThrowUnexpectedSubtype(typeof(client2center.c2s.p0107_bindUser.@data), obj.GetType());
        string text;
        text = obj.@userType;
        if(text != null)
        {
            // Tag for field 1 with the length-delimited wire type is (1 << 3) | 2 = 10, followed
            // by the UTF-8 byte count and the bytes.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        
        text = obj.@userName;
        if(text != null)
        {
            // Tag for field 2 is (2 << 3) | 2 = 18; userName "bob" becomes 18, 3 and then the
            // three UTF-8 bytes.
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fields 1 and 2 fill userType and userName in whatever order they arrive; anything else is
    /// kept as extension data.
    /// </summary>
    static private client2center.c2s.p0107_bindUser.@data Read(client2center.c2s.p0107_bindUser.@data obj, ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                {
                if(obj == null)
                {
                    client2center.c2s.p0107_bindUser.@data created = new client2center.c2s.p0107_bindUser.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                var text = reader.ReadString();
                // Only a non-null result overwrites userType, so the value the object already held
                // stays otherwise.
                if(text != null)
                    obj.@userType = text;
                break;
                }
                case 2:
                {
                if(obj == null)
                {
                    client2center.c2s.p0107_bindUser.@data created = new client2center.c2s.p0107_bindUser.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                var text = reader.ReadString();
                // Same rule for userName: the existing value is replaced only by a non-null
                // string.
                if(text != null)
                    obj.@userName = text;
                break;
                }
                default:
                {
                if(obj == null)
                {
                    client2center.c2s.p0107_bindUser.@data created = new client2center.c2s.p0107_bindUser.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
                break;
                }
            }
        }
        
        // An empty input with a null obj still returns a fresh instance with both strings left as
        // constructed.
        if(obj == null)
        {
            client2center.c2s.p0107_bindUser.@data created = new client2center.c2s.p0107_bindUser.@data();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Like the server-list request, this message has no known fields, so only retained unknown
    /// fields are written.
    /// </summary>
    static private void Write(client2center.c2s.pB109_askVersion.@data obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(client2center.c2s.pB109_askVersion.@data))
            TypeModel.ThrowUnexpectedSubtype(typeof(client2center.c2s.pB109_askVersion.@data), obj.GetType());
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Every field read is unknown here and goes to extension data, so a message from a newer
    /// sender round-trips intact.
    /// </summary>
    static private client2center.c2s.pB109_askVersion.@data Read(client2center.c2s.pB109_askVersion.@data obj, ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            if(obj == null)
            {
                client2center.c2s.pB109_askVersion.@data created = new client2center.c2s.pB109_askVersion.@data();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        
        if(obj == null)
        {
            client2center.c2s.pB109_askVersion.@data created = new client2center.c2s.pB109_askVersion.@data();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Both int fields are written unconditionally in field order, dealID as field 1 and ret as
    /// field 2, so a default object still writes four bytes: 8, 0, 16, 0.
    /// </summary>
    static private void Write(client2center.s2c.p0100_dealResult.@data obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(client2center.s2c.p0100_dealResult.@data))
            TypeModel.ThrowUnexpectedSubtype(typeof(client2center.s2c.p0100_dealResult.@data), obj.GetType());
        int intValue;
        intValue = obj.@dealID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(intValue, writer);
        intValue = obj.@ret;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(intValue, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fields may arrive in any order; each case only assigns its own member, so field 2 before
    /// field 1 yields the same object.
    /// </summary>
    static private client2center.s2c.p0100_dealResult.@data Read(client2center.s2c.p0100_dealResult.@data obj, ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                {
                if(obj == null)
                {
                    client2center.s2c.p0100_dealResult.@data created = new client2center.s2c.p0100_dealResult.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int value = reader.ReadInt32();
                obj.@dealID = value;
                break;
                }
                case 2:
                {
                if(obj == null)
                {
                    client2center.s2c.p0100_dealResult.@data created = new client2center.s2c.p0100_dealResult.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int value = reader.ReadInt32();
                obj.@ret = value;
                break;
                }
                // Unrecognized fields are stored on the object and are written again after dealID
                // and ret by the Write above.
                default:
                {
                if(obj == null)
                {
                    client2center.s2c.p0100_dealResult.@data created = new client2center.s2c.p0100_dealResult.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
                break;
                }
            }
        }
        
        if(obj == null)
        {
            client2center.s2c.p0100_dealResult.@data created = new client2center.s2c.p0100_dealResult.@data();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Each list element is written as its own field 1 entry, repeated and unpacked, with its own
    /// header and length; a null or empty servers list writes no field 1 at all.
    /// </summary>
    static private void Write(client2center.s2c.p0102_serverList.@data obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(client2center.s2c.p0102_serverList.@data))
            TypeModel.ThrowUnexpectedSubtype(typeof(client2center.s2c.p0102_serverList.@data), obj.GetType());
        List<core.serverInfo.@data> servers;
        servers = obj.@servers;
        if(servers != null)
        {
            // Walks the list through the non-generic IEnumerable and disposes the enumerator in
            // finally, as a foreach loop would.
            IEnumerator enumerator = ((IEnumerable)servers).GetEnumerator();
            
            try
            {
                while(enumerator.MoveNext())
                {
                    core.serverInfo.@data item;
                    item = (core.serverInfo.@data)(enumerator.Current);
                    // Nested messages use the length-delimited wire type, so the tag is (1 << 3) |
                    // 2 = 10 for every entry.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token;
                    // StartSubItem and EndSubItem bracket the nested write so the writer can put
                    // the entry's byte length before its content; the token returned here must be
                    // the one passed to EndSubItem.
                    token = ProtoWriter.StartSubItem(item, writer);
                    // Resolves, by the static type of item, to the overload taking
                    // core.serverInfo.@data.
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                // The null test covers enumerators that do not implement IDisposable; disposal
                // runs even if a nested write throws.
                IDisposable disposable = enumerator as IDisposable;
                
                if (disposable != null)
                    disposable.Dispose();
            }
        }
        
        // Unknown fields of the list message are appended after all entries.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Collects runs of field 1 entries into the list taken from obj.servers, or a new list when
    /// that is null, reading each entry as a nested message.
    /// </summary>
    static private client2center.s2c.p0102_serverList.@data Read(client2center.s2c.p0102_serverList.@data obj, ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                {
                if(obj == null)
                {
                    client2center.s2c.p0102_serverList.@data created = new client2center.s2c.p0102_serverList.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List<core.serverInfo.@data> servers = obj.@servers;
                
                if(servers == null)
                {
                    servers = new List<core.serverInfo.@data>();
                }
                // Remembers the current field number so the inner loop keeps consuming entries
                // only while the next header repeats it.
                int fieldNumber = reader.FieldNumber;
                // Runs at least once because the outer loop has already read the header for the
                // first entry.
                do
                {
                    List<core.serverInfo.@data> target = servers;
                    // StartSubItem reads the entry's length prefix and limits the reader to those
                    // bytes, so the nested Read sees the entry's end as its end of input;
                    // EndSubItem then returns to the outer message.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // The null cast selects, by static type, the overload for
                    // core.serverInfo.@data.
                    core.serverInfo.@data item = Read((core.serverInfo.@data)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                }
                while(reader.TryReadFieldHeader(fieldNumber));
                break;
                }
                default:
                {
                if(obj == null)
                {
                    client2center.s2c.p0102_serverList.@data created = new client2center.s2c.p0102_serverList.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
                break;
                }
            }
        }
        
        // A server list with no fields comes back as a new object whose servers member is left as
        // constructed.
        if(obj == null)
        {
            client2center.s2c.p0102_serverList.@data created = new client2center.s2c.p0102_serverList.@data();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// serverId, port and state are always written as varints (fields 1, 3, 4), while ip, color and
    /// cfgStatus (fields 2, 5, 6) are written only when not null; with only port 8080 set and null
    /// strings the output is 8, 0, 24, 144, 63, 32, 0.
    /// </summary>
    static private void Write(client2center.s2c.p0104_serverInfo.@data obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(client2center.s2c.p0104_serverInfo.@data))
            TypeModel.ThrowUnexpectedSubtype(typeof(client2center.s2c.p0104_serverInfo.@data), obj.GetType());
        int intValue;
        intValue = obj.@serverId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(intValue, writer);
        string text;
        text = obj.@ip;
        if(text != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        
        intValue = obj.@port;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(intValue, writer);
        intValue = obj.@state;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(intValue, writer);
        text = obj.@color;
        if(text != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        
        text = obj.@cfgStatus;
        if(text != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        // Unknown fields follow field 6, so a re-sent message keeps the known fields first.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Cases 1 to 6 map onto serverId, ip, port, state, color and cfgStatus; the numbers must match
    /// those used by the Write above, or values land in the wrong member or end up in extension
    /// data.
    /// </summary>
    static private client2center.s2c.p0104_serverInfo.@data Read(client2center.s2c.p0104_serverInfo.@data obj, ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                {
                if(obj == null)
                {
                    client2center.s2c.p0104_serverInfo.@data created = new client2center.s2c.p0104_serverInfo.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int value = reader.ReadInt32();
                obj.@serverId = value;
                break;
                }
                // A string field absent from the input leaves its member unchanged, so a null ip
                // stays null after a round trip.
                case 2:
                {
                if(obj == null)
                {
                    client2center.s2c.p0104_serverInfo.@data created = new client2center.s2c.p0104_serverInfo.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                var text = reader.ReadString();
                if(text != null)
                    obj.@ip = text;
                break;
                }
                case 3:
                {
                if(obj == null)
                {
                    client2center.s2c.p0104_serverInfo.@data created = new client2center.s2c.p0104_serverInfo.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int value = reader.ReadInt32();
                obj.@port = value;
                break;
                }
                case 4:
                {
                if(obj == null)
                {
                    client2center.s2c.p0104_serverInfo.@data created = new client2center.s2c.p0104_serverInfo.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int value = reader.ReadInt32();
                obj.@state = value;
                break;
                }
                case 5:
                {
                if(obj == null)
                {
                    client2center.s2c.p0104_serverInfo.@data created = new client2center.s2c.p0104_serverInfo.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                var text = reader.ReadString();
                if(text != null)
                    obj.@color = text;
                break;
                }
                case 6:
                {
                if(obj == null)
                {
                    client2center.s2c.p0104_serverInfo.@data created = new client2center.s2c.p0104_serverInfo.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                var text = reader.ReadString();
                if(text != null)
                    obj.@cfgStatus = text;
                break;
                }
                default:
                {
                if(obj == null)
                {
                    client2center.s2c.p0104_serverInfo.@data created = new client2center.s2c.p0104_serverInfo.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
                break;
                }
            }
        }
        
        // An input with no fields returns a new instance, which the writer would turn into 8, 0,
        // 24, 0, 32, 0 plus nothing for the null strings.
        if(obj == null)
        {
            client2center.s2c.p0104_serverInfo.@data created = new client2center.s2c.p0104_serverInfo.@data();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// serverId and uid are always written as fields 1 and 3; key, field 2, is left out when null,
    /// so the bytes between the two varints depend only on whether key is present.
    /// </summary>
    static private void Write(client2center.s2c.p0106_loginKey.@data obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(client2center.s2c.p0106_loginKey.@data))
            TypeModel.ThrowUnexpectedSubtype(typeof(client2center.s2c.p0106_loginKey.@data), obj.GetType());
        int intValue;
        intValue = obj.@serverId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(intValue, writer);
        string text;
        text = obj.@key;
        if(text != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        
        // Field 3 tag is (3 << 3) | 0 = 24; uid 0 still writes 24, 0.
        intValue = obj.@uid;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(intValue, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fills serverId, key and uid from fields 1, 2 and 3; unrecognized fields are kept on the
    /// object for re-sending.
    /// </summary>
    static private client2center.s2c.p0106_loginKey.@data Read(client2center.s2c.p0106_loginKey.@data obj, ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                {
                if(obj == null)
                {
                    client2center.s2c.p0106_loginKey.@data created = new client2center.s2c.p0106_loginKey.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int value = reader.ReadInt32();
                obj.@serverId = value;
                break;
                }
                case 2:
                {
                if(obj == null)
                {
                    client2center.s2c.p0106_loginKey.@data created = new client2center.s2c.p0106_loginKey.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                var text = reader.ReadString();
                // A null result leaves key as it was.
                if(text != null)
                    obj.@key = text;
                break;
                }
                case 3:
                {
                if(obj == null)
                {
                    client2center.s2c.p0106_loginKey.@data created = new client2center.s2c.p0106_loginKey.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int value = reader.ReadInt32();
                obj.@uid = value;
                break;
                }
                default:
                {
                if(obj == null)
                {
                    client2center.s2c.p0106_loginKey.@data created = new client2center.s2c.p0106_loginKey.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
                break;
                }
            }
        }
        
        if(obj == null)
        {
            client2center.s2c.p0106_loginKey.@data created = new client2center.s2c.p0106_loginKey.@data();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Single varint field 1 holding ret, written even when it is zero as the bytes 8, 0.
    /// </summary>
    static private void Write(client2center.s2c.p0108_bindUserRet.@data obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(client2center.s2c.p0108_bindUserRet.@data))
            TypeModel.ThrowUnexpectedSubtype(typeof(client2center.s2c.p0108_bindUserRet.@data), obj.GetType());
        int intValue;
        intValue = obj.@ret;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(intValue, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads ret from field 1; any other field is retained as extension data.
    /// </summary>
    static private client2center.s2c.p0108_bindUserRet.@data Read(client2center.s2c.p0108_bindUserRet.@data obj, ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                {
                if(obj == null)
                {
                    client2center.s2c.p0108_bindUserRet.@data created = new client2center.s2c.p0108_bindUserRet.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int value = reader.ReadInt32();
                obj.@ret = value;
                break;
                }
                default:
                {
                if(obj == null)
                {
                    client2center.s2c.p0108_bindUserRet.@data created = new client2center.s2c.p0108_bindUserRet.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
                break;
                }
            }
        }
        
        if(obj == null)
        {
            client2center.s2c.p0108_bindUserRet.@data created = new client2center.s2c.p0108_bindUserRet.@data();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// The only known field carries version as a string; with a null version and no retained
    /// unknown fields the message body is empty.
    /// </summary>
    static private void Write(client2center.s2c.pB110_serverVersion.@data obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(client2center.s2c.pB110_serverVersion.@data))
            TypeModel.ThrowUnexpectedSubtype(typeof(client2center.s2c.pB110_serverVersion.@data), obj.GetType());
        string text;
        text = obj.@version;
        if(text != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Field 1 sets version only when the reader returns a non-null string; otherwise the member
    /// keeps its previous value.
    /// </summary>
    static private client2center.s2c.pB110_serverVersion.@data Read(client2center.s2c.pB110_serverVersion.@data obj, ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                {
                if(obj == null)
                {
                    client2center.s2c.pB110_serverVersion.@data created = new client2center.s2c.pB110_serverVersion.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                var text = reader.ReadString();
                if(text != null)
                    obj.@version = text;
                break;
                }
                default:
                {
                if(obj == null)
                {
                    client2center.s2c.pB110_serverVersion.@data created = new client2center.s2c.pB110_serverVersion.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
                break;
                }
            }
        }
        
        if(obj == null)
        {
            client2center.s2c.pB110_serverVersion.@data created = new client2center.s2c.pB110_serverVersion.@data();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// No known fields: the output consists only of unknown fields retained from an earlier read.
    /// </summary>
    static private void Write(client2game.c2s.p0111_askRoleList.@data obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(client2game.c2s.p0111_askRoleList.@data))
            TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p0111_askRoleList.@data), obj.GetType());
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// All incoming fields become extension data, and an empty input with a null obj still produces
    /// an instance.
    /// </summary>
    static private client2game.c2s.p0111_askRoleList.@data Read(client2game.c2s.p0111_askRoleList.@data obj, ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            if(obj == null)
            {
                client2game.c2s.p0111_askRoleList.@data created = new client2game.c2s.p0111_askRoleList.@data();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        
        if(obj == null)
        {
            client2game.c2s.p0111_askRoleList.@data created = new client2game.c2s.p0111_askRoleList.@data();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// classID is always written as varint field 1 and name as string field 2 only when not null;
    /// classID 3 with name "ab" gives 8, 3, 18, 2 and then the two UTF-8 bytes of the name.
    /// </summary>
    static private void Write(client2game.c2s.p0113_createRole.@data obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(client2game.c2s.p0113_createRole.@data))
            TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p0113_createRole.@data), obj.GetType());
        int intValue;
        intValue = obj.@classID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(intValue, writer);
        string text;
        text = obj.@name;
        if(text != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fields 1 and 2 fill classID and name; a zero-length name is still assigned, since only null
    /// is skipped.
    /// </summary>
    static private client2game.c2s.p0113_createRole.@data Read(client2game.c2s.p0113_createRole.@data obj, ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                {
                if(obj == null)
                {
                    client2game.c2s.p0113_createRole.@data created = new client2game.c2s.p0113_createRole.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int value = reader.ReadInt32();
                obj.@classID = value;
                break;
                }
                case 2:
                {
                if(obj == null)
                {
                    client2game.c2s.p0113_createRole.@data created = new client2game.c2s.p0113_createRole.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                var text = reader.ReadString();
                if(text != null)
                    obj.@name = text;
                break;
                }
                default:
                {
                if(obj == null)
                {
                    client2game.c2s.p0113_createRole.@data created = new client2game.c2s.p0113_createRole.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Any other field number is kept rather than rejected, so an unexpected field does
                // not stop role creation data from being read.
                reader.AppendExtensionData(obj);
                break;
                }
            }
        }
        
        if(obj == null)
        {
            client2game.c2s.p0113_createRole.@data created = new client2game.c2s.p0113_createRole.@data();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// cid is written unconditionally as varint field 1, so a default object writes 8, 0.
    /// </summary>
    static private void Write(client2game.c2s.p0114_enterGame.@data obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(client2game.c2s.p0114_enterGame.@data))
            TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p0114_enterGame.@data), obj.GetType());
        int intValue;
        intValue = obj.@cid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(intValue, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads cid from field 1, last occurrence winning, and keeps any other field as extension
    /// data.
    /// </summary>
    static private client2game.c2s.p0114_enterGame.@data Read(client2game.c2s.p0114_enterGame.@data obj, ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                {
                if(obj == null)
                {
                    client2game.c2s.p0114_enterGame.@data created = new client2game.c2s.p0114_enterGame.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int value = reader.ReadInt32();
                obj.@cid = value;
                break;
                }
                default:
                {
                if(obj == null)
                {
                    client2game.c2s.p0114_enterGame.@data created = new client2game.c2s.p0114_enterGame.@data();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
                break;
                }
            }
        }
        
        if(obj == null)
        {
            client2game.c2s.p0114_enterGame.@data created = new client2game.c2s.p0114_enterGame.@data();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// cmd is written as field 1 only when not null; a five-character ASCII cmd takes the tag byte
    /// 10, the length byte 5 and five content bytes.
    /// </summary>
    static private void Write(client2game.c2s.p0125_cheatCmd.@data obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(client2game.c2s.p0125_cheatCmd.@data))
            TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p0125_cheatCmd.@data), obj.GetType());
        string text;
        text = obj.@cmd;
        if(text != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        // Unknown fields retained on the object are written after the cmd field.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    #pragma warning restore 1591, 0612
}
