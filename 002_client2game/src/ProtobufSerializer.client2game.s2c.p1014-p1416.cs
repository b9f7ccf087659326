/*
 * Turns server-to-client message objects into protobuf wire records and back, using one static
 * Write and one static Read overload per message type, picked by overload resolution on the
 * parameter type. Each Write checks the runtime type and emits the known fields in field-number
 * order. Nested messages are written as length-prefixed items through the Write overload for the
 * inner type, and any unknown fields the object carried go last. Each Read loops over field
 * headers until the current message or sub-item ends, creating the target object the first time it
 * is needed. Fields it does not map go into the object's extension data, so a later Write can emit
 * them again. Nested reads and writes must be bracketed by StartSubItem and EndSubItem on the same
 * reader or writer, so the inner call only sees the bytes of its own item.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel {
    /// <summary>
    /// Serialises one consume-payload message into dest at the writer's current position, which is
    /// either the top level or inside a sub-item the caller has already opened.
    /// </summary>
    private static void Write(client2game.s2c.p1014_consumePayload.data data, ProtoWriter dest) {
        client2game.s2c.p1014_consumePayload.data obj = data;
        Type expected = typeof(client2game.s2c.p1014_consumePayload.data);
        // Only the exact type is accepted, so a derived instance is rejected by
        // ThrowUnexpectedSubtype before any bytes are written. A null data fails earlier, on the
        // GetType call.
        if (ReferenceEquals(data.GetType(), expected)) { } else { TypeModel.ThrowUnexpectedSubtype(expected, data.GetType()); }
        string x = obj.payload;
        // A null payload writes nothing, and the reader then leaves payload at whatever the object
        // already held. An empty string is still written, as a header followed by a zero length.
        if (x != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(x, dest);
        }
        // Both counters are written unconditionally, so a zero still costs a header byte and a
        // one-byte varint. Under Variant, WriteInt32 sign-extends a negative value, so it takes
        // ten bytes on the wire.
        int num4 = obj.appConsume;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num4, dest);
        num4 = obj.aibConsume;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num4, dest);
        // Unknown fields captured by an earlier Read are appended after the known ones, so data
        // this code does not map survives a read-then-write round trip.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Fills instance from the fields up to the end of the current message, or a new object when
    /// instance is null. ReadFieldHeader returns zero at that end, which stops the loop. Fields may
    /// arrive in any order, and a scalar field that appears twice is overwritten, so the last value
    /// wins.
    /// </summary>
    private static client2game.s2c.p1014_consumePayload.data Read(client2game.s2c.p1014_consumePayload.data instance, ProtoReader source) { int num; while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) { case 1:
                    if (instance == null) {
                        // The object is created only when the first field arrives, so an instance
                        // passed in is merged into rather than replaced. NoteObject tells the
                        // reader about the new object before any of its fields are set.
                        client2game.s2c.p1014_consumePayload.data obj2 = new client2game.s2c.p1014_consumePayload.data();
                        ProtoReader.NoteObject(obj2, source);
                        instance = obj2;
                    }
                {
                        string x;
                        string text = (x = source.ReadString());
                        // The null check only guards the assignment, so any string that is read,
                        // including an empty one, replaces an existing payload.
                        if (x != null) { instance.payload = text; }
                        continue;
                    }
                case 2:
                    if (instance == null) {
                        client2game.s2c.p1014_consumePayload.data obj3 = new client2game.s2c.p1014_consumePayload.data();
                        ProtoReader.NoteObject(obj3, source);
                        instance = obj3;
                    }
                    // Example: the bytes 0x10 0x05 are header 16, which is (2 << 3) | 0, meaning
                    // field 2 as Variant, followed by the value 5, so appConsume becomes 5.
                    instance.appConsume = source.ReadInt32();
                    continue;
                case 3:
                    if (instance == null) {
                        client2game.s2c.p1014_consumePayload.data obj4 = new client2game.s2c.p1014_consumePayload.data();
                        ProtoReader.NoteObject(obj4, source);
                        instance = obj4;
                    }
                    // Field 3 as Variant has header (3 << 3) | 0 = 24, so the bytes 0x18 0x07 set
                    // aibConsume to 7.
                    instance.aibConsume = source.ReadInt32();
                    continue;
                default:
                    if (instance == null) {
                        client2game.s2c.p1014_consumePayload.data obj5 = new client2game.s2c.p1014_consumePayload.data();
                        ProtoReader.NoteObject(obj5, source);
                        instance = obj5;
                    }
                    // Any field number not mapped above is copied raw into the object's extension
                    // data instead of being skipped. This is what lets Write append it again
                    // later.
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // Reached when the message had no fields at all, for example a zero-length sub-item with a
        // null instance. The caller still gets a fresh object with default values rather than
        // null.
        if (instance == null) {
            client2game.s2c.p1014_consumePayload.data obj6 = new client2game.s2c.p1014_consumePayload.data();
            ProtoReader.NoteObject(obj6, source);
            instance = obj6;
        }
        return instance; }

    /// <summary>
    /// Writes the technology list as repeated field 1 with one length-prefixed record per element.
    /// Packed encoding is not used, because the elements are messages.
    /// </summary>
    private static void Write(client2game.s2c.p1102_techInfo.data data, ProtoWriter dest) {
        client2game.s2c.p1102_techInfo.data obj = data;
        Type expected = typeof(client2game.s2c.p1102_techInfo.data);
        if (ReferenceEquals(data.GetType(), expected)) { } else { TypeModel.ThrowUnexpectedSubtype(expected, data.GetType()); }
        List<core.technologyInfo.data> rst = obj.techInfo;
        // A null list writes no field, and an empty list writes no field either, so a reader
        // cannot tell the two apart.
        if (rst != null) {
            foreach (core.technologyInfo.data item in rst) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // StartSubItem opens a length-prefixed item and EndSubItem closes it after the
                // nested Write has run, so each token must be closed before the next element is
                // opened. For three items, the stream holds three field-1 records in list order.
                SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads the repeated technology records into the instance's list. Consecutive field-1 records
    /// are consumed together by the inner loop. A field-1 record that arrives after some other
    /// field is picked up on a later pass of the outer loop.
    /// </summary>
    private static client2game.s2c.p1102_techInfo.data Read(client2game.s2c.p1102_techInfo.data instance, ProtoReader source) { int num; while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) { case 1:
                    if (instance == null) {
                        client2game.s2c.p1102_techInfo.data ele2 = new client2game.s2c.p1102_techInfo.data();
                        ProtoReader.NoteObject(ele2, source);
                        instance = ele2;
                    }
                {
                        List<core.technologyInfo.data> techInfo = instance.techInfo;
                        if (techInfo == null) {
                            techInfo = new List<core.technologyInfo.data>();
                        }
                        // The field number is remembered so that TryReadFieldHeader only accepts a
                        // following header with that same number. Any other header is left for the
                        // outer loop to read.
                        int obj2 = source.FieldNumber;
                        do {
                            List<core.technologyInfo.data> legals = techInfo;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Passing null makes the nested Read build a new element each time
                            // instead of merging into an existing one. StartSubItem limits that
                            // Read to this element's length, so its own header loop ends at the
                            // element boundary.
                            core.technologyInfo.data item = Read((core.technologyInfo.data)null, source);
                            ProtoReader.EndSubItem(token, source);
                            core.technologyInfo.data rst = item;
                            // Elements are appended to the list taken above, so items already in
                            // that list stay in front of the newly read ones.
                            legals.Add(rst);
                        }
                        while (source.TryReadFieldHeader(obj2));
                        continue;
                    }
                default:
                    if (instance == null) {
                        client2game.s2c.p1102_techInfo.data ele = new client2game.s2c.p1102_techInfo.data();
                        ProtoReader.NoteObject(ele, source);
                        instance = ele;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if (instance == null) {
            client2game.s2c.p1102_techInfo.data ele3 = new client2game.s2c.p1102_techInfo.data();
            ProtoReader.NoteObject(ele3, source);
            instance = ele3;
        }
        return instance; }

    /// <summary>
    /// Writes a single optional technology record as field 1; a null tech produces no field at all.
    /// </summary>
    private static void Write(client2game.s2c.p1105_techRefresh.data data, ProtoWriter dest) {
        client2game.s2c.p1105_techRefresh.data ele = data;
        Type expected = typeof(client2game.s2c.p1105_techRefresh.data);
        if (ReferenceEquals(data.GetType(), expected)) { } else { TypeModel.ThrowUnexpectedSubtype(expected, data.GetType()); }
        core.technologyInfo.data obj2 = ele.tech;
        core.technologyInfo.data rst = obj2;
        if (rst != null) {
            // The header uses WireType.String because a nested message is sent length-prefixed,
            // and the technologyInfo overload of Write fills the bytes between StartSubItem and
            // EndSubItem.
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(rst, dest);
            Write(rst, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(ele, dest);
    }

    /// <summary>
    /// Unlike the list readers, this one passes the existing tech into the nested Read. A field-1
    /// record therefore merges into the object already there, and several field-1 records combine
    /// into one object.
    /// </summary>
    private static client2game.s2c.p1105_techRefresh.data Read(client2game.s2c.p1105_techRefresh.data instance, ProtoReader source) { int num; while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) { case 1:
                    if (instance == null) {
                        client2game.s2c.p1105_techRefresh.data ele = new client2game.s2c.p1105_techRefresh.data();
                        ProtoReader.NoteObject(ele, source);
                        instance = ele;
                    }
                {
                        core.technologyInfo.data legals3 = instance.tech;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        core.technologyInfo.data item = Read(legals3, source);
                        ProtoReader.EndSubItem(token, source);
                        core.technologyInfo.data legals = item;
                        core.technologyInfo.data rst3 = legals;
                        // The assignment is skipped only when the nested Read returns null, in
                        // which case the previous tech stays in place.
                        if (rst3 != null) { instance.tech = rst3; }
                        continue;
                    }
                default:
                    if (instance == null) {
                        client2game.s2c.p1105_techRefresh.data ele2 = new client2game.s2c.p1105_techRefresh.data();
                        ProtoReader.NoteObject(ele2, source);
                        instance = ele2;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if (instance == null) {
            client2game.s2c.p1105_techRefresh.data ele3 = new client2game.s2c.p1105_techRefresh.data();
            ProtoReader.NoteObject(ele3, source);
            instance = ele3;
        }
        return instance; }

    /// <summary>
    /// Uses the same wire layout as the refresh message, one optional technology record in field 1,
    /// so only the carrying message type tells the two apart.
    /// </summary>
    private static void Write(client2game.s2c.p1106_techAdd.data data, ProtoWriter dest) {
        client2game.s2c.p1106_techAdd.data ele = data;
        Type expected = typeof(client2game.s2c.p1106_techAdd.data);
        if (ReferenceEquals(data.GetType(), expected)) { } else { TypeModel.ThrowUnexpectedSubtype(expected, data.GetType()); }
        core.technologyInfo.data obj2 = ele.tech;
        core.technologyInfo.data rst = obj2;
        if (rst != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(rst, dest);
            Write(rst, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(ele, dest);
    }

    /// <summary>
    /// Reads the single technology record in field 1 and merges it into any tech the instance
    /// already holds. Other fields are kept as extension data.
    /// </summary>
    private static client2game.s2c.p1106_techAdd.data Read(client2game.s2c.p1106_techAdd.data instance, ProtoReader source) { int num; while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) { case 1:
                    if (instance == null) {
                        client2game.s2c.p1106_techAdd.data ele = new client2game.s2c.p1106_techAdd.data();
                        ProtoReader.NoteObject(ele, source);
                        instance = ele;
                    }
                {
                        core.technologyInfo.data legals3 = instance.tech;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // The current tech, possibly null, is handed to the nested Read inside the
                        // sub-item bounds, so that Read sees only this record's bytes.
                        core.technologyInfo.data item = Read(legals3, source);
                        ProtoReader.EndSubItem(token, source);
                        core.technologyInfo.data legals = item;
                        core.technologyInfo.data rst3 = legals;
                        if (rst3 != null) { instance.tech = rst3; }
                        continue;
                    }
                default:
                    if (instance == null) {
                        client2game.s2c.p1106_techAdd.data ele2 = new client2game.s2c.p1106_techAdd.data();
                        ProtoReader.NoteObject(ele2, source);
                        instance = ele2;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if (instance == null) {
            client2game.s2c.p1106_techAdd.data ele3 = new client2game.s2c.p1106_techAdd.data();
            ProtoReader.NoteObject(ele3, source);
            instance = ele3;
        }
        return instance; }

    /// <summary>
    /// Writes the typeID as field 1 every time, even when it is zero, followed by any kept unknown
    /// fields.
    /// </summary>
    private static void Write(client2game.s2c.p1107_techDel.data data, ProtoWriter dest) {
        client2game.s2c.p1107_techDel.data obj = data;
        Type expected = typeof(client2game.s2c.p1107_techDel.data);
        if (ReferenceEquals(data.GetType(), expected)) { } else { TypeModel.ThrowUnexpectedSubtype(expected, data.GetType()); }
        int num5 = obj.typeID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num5, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static client2game.s2c.p1107_techDel.data Read(client2game.s2c.p1107_techDel.data instance, ProtoReader source) { int num; while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) { case 1:
                    if (instance == null) {
                        client2game.s2c.p1107_techDel.data ele2 = new client2game.s2c.p1107_techDel.data();
                        ProtoReader.NoteObject(ele2, source);
                        instance = ele2;
                    }
                    // Example: the bytes 0x08 0x0C are header 8, which is field 1 as Variant,
                    // followed by the value 12, so typeID becomes 12.
                    instance.typeID = source.ReadInt32();
                    continue;
                default:
                    if (instance == null) {
                        client2game.s2c.p1107_techDel.data ele = new client2game.s2c.p1107_techDel.data();
                        ProtoReader.NoteObject(ele, source);
                        instance = ele;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // An empty message yields a new object whose typeID keeps its default value.
        if (instance == null) {
            client2game.s2c.p1107_techDel.data ele3 = new client2game.s2c.p1107_techDel.data();
            ProtoReader.NoteObject(ele3, source);
            instance = ele3;
        }
        return instance; }

    /// <summary>
    /// Writes the dimingInfo list as repeated field 1 of nested records, with the same per-element
    /// layout as the technology list.
    /// </summary>
    private static void Write(client2game.s2c.p1302_dimingInfo.data data, ProtoWriter dest) {
        client2game.s2c.p1302_dimingInfo.data obj = data;
        Type expected = typeof(client2game.s2c.p1302_dimingInfo.data);
        if (ReferenceEquals(data.GetType(), expected)) { } else { TypeModel.ThrowUnexpectedSubtype(expected, data.GetType()); }
        List<core.dimingInfo.data> rst = obj.dimingInfo;
        // Nothing is written for a null or empty list, and each element otherwise gets its own
        // field-1 header and length prefix.
        if (rst != null) {
            foreach (core.dimingInfo.data item in rst) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Collects the repeated dimingInfo records in wire order, reading each one through the
    /// core.dimingInfo overload inside its own sub-item bounds.
    /// </summary>
    private static client2game.s2c.p1302_dimingInfo.data Read(client2game.s2c.p1302_dimingInfo.data instance, ProtoReader source) { int num; while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) { case 1:
                    if (instance == null) {
                        client2game.s2c.p1302_dimingInfo.data ele2 = new client2game.s2c.p1302_dimingInfo.data();
                        ProtoReader.NoteObject(ele2, source);
                        instance = ele2;
                    }
                {
                        List<core.dimingInfo.data> dimingInfo = instance.dimingInfo;
                        if (dimingInfo == null) {
                            dimingInfo = new List<core.dimingInfo.data>();
                        }
                        // Only headers carrying this same field number continue the inner loop;
                        // any other header falls back to the outer switch.
                        int obj2 = source.FieldNumber;
                        do {
                            List<core.dimingInfo.data> legals = dimingInfo;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // A null target makes every element a new object, so two records never
                            // merge into one list entry.
                            core.dimingInfo.data item = Read((core.dimingInfo.data)null, source);
                            ProtoReader.EndSubItem(token, source);
                            core.dimingInfo.data rst = item;
                            legals.Add(rst);
                        }
                        while (source.TryReadFieldHeader(obj2));
                        continue;
                    }
                default:
                    if (instance == null) {
                        client2game.s2c.p1302_dimingInfo.data ele = new client2game.s2c.p1302_dimingInfo.data();
                        ProtoReader.NoteObject(ele, source);
                        instance = ele;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if (instance == null) {
            client2game.s2c.p1302_dimingInfo.data ele3 = new client2game.s2c.p1302_dimingInfo.data();
            ProtoReader.NoteObject(ele3, source);
            instance = ele3;
        }
        return instance; }

    /// <summary>
    /// Writes layer, pos and rewardID as fields 1 to 3, each as a varint that is always present,
    /// even when zero.
    /// </summary>
    private static void Write(client2game.s2c.p1305_rewardPos.data data, ProtoWriter dest) {
        client2game.s2c.p1305_rewardPos.data obj = data;
        Type expected = typeof(client2game.s2c.p1305_rewardPos.data);
        if (ReferenceEquals(data.GetType(), expected)) { } else { TypeModel.ThrowUnexpectedSubtype(expected, data.GetType()); }
        int num5 = obj.layer;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num5, dest);
        // The same local is reused for each field; only the header number and the member it comes
        // from change.
        num5 = obj.pos;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num5, dest);
        num5 = obj.rewardID;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num5, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// The three fields may arrive in any order. A field that is absent leaves the object's current
    /// value, which matters when an existing instance is being merged into.
    /// </summary>
    private static client2game.s2c.p1305_rewardPos.data Read(client2game.s2c.p1305_rewardPos.data instance, ProtoReader source) { int num; while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) { case 1:
                    if (instance == null) {
                        client2game.s2c.p1305_rewardPos.data ele2 = new client2game.s2c.p1305_rewardPos.data();
                        ProtoReader.NoteObject(ele2, source);
                        instance = ele2;
                    }
                    instance.layer = source.ReadInt32();
                    continue;
                case 2:
                    if (instance == null) {
                        client2game.s2c.p1305_rewardPos.data ele4 = new client2game.s2c.p1305_rewardPos.data();
                        ProtoReader.NoteObject(ele4, source);
                        instance = ele4;
                    }
                    instance.pos = source.ReadInt32();
                    continue;
                case 3:
                    if (instance == null) {
                        client2game.s2c.p1305_rewardPos.data ele3 = new client2game.s2c.p1305_rewardPos.data();
                        ProtoReader.NoteObject(ele3, source);
                        instance = ele3;
                    }
                    // Field 3, header byte 0x18, is the only one that sets rewardID.
                    instance.rewardID = source.ReadInt32();
                    continue;
                default:
                    if (instance == null) {
                        client2game.s2c.p1305_rewardPos.data ele = new client2game.s2c.p1305_rewardPos.data();
                        ProtoReader.NoteObject(ele, source);
                        instance = ele;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if (instance == null) {
            client2game.s2c.p1305_rewardPos.data ele5 = new client2game.s2c.p1305_rewardPos.data();
            ProtoReader.NoteObject(ele5, source);
            instance = ele5;
        }
        return instance; }

    /// <summary>
    /// Writes layer as field 1 and activePos as field 2, both unconditional varints, so even an
    /// all-default object produces four bytes: 08 00 10 00.
    /// </summary>
    private static void Write(client2game.s2c.p1306_layerActivePos.data data, ProtoWriter dest) {
        client2game.s2c.p1306_layerActivePos.data obj = data;
        Type expected = typeof(client2game.s2c.p1306_layerActivePos.data);
        if (ReferenceEquals(data.GetType(), expected)) { } else { TypeModel.ThrowUnexpectedSubtype(expected, data.GetType()); }
        int num5 = obj.layer;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num5, dest);
        num5 = obj.activePos;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num5, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads layer and activePos. If either field repeats, the later value replaces the earlier
    /// one.
    /// </summary>
    private static client2game.s2c.p1306_layerActivePos.data Read(client2game.s2c.p1306_layerActivePos.data instance, ProtoReader source) { int num; while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) { case 1:
                    if (instance == null) {
                        client2game.s2c.p1306_layerActivePos.data ele2 = new client2game.s2c.p1306_layerActivePos.data();
                        ProtoReader.NoteObject(ele2, source);
                        instance = ele2;
                    }
                    instance.layer = source.ReadInt32();
                    continue;
                case 2:
                    if (instance == null) {
                        client2game.s2c.p1306_layerActivePos.data ele3 = new client2game.s2c.p1306_layerActivePos.data();
                        ProtoReader.NoteObject(ele3, source);
                        instance = ele3;
                    }
                    instance.activePos = source.ReadInt32();
                    continue;
                default:
                    if (instance == null) {
                        client2game.s2c.p1306_layerActivePos.data ele = new client2game.s2c.p1306_layerActivePos.data();
                        ProtoReader.NoteObject(ele, source);
                        instance = ele;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if (instance == null) {
            client2game.s2c.p1306_layerActivePos.data ele4 = new client2game.s2c.p1306_layerActivePos.data();
            ProtoReader.NoteObject(ele4, source);
            instance = ele4;
        }
        return instance; }

    /// <summary>
    /// Writes integral, selectedRefreshLeftTime and freeRefreshTimes as fields 1 to 3. Example:
    /// integral 300 with the other two zero gives 08 AC 02 10 00 18 00, seven bytes, because 300
    /// needs a two-byte varint.
    /// </summary>
    private static void Write(client2game.s2c.p1402_arenaRankInfo.data data, ProtoWriter dest) {
        client2game.s2c.p1402_arenaRankInfo.data obj = data;
        Type expected = typeof(client2game.s2c.p1402_arenaRankInfo.data);
        if (ReferenceEquals(data.GetType(), expected)) { } else { TypeModel.ThrowUnexpectedSubtype(expected, data.GetType()); }
        int num5 = obj.integral;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num5, dest);
        num5 = obj.selectedRefreshLeftTime;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num5, dest);
        num5 = obj.freeRefreshTimes;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num5, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads the three arena counters. A message without some of them leaves those members at their
    /// current or default values.
    /// </summary>
    private static client2game.s2c.p1402_arenaRankInfo.data Read(client2game.s2c.p1402_arenaRankInfo.data instance, ProtoReader source) { int num; while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) { case 1:
                    if (instance == null) {
                        client2game.s2c.p1402_arenaRankInfo.data ele2 = new client2game.s2c.p1402_arenaRankInfo.data();
                        ProtoReader.NoteObject(ele2, source);
                        instance = ele2;
                    }
                    // Example: the bytes 08 AC 02 decode as field 1 with value 0x2C + (2 << 7) =
                    // 300.
                    instance.integral = source.ReadInt32();
                    continue;
                case 2:
                    if (instance == null) {
                        client2game.s2c.p1402_arenaRankInfo.data ele4 = new client2game.s2c.p1402_arenaRankInfo.data();
                        ProtoReader.NoteObject(ele4, source);
                        instance = ele4;
                    }
                    instance.selectedRefreshLeftTime = source.ReadInt32();
                    continue;
                case 3:
                    if (instance == null) {
                        client2game.s2c.p1402_arenaRankInfo.data ele3 = new client2game.s2c.p1402_arenaRankInfo.data();
                        ProtoReader.NoteObject(ele3, source);
                        instance = ele3;
                    }
                    instance.freeRefreshTimes = source.ReadInt32();
                    continue;
                default:
                    if (instance == null) {
                        client2game.s2c.p1402_arenaRankInfo.data ele = new client2game.s2c.p1402_arenaRankInfo.data();
                        ProtoReader.NoteObject(ele, source);
                        instance = ele;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if (instance == null) {
            client2game.s2c.p1402_arenaRankInfo.data ele5 = new client2game.s2c.p1402_arenaRankInfo.data();
            ProtoReader.NoteObject(ele5, source);
            instance = ele5;
        }
        return instance; }

    /// <summary>
    /// Writes the selectedTargets list as repeated field 1, each arenaTarget as its own
    /// length-prefixed record in list order.
    /// </summary>
    private static void Write(client2game.s2c.p1404_arenaSelectedTarget.data data, ProtoWriter dest) {
        client2game.s2c.p1404_arenaSelectedTarget.data obj = data;
        Type expected = typeof(client2game.s2c.p1404_arenaSelectedTarget.data);
        if (ReferenceEquals(data.GetType(), expected)) { } else { TypeModel.ThrowUnexpectedSubtype(expected, data.GetType()); }
        List<core.arenaTarget.data> rst3 = obj.selectedTargets;
        if (rst3 != null) {
            foreach (core.arenaTarget.data item in rst3) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads repeated arenaTarget records from field 1 in wire order, each as a new object built by
    /// the arenaTarget overload of Read.
    /// </summary>
    private static client2game.s2c.p1404_arenaSelectedTarget.data Read(client2game.s2c.p1404_arenaSelectedTarget.data instance, ProtoReader source) { int num; while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) { case 1:
                    if (instance == null) {
                        client2game.s2c.p1404_arenaSelectedTarget.data ele2 = new client2game.s2c.p1404_arenaSelectedTarget.data();
                        ProtoReader.NoteObject(ele2, source);
                        instance = ele2;
                    }
                {
                        List<core.arenaTarget.data> selectedTargets = instance.selectedTargets;
                        if (selectedTargets == null) {
                            selectedTargets = new List<core.arenaTarget.data>();
                        }
                        // The remembered field number lets TryReadFieldHeader take a run of
                        // consecutive target records in one pass.
                        int obj2 = source.FieldNumber;
                        do {
                            List<core.arenaTarget.data> legals = selectedTargets;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Null is passed so each record becomes its own arenaTarget object
                            // rather than updating an earlier one.
                            core.arenaTarget.data item = Read((core.arenaTarget.data)null, source);
                            ProtoReader.EndSubItem(token, source);
                            core.arenaTarget.data rst3 = item;
                            legals.Add(rst3);
                        }
                        while (source.TryReadFieldHeader(obj2));
                        continue;
                    }
                default:
                    if (instance == null) {
                        client2game.s2c.p1404_arenaSelectedTarget.data ele = new client2game.s2c.p1404_arenaSelectedTarget.data();
                        ProtoReader.NoteObject(ele, source);
                        instance = ele;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if (instance == null) {
            client2game.s2c.p1404_arenaSelectedTarget.data ele3 = new client2game.s2c.p1404_arenaSelectedTarget.data();
            ProtoReader.NoteObject(ele3, source);
            instance = ele3;
        }
        return instance; }

    /// <summary>
    /// Writes the beatbackTarget list with the same repeated field-1 layout as the selected-target
    /// message, so both share the same arenaTarget records on the wire.
    /// </summary>
    private static void Write(client2game.s2c.p1406_arenaBeatbackTarget.data data, ProtoWriter dest) {
        client2game.s2c.p1406_arenaBeatbackTarget.data obj = data;
        Type expected = typeof(client2game.s2c.p1406_arenaBeatbackTarget.data);
        if (ReferenceEquals(data.GetType(), expected)) { } else { TypeModel.ThrowUnexpectedSubtype(expected, data.GetType()); }
        List<core.arenaTarget.data> rst3 = obj.beatbackTarget;
        if (rst3 != null) {
            foreach (core.arenaTarget.data item in rst3) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads repeated arenaTarget records from field 1 into the beatbackTarget list of this
    /// message.
    /// </summary>
    private static client2game.s2c.p1406_arenaBeatbackTarget.data Read(client2game.s2c.p1406_arenaBeatbackTarget.data instance, ProtoReader source) { int num; while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) { case 1:
                    if (instance == null) {
                        client2game.s2c.p1406_arenaBeatbackTarget.data ele2 = new client2game.s2c.p1406_arenaBeatbackTarget.data();
                        ProtoReader.NoteObject(ele2, source);
                        instance = ele2;
                    }
                {
                        // The local named selectedTargets holds instance.beatbackTarget here, not
                        // the member of the other arena message.
                        List<core.arenaTarget.data> selectedTargets = instance.beatbackTarget;
                        if (selectedTargets == null) {
                            selectedTargets = new List<core.arenaTarget.data>();
                        }
                        int obj2 = source.FieldNumber;
                        do {
                            List<core.arenaTarget.data> legals = selectedTargets;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Each record is read inside its own sub-item bounds into a new
                            // arenaTarget, then appended after any targets already in the list.
                            core.arenaTarget.data item = Read((core.arenaTarget.data)null, source);
                            ProtoReader.EndSubItem(token, source);
                            core.arenaTarget.data rst3 = item;
                            legals.Add(rst3);
                        }
                        while (source.TryReadFieldHeader(obj2));
                        continue;
                    }
                default:
                    if (instance == null) {
                        client2game.s2c.p1406_arenaBeatbackTarget.data ele = new client2game.s2c.p1406_arenaBeatbackTarget.data();
                        ProtoReader.NoteObject(ele, source);
                        instance = ele;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if (instance == null) {
            client2game.s2c.p1406_arenaBeatbackTarget.data ele3 = new client2game.s2c.p1406_arenaBeatbackTarget.data();
            ProtoReader.NoteObject(ele3, source);
            instance = ele3;
        }
        return instance; }

    /// <summary>
    /// Writes the player's fight info as one optional nested record in field 1, followed by any
    /// kept unknown fields.
    /// </summary>
    private static void Write(client2game.s2c.p1416_playerInfo.data data, ProtoWriter dest) {
        client2game.s2c.p1416_playerInfo.data ele = data;
        Type expected = typeof(client2game.s2c.p1416_playerInfo.data);
        if (ReferenceEquals(data.GetType(), expected)) { } else { TypeModel.ThrowUnexpectedSubtype(expected, data.GetType()); }
        core.playerFightInfo.data obj2 = ele.playerInfo;
        core.playerFightInfo.data rst = obj2;
        if (rst != null) {
            // A null playerInfo skips the header and the sub-item entirely, so the message may
            // come out empty apart from its extension data.
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(rst, dest);
            Write(rst, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(ele, dest);
    }

    /// <summary>
    /// Reads the nested fight info from field 1 and merges it into any playerInfo the instance
    /// already holds.
    /// </summary>
    private static client2game.s2c.p1416_playerInfo.data Read(client2game.s2c.p1416_playerInfo.data instance, ProtoReader source) { int num; while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) { case 1:
                    if (instance == null) {
                        client2game.s2c.p1416_playerInfo.data ele = new client2game.s2c.p1416_playerInfo.data();
                        ProtoReader.NoteObject(ele, source);
                        instance = ele;
                    }
                {
                        core.playerFightInfo.data legals3 = instance.playerInfo;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Passing the current playerInfo means that a partial record updates only
                        // the fields it carries and leaves the others as they were.
                        core.playerFightInfo.data item = Read(legals3, source);
                        ProtoReader.EndSubItem(token, source);
                        core.playerFightInfo.data legals = item;
                        core.playerFightInfo.data rst3 = legals;
                        // The assignment is skipped when the nested Read returns null, so the
                        // previous playerInfo is kept.
                        if (rst3 != null) { instance.playerInfo = rst3; }
                        continue;
                    }
                default:
                    if (instance == null) {
                        client2game.s2c.p1416_playerInfo.data ele2 = new client2game.s2c.p1416_playerInfo.data();
                        ProtoReader.NoteObject(ele2, source);
                        instance = ele2;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // Even with no fields read, a new object is returned, so callers never receive null from
        // this Read.
        if (instance == null) {
            client2game.s2c.p1416_playerInfo.data ele3 = new client2game.s2c.p1416_playerInfo.data();
            ProtoReader.NoteObject(ele3, source);
            instance = ele3;
        }
        return instance; }
}
