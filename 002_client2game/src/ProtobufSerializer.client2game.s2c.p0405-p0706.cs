/*
 * Converts the server-to-client inventory, skill, dialogue and quest messages to and from
 * protocol-buffer bytes, with one static Write and one static Read overload per message type,
 * chosen by parameter type. Each Write checks the exact runtime type, emits every known field with
 * its header, and wraps nested objects in length-delimited sub-items written by the matching Write
 * overload. It ends by re-emitting any stored unknown fields. Each Read loops over field headers
 * until the reader signals the end of the current message, creates the message lazily, and decodes
 * nested objects through the matching Read overload between StartSubItem and EndSubItem.
 * Unrecognized fields are kept as extension data, so Write and Read together round-trip them.
 */
using System;

public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Builds an itemRefresh message from the reader's current message or sub-item. __type is
    /// either an existing instance to merge into or null. A non-null instance is always returned,
    /// even when the input holds no fields at all.
    /// </summary>
    static client2game.s2c.p0405_itemRefresh.data Read(client2game.s2c.p0405_itemRefresh.data __type, ProtoBuf.ProtoReader source) {
        int num;
        // ReadFieldHeader yields the next field number and returns 0 at the end of the current
        // message or length-limited sub-item, which is what ends this loop.
        while((num = ((ProtoBuf.ProtoReader)source).ReadFieldHeader()) > 0) {
            switch(num) {
                case (int)1: {
                    // The instance is created only when the first field arrives. NoteObject
                    // registers it with the reader right after construction, before any nested
                    // data is read, so the reader's object tracking knows it from the start.
                    if((object)__type == null) { __type = new client2game.s2c.p0405_itemRefresh.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                    
                    // When itemList already holds a list, each decoded entry is appended after
                    // whatever that list already contained.
                    var effective = __type.itemList;
                    if(effective == null) {
                        effective = new System.Collections.Generic.List<core.itemInfo.data>();
                    }
                    // Remembers the current field number so that TryReadFieldHeader below consumes
                    // further headers only while they repeat this same field. A header for any
                    // other field is left for the outer ReadFieldHeader and switch.
                    int field = ((ProtoBuf.ProtoReader)source).FieldNumber;
                    do {
                        // Each element is a length-delimited sub-item. StartSubItem reads the
                        // length prefix and limits the reader to it, the nested Read stops at that
                        // limit, and EndSubItem restores the outer limit. Example: bytes 0A 03
                        // followed by three payload bytes form one element.
                        var tmp = ProtoBuf.ProtoReader.StartSubItem((ProtoBuf.ProtoReader)source);
                        // Passing null makes the nested Read create a fresh item for every
                        // element, so consecutive elements are never merged into one object.
                        var obj = Read((core.itemInfo.data)null, (ProtoBuf.ProtoReader)source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp, (ProtoBuf.ProtoReader)source);
                        effective.Add(obj);
                    } while(((ProtoBuf.ProtoReader)source).TryReadFieldHeader(field));
                    
                    
                    break;
                }
                
                // Unknown field numbers are kept, not dropped. AppendExtensionData copies the raw
                // field into the message's extension storage, and the matching Write re-emits it
                // at the end. The instance has to exist first so there is somewhere to store the
                // field.
                default: {
                    if(__type == null) { __type = new client2game.s2c.p0405_itemRefresh.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                    
                    ((ProtoBuf.ProtoReader)source).AppendExtensionData((ProtoBuf.IExtensible)__type);
                    break;
                }}
        }
        // Reached only when the input had no fields, for example a sub-item of length 0. The
        // caller still gets an empty message rather than null.
        if(__type == null) { __type = new client2game.s2c.p0405_itemRefresh.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                
        return __type;
    }

    /// <summary>
    /// Serializes an addItem message as one length-delimited field-1 entry per item, in list order.
    /// A null list and an empty list both write nothing for field 1, so a reader cannot tell the
    /// two apart.
    /// </summary>
    static void Write(client2game.s2c.p0406_addItem.data __type, ProtoBuf.ProtoWriter dest) {
        // Only the exact declared type is accepted, because this method writes only the fields
        // declared on it. A subclass instance makes ThrowUnexpectedSubtype raise. A null __type
        // fails earlier, at GetType, with a NullReferenceException.
        if(((object)(((client2game.s2c.p0406_addItem.data)(object)__type))).GetType() != typeof(client2game.s2c.p0406_addItem.data)) ThrowUnexpectedSubtype(typeof(client2game.s2c.p0406_addItem.data), ((client2game.s2c.p0406_addItem.data)(object)__type).GetType());
        var effective =  __type.itemList;
        if(effective != null) {
            int count = effective.Count;
            for(int i = 0 ; i < count ; i++) {
                // Every element gets its own header rather than sharing one packed block. Field 1
                // with the length-delimited String wire type encodes as the single byte 0x0A,
                // which is (1 << 3) | 2.
                ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.String, (ProtoBuf.ProtoWriter)dest);
                // StartSubItem returns a token marking where this element's bytes begin, and
                // EndSubItem uses it to fix up the element's length prefix. The two calls must
                // therefore always be paired around the nested Write.
                var tmp = ProtoBuf.ProtoWriter.StartSubItem(effective[i], (ProtoBuf.ProtoWriter)dest);
                Write(effective[i], (ProtoBuf.ProtoWriter)dest);
                ProtoBuf.ProtoWriter.EndSubItem(tmp, (ProtoBuf.ProtoWriter)dest);
            }
        }
        // Written after all known fields, so unknown fields captured by an earlier Read are
        // emitted again unchanged.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__type, (ProtoBuf.ProtoWriter)dest);
    }
    
    /// <summary>
    /// Decodes an addItem message. Field 1 is a run of length-delimited item sub-items; any other
    /// field goes to extension data.
    /// </summary>
    static client2game.s2c.p0406_addItem.data Read(client2game.s2c.p0406_addItem.data __type, ProtoBuf.ProtoReader source) {
        int num;
        while((num = ((ProtoBuf.ProtoReader)source).ReadFieldHeader()) > 0) {
            switch(num) {
                case (int)1: {
                    if((object)__type == null) { __type = new client2game.s2c.p0406_addItem.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                    
                    var effective = __type.itemList;
                    if(effective == null) {
                        effective = new System.Collections.Generic.List<core.itemInfo.data>();
                    }
                    // Example: bytes 0A.. 0A.. 12.. give two items in the do loop below. The
                    // field-2 header 0x12 is not consumed here; the outer loop reads it and sends
                    // it to the default branch.
                    int field = ((ProtoBuf.ProtoReader)source).FieldNumber;
                    do {
                        var tmp = ProtoBuf.ProtoReader.StartSubItem((ProtoBuf.ProtoReader)source);
                        var obj = Read((core.itemInfo.data)null, (ProtoBuf.ProtoReader)source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp, (ProtoBuf.ProtoReader)source);
                        effective.Add(obj);
                    } while(((ProtoBuf.ProtoReader)source).TryReadFieldHeader(field));
                    
                    
                    break;
                }
                
                default: {
                    if(__type == null) { __type = new client2game.s2c.p0406_addItem.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                    
                    ((ProtoBuf.ProtoReader)source).AppendExtensionData((ProtoBuf.IExtensible)__type);
                    break;
                }}
        }
        if(__type == null) { __type = new client2game.s2c.p0406_addItem.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                
        return __type;
    }

    /// <summary>
    /// Writes every id in itemIdList as its own varint field-1 entry, in unpacked form. Example:
    /// [3, 300] produces 08 03 08 AC 02. The value 300 needs two varint bytes because only seven
    /// bits fit in each byte.
    /// </summary>
    static void Write(client2game.s2c.p0407_delItemList.data __type, ProtoBuf.ProtoWriter dest) {
        if(((object)(((client2game.s2c.p0407_delItemList.data)(object)__type))).GetType() != typeof(client2game.s2c.p0407_delItemList.data)) ThrowUnexpectedSubtype(typeof(client2game.s2c.p0407_delItemList.data), ((client2game.s2c.p0407_delItemList.data)(object)__type).GetType());
        var effective =  __type.itemIdList;
        if(effective != null) {
            int count = effective.Count;
            for(int i = 0 ; i < count ; i++) {
                // WriteInt32 encodes a negative id as a 10-byte varint, so negative values take
                // far more space than small positive ones.
                ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.Variant, (ProtoBuf.ProtoWriter)dest); ProtoBuf.ProtoWriter.WriteInt32(effective[i], (ProtoBuf.ProtoWriter)dest);
            }
        }
        // Re-emits unknown fields kept from an earlier read after the id list.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__type, (ProtoBuf.ProtoWriter)dest);
    }
    
    /// <summary>
    /// Decodes a delItemList message into its itemIdList. Field 1 may arrive packed or unpacked,
    /// and both forms are accepted.
    /// </summary>
    static client2game.s2c.p0407_delItemList.data Read(client2game.s2c.p0407_delItemList.data __type, ProtoBuf.ProtoReader source) {
        int num;
        while((num = ((ProtoBuf.ProtoReader)source).ReadFieldHeader()) > 0) {
            switch(num) {
                case (int)1: {
                    if((object)__type == null) { __type = new client2game.s2c.p0407_delItemList.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                    
                    // Decoded ids are appended to any list already present in itemIdList rather
                    // than replacing its contents.
                    var effective = __type.itemIdList;
                    if(effective == null) {
                        effective = new System.Collections.Generic.List<int>();
                    }
                    // A packed block arrives with the String wire type: one length prefix followed
                    // by back-to-back varints. The unpacked form has a varint header before each
                    // value. Example: packed 0A 03 03 AC 02 and unpacked 08 03 08 AC 02 both yield
                    // [3, 300].
                    if(((ProtoBuf.ProtoReader)source).WireType == ProtoBuf.WireType.String) {
                        // HasSubValue reports whether the sub-item still has bytes left and sets
                        // Variant as the wire type for the next ReadInt32. The loop therefore
                        // stops exactly at the end of the packed block, and EndSubItem then checks
                        // that it ended cleanly.
                        var tmp = ProtoBuf.ProtoReader.StartSubItem(source);
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) effective.Add(((ProtoBuf.ProtoReader)source).ReadInt32());
                        ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                    } else {
                        // For the unpacked form the current header is already consumed, so the
                        // first value is read before TryReadFieldHeader looks for another header
                        // of the same field.
                        int field = ((ProtoBuf.ProtoReader)source).FieldNumber;
                        do effective.Add(((ProtoBuf.ProtoReader)source).ReadInt32());
                        while(((ProtoBuf.ProtoReader)source).TryReadFieldHeader(field));
                    }
                    
                    break;
                }
                
                default: {
                    // As in every reader here, an unknown field still creates the message so its
                    // raw bytes have somewhere to be stored.
                    if(__type == null) { __type = new client2game.s2c.p0407_delItemList.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                    
                    ((ProtoBuf.ProtoReader)source).AppendExtensionData((ProtoBuf.IExtensible)__type);
                    break;
                }}
        }
        if(__type == null) { __type = new client2game.s2c.p0407_delItemList.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                
        // Returns the decoded message; a stream with no fields yields an empty instance.
        return __type;
    }

    /// <summary>
    /// Writes each entry of skillList as a length-delimited field-1 sub-item, using the same
    /// element layout as addItem. Null entries are passed straight to StartSubItem and the nested
    /// Write.
    /// </summary>
    static void Write(client2game.s2c.p0502_skillList.data __type, ProtoBuf.ProtoWriter dest) {
        if(((object)(((client2game.s2c.p0502_skillList.data)(object)__type))).GetType() != typeof(client2game.s2c.p0502_skillList.data)) ThrowUnexpectedSubtype(typeof(client2game.s2c.p0502_skillList.data), ((client2game.s2c.p0502_skillList.data)(object)__type).GetType());
        var effective =  __type.skillList;
        if(effective != null) {
            int count = effective.Count;
            for(int i = 0 ; i < count ; i++) {
                ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.String, (ProtoBuf.ProtoWriter)dest);
                var tmp = ProtoBuf.ProtoWriter.StartSubItem(effective[i], (ProtoBuf.ProtoWriter)dest);
                Write(effective[i], (ProtoBuf.ProtoWriter)dest);
                ProtoBuf.ProtoWriter.EndSubItem(tmp, (ProtoBuf.ProtoWriter)dest);
            }
        }
        // Written after the skill entries, so any unknown fields come last on the wire.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__type, (ProtoBuf.ProtoWriter)dest);
    }
    
    /// <summary>
    /// Decodes a skillList message. Each field-1 sub-item becomes a new skill object appended in
    /// wire order, so element order is preserved.
    /// </summary>
    static client2game.s2c.p0502_skillList.data Read(client2game.s2c.p0502_skillList.data __type, ProtoBuf.ProtoReader source) {
        int num;
        while((num = ((ProtoBuf.ProtoReader)source).ReadFieldHeader()) > 0) {
            switch(num) {
                case (int)1: {
                    if((object)__type == null) { __type = new client2game.s2c.p0502_skillList.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                    
                    var effective = __type.skillList;
                    if(effective == null) {
                        effective = new System.Collections.Generic.List<core.skillInfo.data>();
                    }
                    int field = ((ProtoBuf.ProtoReader)source).FieldNumber;
                    do {
                        var tmp = ProtoBuf.ProtoReader.StartSubItem((ProtoBuf.ProtoReader)source);
                        // A null argument again forces a fresh skill object per element instead of
                        // merging consecutive elements.
                        var obj = Read((core.skillInfo.data)null, (ProtoBuf.ProtoReader)source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp, (ProtoBuf.ProtoReader)source);
                        effective.Add(obj);
                    } while(((ProtoBuf.ProtoReader)source).TryReadFieldHeader(field));
                    
                    
                    break;
                }
                
                default: {
                    if(__type == null) { __type = new client2game.s2c.p0502_skillList.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                    
                    ((ProtoBuf.ProtoReader)source).AppendExtensionData((ProtoBuf.IExtensible)__type);
                    break;
                }}
        }
        if(__type == null) { __type = new client2game.s2c.p0502_skillList.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                
        return __type;
    }

    /// <summary>
    /// Writes the typeID list as unpacked field-1 varints, then fixTypeID as field 2. fixTypeID is
    /// written unconditionally, even when it is 0, so it is always present on the wire. Example:
    /// typeID [4] and fixTypeID 0 give 08 04 10 00.
    /// </summary>
    static void Write(client2game.s2c.p0506_skillEquip.data __type, ProtoBuf.ProtoWriter dest) {
        if(((object)(((client2game.s2c.p0506_skillEquip.data)(object)__type))).GetType() != typeof(client2game.s2c.p0506_skillEquip.data)) ThrowUnexpectedSubtype(typeof(client2game.s2c.p0506_skillEquip.data), ((client2game.s2c.p0506_skillEquip.data)(object)__type).GetType());
        var effective =  __type.typeID;
        if(effective != null) {
            int count = effective.Count;
            for(int i = 0 ; i < count ; i++) {
                ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.Variant, (ProtoBuf.ProtoWriter)dest); ProtoBuf.ProtoWriter.WriteInt32(effective[i], (ProtoBuf.ProtoWriter)dest);
            }
        }
        var obj = (int)__type.fixTypeID;
        // The field-2 varint header is the byte 0x10, which is (2 << 3) | 0.
        ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, ProtoBuf.WireType.Variant, (ProtoBuf.ProtoWriter)dest); ProtoBuf.ProtoWriter.WriteInt32(obj, (ProtoBuf.ProtoWriter)dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__type, (ProtoBuf.ProtoWriter)dest);
    }
    
    /// <summary>
    /// Decodes a skillEquip message. The typeID values may arrive packed or unpacked, and fixTypeID
    /// is a single varint.
    /// </summary>
    static client2game.s2c.p0506_skillEquip.data Read(client2game.s2c.p0506_skillEquip.data __type, ProtoBuf.ProtoReader source) {
        int num;
        while((num = ((ProtoBuf.ProtoReader)source).ReadFieldHeader()) > 0) {
            switch(num) {
                case (int)1: {
                    if((object)__type == null) { __type = new client2game.s2c.p0506_skillEquip.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                    
                    var effective = __type.typeID;
                    if(effective == null) {
                        effective = new System.Collections.Generic.List<int>();
                    }
                    // Same dual handling as in delItemList: the String wire type means a packed
                    // block, and anything else means one varint per header.
                    if(((ProtoBuf.ProtoReader)source).WireType == ProtoBuf.WireType.String) {
                        var tmp = ProtoBuf.ProtoReader.StartSubItem(source);
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) effective.Add(((ProtoBuf.ProtoReader)source).ReadInt32());
                        ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                    } else {
                        int field = ((ProtoBuf.ProtoReader)source).FieldNumber;
                        do effective.Add(((ProtoBuf.ProtoReader)source).ReadInt32());
                        while(((ProtoBuf.ProtoReader)source).TryReadFieldHeader(field));
                    }
                    
                    break;
                }
                // A later occurrence of field 2 overwrites an earlier one, so the last fixTypeID
                // on the wire wins. Fields 1 and 2 may arrive in either order.
                case (int)2: {
                    if((object)__type == null) { __type = new client2game.s2c.p0506_skillEquip.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                    var obj = (int)((ProtoBuf.ProtoReader)source).ReadInt32(); __type.fixTypeID = obj;
                    break;
                }
                
                default: {
                    if(__type == null) { __type = new client2game.s2c.p0506_skillEquip.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                    
                    ((ProtoBuf.ProtoReader)source).AppendExtensionData((ProtoBuf.IExtensible)__type);
                    break;
                }}
        }
        if(__type == null) { __type = new client2game.s2c.p0506_skillEquip.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                
        return __type;
    }

    /// <summary>
    /// Writes the single nested skillInfo as field 1 only when it is non-null. With a null
    /// skillInfo, only the extension data is written.
    /// </summary>
    static void Write(client2game.s2c.p0508_skillRefresh.data __type, ProtoBuf.ProtoWriter dest) {
        if(((object)(((client2game.s2c.p0508_skillRefresh.data)(object)__type))).GetType() != typeof(client2game.s2c.p0508_skillRefresh.data)) ThrowUnexpectedSubtype(typeof(client2game.s2c.p0508_skillRefresh.data), ((client2game.s2c.p0508_skillRefresh.data)(object)__type).GetType());
        var obj =  __type.skillInfo;
        if(obj != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.String, (ProtoBuf.ProtoWriter)dest);
            // The nested skill is framed the same way as a list element: a length prefix filled in
            // by EndSubItem, around the skill Write overload.
            var tmp = ProtoBuf.ProtoWriter.StartSubItem(obj, (ProtoBuf.ProtoWriter)dest); Write(obj, (ProtoBuf.ProtoWriter)dest); ProtoBuf.ProtoWriter.EndSubItem(tmp, (ProtoBuf.ProtoWriter)dest);
            
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__type, (ProtoBuf.ProtoWriter)dest);
    }
    
    /// <summary>
    /// Decodes a skillRefresh message holding one embedded skill in field 1.
    /// </summary>
    static client2game.s2c.p0508_skillRefresh.data Read(client2game.s2c.p0508_skillRefresh.data __type, ProtoBuf.ProtoReader source) {
        int num;
        while((num = ((ProtoBuf.ProtoReader)source).ReadFieldHeader()) > 0) {
            switch(num) {
                case (int)1: {
                    if((object)__type == null) { __type = new client2game.s2c.p0508_skillRefresh.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                    // The current skillInfo is passed into the nested Read, so a field 1 that
                    // appears more than once merges into the same object. This follows the
                    // protocol-buffer rule for embedded messages, where later occurrences merge
                    // into earlier ones.
                    var inst = __type.skillInfo; var tmp = ProtoBuf.ProtoReader.StartSubItem((ProtoBuf.ProtoReader)source); 
                    var obj = Read(inst, (ProtoBuf.ProtoReader)source);
                    // The result is assigned only when it is non-null, which leaves an existing
                    // skillInfo in place otherwise.
                    ProtoBuf.ProtoReader.EndSubItem(tmp, (ProtoBuf.ProtoReader)source); if(obj != null) __type.skillInfo = obj;
                    break;
                }
                
                default: {
                    if(__type == null) { __type = new client2game.s2c.p0508_skillRefresh.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                    
                    ((ProtoBuf.ProtoReader)source).AppendExtensionData((ProtoBuf.IExtensible)__type);
                    break;
                }}
        }
        if(__type == null) { __type = new client2game.s2c.p0508_skillRefresh.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                
        return __type;
    }

    /// <summary>
    /// Writes skillAdd the same way as skillRefresh: one optional embedded skill in field 1,
    /// skipped when it is null.
    /// </summary>
    static void Write(client2game.s2c.p0509_skillAdd.data __type, ProtoBuf.ProtoWriter dest) {
        if(((object)(((client2game.s2c.p0509_skillAdd.data)(object)__type))).GetType() != typeof(client2game.s2c.p0509_skillAdd.data)) ThrowUnexpectedSubtype(typeof(client2game.s2c.p0509_skillAdd.data), ((client2game.s2c.p0509_skillAdd.data)(object)__type).GetType());
        var obj =  __type.skillInfo;
        if(obj != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.String, (ProtoBuf.ProtoWriter)dest);
            var tmp = ProtoBuf.ProtoWriter.StartSubItem(obj, (ProtoBuf.ProtoWriter)dest); Write(obj, (ProtoBuf.ProtoWriter)dest); ProtoBuf.ProtoWriter.EndSubItem(tmp, (ProtoBuf.ProtoWriter)dest);
            
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__type, (ProtoBuf.ProtoWriter)dest);
    }
    
    /// <summary>
    /// Decodes a skillAdd message. A repeated field 1 merges into the skill already read, as in
    /// skillRefresh.
    /// </summary>
    static client2game.s2c.p0509_skillAdd.data Read(client2game.s2c.p0509_skillAdd.data __type, ProtoBuf.ProtoReader source) {
        int num;
        while((num = ((ProtoBuf.ProtoReader)source).ReadFieldHeader()) > 0) {
            switch(num) {
                case (int)1: {
                    if((object)__type == null) { __type = new client2game.s2c.p0509_skillAdd.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                    // Passing the existing skillInfo, which may be null on the first occurrence,
                    // lets the nested Read either create the skill or extend it.
                    var inst = __type.skillInfo; var tmp = ProtoBuf.ProtoReader.StartSubItem((ProtoBuf.ProtoReader)source); 
                    var obj = Read(inst, (ProtoBuf.ProtoReader)source);
                    ProtoBuf.ProtoReader.EndSubItem(tmp, (ProtoBuf.ProtoReader)source); if(obj != null) __type.skillInfo = obj;
                    break;
                }
                
                default: {
                    if(__type == null) { __type = new client2game.s2c.p0509_skillAdd.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                    
                    ((ProtoBuf.ProtoReader)source).AppendExtensionData((ProtoBuf.IExtensible)__type);
                    break;
                }}
        }
        if(__type == null) { __type = new client2game.s2c.p0509_skillAdd.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                
        return __type;
    }

    /// <summary>
    /// Writes the typeID list of skillDel as unpacked field-1 varints. A null or empty list leaves
    /// only the extension data on the wire.
    /// </summary>
    static void Write(client2game.s2c.p050A_skillDel.data __type, ProtoBuf.ProtoWriter dest) {
        if(((object)(((client2game.s2c.p050A_skillDel.data)(object)__type))).GetType() != typeof(client2game.s2c.p050A_skillDel.data)) ThrowUnexpectedSubtype(typeof(client2game.s2c.p050A_skillDel.data), ((client2game.s2c.p050A_skillDel.data)(object)__type).GetType());
        var effective =  __type.typeID;
        if(effective != null) {
            int count = effective.Count;
            for(int i = 0 ; i < count ; i++) {
                ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.Variant, (ProtoBuf.ProtoWriter)dest); ProtoBuf.ProtoWriter.WriteInt32(effective[i], (ProtoBuf.ProtoWriter)dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__type, (ProtoBuf.ProtoWriter)dest);
    }
    
    /// <summary>
    /// Decodes a skillDel message. Its field-1 typeID values are accepted in packed or unpacked
    /// form.
    /// </summary>
    static client2game.s2c.p050A_skillDel.data Read(client2game.s2c.p050A_skillDel.data __type, ProtoBuf.ProtoReader source) {
        int num;
        while((num = ((ProtoBuf.ProtoReader)source).ReadFieldHeader()) > 0) {
            switch(num) {
                case (int)1: {
                    if((object)__type == null) { __type = new client2game.s2c.p050A_skillDel.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                    
                    var effective = __type.typeID;
                    if(effective == null) {
                        effective = new System.Collections.Generic.List<int>();
                    }
                    // Packed input is drained value by value until the sub-item's length is used
                    // up. Unpacked input is read while field-1 headers keep following one another.
                    if(((ProtoBuf.ProtoReader)source).WireType == ProtoBuf.WireType.String) {
                        var tmp = ProtoBuf.ProtoReader.StartSubItem(source);
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) effective.Add(((ProtoBuf.ProtoReader)source).ReadInt32());
                        ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                    } else {
                        int field = ((ProtoBuf.ProtoReader)source).FieldNumber;
                        do effective.Add(((ProtoBuf.ProtoReader)source).ReadInt32());
                        while(((ProtoBuf.ProtoReader)source).TryReadFieldHeader(field));
                    }
                    
                    break;
                }
                
                default: {
                    if(__type == null) { __type = new client2game.s2c.p050A_skillDel.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                    
                    ((ProtoBuf.ProtoReader)source).AppendExtensionData((ProtoBuf.IExtensible)__type);
                    break;
                }}
        }
        if(__type == null) { __type = new client2game.s2c.p050A_skillDel.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                
        return __type;
    }

    /// <summary>
    /// Writes every dialogue entry in talkList as a length-delimited field-1 sub-item, in list
    /// order.
    /// </summary>
    static void Write(client2game.s2c.p0611_talkList.data __type, ProtoBuf.ProtoWriter dest) {
        if(((object)(((client2game.s2c.p0611_talkList.data)(object)__type))).GetType() != typeof(client2game.s2c.p0611_talkList.data)) ThrowUnexpectedSubtype(typeof(client2game.s2c.p0611_talkList.data), ((client2game.s2c.p0611_talkList.data)(object)__type).GetType());
        var effective =  __type.talkList;
        if(effective != null) {
            int count = effective.Count;
            for(int i = 0 ; i < count ; i++) {
                ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.String, (ProtoBuf.ProtoWriter)dest);
                var tmp = ProtoBuf.ProtoWriter.StartSubItem(effective[i], (ProtoBuf.ProtoWriter)dest);
                Write(effective[i], (ProtoBuf.ProtoWriter)dest);
                ProtoBuf.ProtoWriter.EndSubItem(tmp, (ProtoBuf.ProtoWriter)dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__type, (ProtoBuf.ProtoWriter)dest);
    }
    
    /// <summary>
    /// Decodes a talkList message. Each field-1 sub-item becomes a new talk object appended in wire
    /// order.
    /// </summary>
    static client2game.s2c.p0611_talkList.data Read(client2game.s2c.p0611_talkList.data __type, ProtoBuf.ProtoReader source) {
        int num;
        while((num = ((ProtoBuf.ProtoReader)source).ReadFieldHeader()) > 0) {
            switch(num) {
                case (int)1: {
                    if((object)__type == null) { __type = new client2game.s2c.p0611_talkList.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                    
                    var effective = __type.talkList;
                    if(effective == null) {
                        effective = new System.Collections.Generic.List<core.talkInfo.data>();
                    }
                    int field = ((ProtoBuf.ProtoReader)source).FieldNumber;
                    do {
                        var tmp = ProtoBuf.ProtoReader.StartSubItem((ProtoBuf.ProtoReader)source);
                        // Each element is read with a null target, so every sub-item produces its
                        // own talk object.
                        var obj = Read((core.talkInfo.data)null, (ProtoBuf.ProtoReader)source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp, (ProtoBuf.ProtoReader)source);
                        effective.Add(obj);
                    } while(((ProtoBuf.ProtoReader)source).TryReadFieldHeader(field));
                    
                    
                    break;
                }
                
                default: {
                    if(__type == null) { __type = new client2game.s2c.p0611_talkList.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                    
                    ((ProtoBuf.ProtoReader)source).AppendExtensionData((ProtoBuf.IExtensible)__type);
                    break;
                }}
        }
        if(__type == null) { __type = new client2game.s2c.p0611_talkList.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                
        return __type;
    }

    /// <summary>
    /// Writes two independent repeated fields in a fixed order. First every questInfo entry goes
    /// out as a length-delimited field-1 sub-item, then every doneSubQuests value as an unpacked
    /// field-2 varint. Either list may be null, and a null list is skipped.
    /// </summary>
    static void Write(client2game.s2c.p0702_allQuest.data __type, ProtoBuf.ProtoWriter dest) {
        if(((object)(((client2game.s2c.p0702_allQuest.data)(object)__type))).GetType() != typeof(client2game.s2c.p0702_allQuest.data)) ThrowUnexpectedSubtype(typeof(client2game.s2c.p0702_allQuest.data), ((client2game.s2c.p0702_allQuest.data)(object)__type).GetType());
        var effective =  __type.questInfo;
        if(effective != null) {
            int count = effective.Count;
            for(int i = 0 ; i < count ; i++) {
                ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.String, (ProtoBuf.ProtoWriter)dest);
                var tmp = ProtoBuf.ProtoWriter.StartSubItem(effective[i], (ProtoBuf.ProtoWriter)dest);
                Write(effective[i], (ProtoBuf.ProtoWriter)dest);
                ProtoBuf.ProtoWriter.EndSubItem(tmp, (ProtoBuf.ProtoWriter)dest);
            }
        }
        var effective0 =  __type.doneSubQuests;
        if(effective0 != null) {
            int count = effective0.Count;
            for(int i = 0 ; i < count ; i++) {
                // Each sub-quest value gets its own 0x10 header. Example: doneSubQuests [9, 12]
                // appends 10 09 10 0C.
                ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, ProtoBuf.WireType.Variant, (ProtoBuf.ProtoWriter)dest); ProtoBuf.ProtoWriter.WriteInt32(effective0[i], (ProtoBuf.ProtoWriter)dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__type, (ProtoBuf.ProtoWriter)dest);
    }
    
    /// <summary>
    /// Decodes an allQuest message. Field 1 holds nested quests, field 2 holds sub-quest ids in
    /// packed or unpacked form, and other fields go to extension data.
    /// </summary>
    static client2game.s2c.p0702_allQuest.data Read(client2game.s2c.p0702_allQuest.data __type, ProtoBuf.ProtoReader source) {
        int num;
        while((num = ((ProtoBuf.ProtoReader)source).ReadFieldHeader()) > 0) {
            // Declared at loop scope and shared by both cases. Each case assigns these variables
            // before using them, so no value carries over from one iteration to the next.
            System.Collections.Generic.List<System.Int32> effective0;
            int field;
            switch(num) {
                case (int)1: {
                    if((object)__type == null) { __type = new client2game.s2c.p0702_allQuest.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                    
                    var effective = __type.questInfo;
                    if(effective == null) {
                        effective = new System.Collections.Generic.List<core.questInfo.data>();
                    }
                    field = ((ProtoBuf.ProtoReader)source).FieldNumber;
                    do {
                        var tmp = ProtoBuf.ProtoReader.StartSubItem((ProtoBuf.ProtoReader)source);
                        // Each quest sub-item is decoded into a fresh quest object and appended in
                        // wire order.
                        var obj = Read((core.questInfo.data)null, (ProtoBuf.ProtoReader)source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp, (ProtoBuf.ProtoReader)source);
                        effective.Add(obj);
                    } while(((ProtoBuf.ProtoReader)source).TryReadFieldHeader(field));
                    
                    
                    break;
                }
                // Field-2 runs may come before, after or between field-1 runs. Each run is handled
                // when its own header is reached.
                case (int)2: {
                    if((object)__type == null) { __type = new client2game.s2c.p0702_allQuest.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                    
                    effective0 = __type.doneSubQuests;
                    if(effective0 == null) {
                        effective0 = new System.Collections.Generic.List<int>();
                    }
                    // As in the other int lists, the String wire type means a packed block and
                    // anything else means one varint per header.
                    if(((ProtoBuf.ProtoReader)source).WireType == ProtoBuf.WireType.String) {
                        var tmp = ProtoBuf.ProtoReader.StartSubItem(source);
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) effective0.Add(((ProtoBuf.ProtoReader)source).ReadInt32());
                        ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                    } else {
                        field = ((ProtoBuf.ProtoReader)source).FieldNumber;
                        do effective0.Add(((ProtoBuf.ProtoReader)source).ReadInt32());
                        while(((ProtoBuf.ProtoReader)source).TryReadFieldHeader(field));
                    }
                    
                    break;
                }
                
                default: {
                    if(__type == null) { __type = new client2game.s2c.p0702_allQuest.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                    
                    ((ProtoBuf.ProtoReader)source).AppendExtensionData((ProtoBuf.IExtensible)__type);
                    break;
                }}
        }
        if(__type == null) { __type = new client2game.s2c.p0702_allQuest.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                
        return __type;
    }

    /// <summary>
    /// Writes the single embedded quest in info as field 1 when it is non-null. A null info writes
    /// no known fields.
    /// </summary>
    static void Write(client2game.s2c.p0705_questAdd.data __type, ProtoBuf.ProtoWriter dest) {
        if(((object)(((client2game.s2c.p0705_questAdd.data)(object)__type))).GetType() != typeof(client2game.s2c.p0705_questAdd.data)) ThrowUnexpectedSubtype(typeof(client2game.s2c.p0705_questAdd.data), ((client2game.s2c.p0705_questAdd.data)(object)__type).GetType());
        var obj =  __type.info;
        if(obj != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.String, (ProtoBuf.ProtoWriter)dest);
            var tmp = ProtoBuf.ProtoWriter.StartSubItem(obj, (ProtoBuf.ProtoWriter)dest); Write(obj, (ProtoBuf.ProtoWriter)dest); ProtoBuf.ProtoWriter.EndSubItem(tmp, (ProtoBuf.ProtoWriter)dest);
            
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__type, (ProtoBuf.ProtoWriter)dest);
    }
    
    /// <summary>
    /// Decodes a questAdd message holding one embedded quest in field 1.
    /// </summary>
    static client2game.s2c.p0705_questAdd.data Read(client2game.s2c.p0705_questAdd.data __type, ProtoBuf.ProtoReader source) {
        int num;
        while((num = ((ProtoBuf.ProtoReader)source).ReadFieldHeader()) > 0) {
            switch(num) {
                case (int)1: {
                    if((object)__type == null) { __type = new client2game.s2c.p0705_questAdd.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                    // The existing info is handed to the nested Read so that repeated field-1
                    // occurrences merge into one quest object instead of replacing it.
                    var inst = __type.info; var tmp = ProtoBuf.ProtoReader.StartSubItem((ProtoBuf.ProtoReader)source); 
                    var obj = Read(inst, (ProtoBuf.ProtoReader)source);
                    // The result is assigned only when it is non-null, so an existing info is kept
                    // otherwise.
                    ProtoBuf.ProtoReader.EndSubItem(tmp, (ProtoBuf.ProtoReader)source); if(obj != null) __type.info = obj;
                    break;
                }
                
                default: {
                    if(__type == null) { __type = new client2game.s2c.p0705_questAdd.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                    
                    ((ProtoBuf.ProtoReader)source).AppendExtensionData((ProtoBuf.IExtensible)__type);
                    break;
                }}
        }
        if(__type == null) { __type = new client2game.s2c.p0705_questAdd.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                
        return __type;
    }

    /// <summary>
    /// Always writes id as field 1, including when it is 0. Example: id 5 gives 08 05.
    /// </summary>
    static void Write(client2game.s2c.p0706_questDel.data __type, ProtoBuf.ProtoWriter dest) {
        if(((object)(((client2game.s2c.p0706_questDel.data)(object)__type))).GetType() != typeof(client2game.s2c.p0706_questDel.data)) ThrowUnexpectedSubtype(typeof(client2game.s2c.p0706_questDel.data), ((client2game.s2c.p0706_questDel.data)(object)__type).GetType());
        var obj = (int)__type.id;
        ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.Variant, (ProtoBuf.ProtoWriter)dest); ProtoBuf.ProtoWriter.WriteInt32(obj, (ProtoBuf.ProtoWriter)dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__type, (ProtoBuf.ProtoWriter)dest);
    }
    
    /// <summary>
    /// Decodes a questDel message. Its single id is read as a varint from field 1.
    /// </summary>
    static client2game.s2c.p0706_questDel.data Read(client2game.s2c.p0706_questDel.data __type, ProtoBuf.ProtoReader source) {
        int num;
        while((num = ((ProtoBuf.ProtoReader)source).ReadFieldHeader()) > 0) {
            switch(num) {
                case (int)1: {
                    if((object)__type == null) { __type = new client2game.s2c.p0706_questDel.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                    // If field 1 appears more than once, each read overwrites id, so the last
                    // value wins.
                    var obj = (int)((ProtoBuf.ProtoReader)source).ReadInt32(); __type.id = obj;
                    break;
                }
                
                default: {
                    if(__type == null) { __type = new client2game.s2c.p0706_questDel.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                    
                    ((ProtoBuf.ProtoReader)source).AppendExtensionData((ProtoBuf.IExtensible)__type);
                    break;
                }}
        }
        // With no fields in the input, an empty questDel is returned, and its id keeps its default
        // value.
        if(__type == null) { __type = new client2game.s2c.p0706_questDel.data(); ProtoBuf.ProtoReader.NoteObject(__type, source); }
                
        return __type;
    }

}
