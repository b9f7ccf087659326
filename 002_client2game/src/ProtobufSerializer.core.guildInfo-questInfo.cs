/*
 * Encodes and decodes six message types (guild info, guild join request, guild member, item info,
 * player fight info and quest info) in protocol buffer wire format, using the ProtoBuf library's
 * ProtoWriter and ProtoReader. Each type has a Write that emits its non-default members by field
 * number and then any stored extension data. Each type also has a Read that loops over field
 * headers, fills the matching members and keeps unrecognised fields as extension data. Read
 * creates its target on the first field, or at the end for an empty message, and registers it with
 * NoteObject; a non-null argument is filled in place instead. The field numbers in each Write must
 * match the case labels in its Read for data to round-trip.
 */
using scg = global::System.Collections.Generic;

public sealed partial class ProtobufSerializer : global::ProtoBuf.Meta.TypeModel {

    /// <summary>
    /// Writes a guild record as up to eleven fields. Any member equal to its default (0 for ints,
    /// null or empty for strings) is left out, so a reader sees it as absent and keeps whatever
    /// value its target already had.
    /// </summary>
    private static void Write(core.guildInfo.data obj, global::ProtoBuf.ProtoWriter writer) {
        // Only the exact type is accepted. An instance of a derived type makes
        // ThrowUnexpectedSubtype throw, because only the members declared on this type would be
        // written and the extra data would be silently lost.
        if(obj.GetType() != typeof(core.guildInfo.data)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(core.guildInfo.data), obj.GetType()); }

        int guildID__ = obj.guildID;
        // Zero is skipped. For example, guildID 0 produces no bytes, while guildID 42 produces the
        // header byte 0x08 (field 1 shifted left by three, wire type 0) followed by the varint
        // byte 0x2A.
        if(guildID__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // Under the Variant wire type a negative int is sign-extended, so a negative value
            // takes ten bytes on the wire instead of one to five.
            global::ProtoBuf.ProtoWriter.WriteInt32(guildID__, writer);
        }
        string guildName__ = obj.guildName;
        // Null and empty are both treated as unset. An empty guildName therefore comes back from
        // Read as whatever the target held before, not as an explicit empty string.
        if (guildName__ != default(string) && guildName__ != "")     {
            // The String wire type is length-delimited: a varint byte count followed by the UTF-8
            // bytes of the text.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(guildName__, writer);
        }
        string description__ = obj.description;
        if (description__ != default(string) && description__ != "")     {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(description__, writer);
        }
        // The int fields from 4 to 11 follow the same skip-if-zero rule, each under its own field
        // number in ascending order.
        int joinType__ = obj.joinType;
        if (joinType__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(joinType__, writer);
        }
        int joinLv__ = obj.joinLv;
        if (joinLv__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(joinLv__, writer);
        }
        int masterID__ = obj.masterID;
        if (masterID__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(masterID__, writer);
        }
        string masterName__ = obj.masterName;
        if (masterName__ != default(string) && masterName__ != "")     {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(masterName__, writer);
        }
        int donate__ = obj.donate;
        if (donate__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(donate__, writer);
        }
        int lv__ = obj.lv;
        if (lv__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(lv__, writer);
        }
        int memberCount__ = obj.memberCount;
        if (memberCount__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(memberCount__, writer);
        }
        int joinState__ = obj.joinState;
        if (joinState__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(joinState__, writer);
        }
        // Fields that an earlier Read into this object could not match are written out again after
        // the known ones, so a decode followed by an encode keeps data this code has no member
        // for.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes a guild record into obj, or into a new instance when obj is null, and returns the
    /// instance that was filled. Fields may arrive in any order and more than once; for these
    /// scalar members the last occurrence wins because each case simply overwrites.
    /// </summary>
    private static core.guildInfo.data Read(core.guildInfo.data obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns the next field number, or 0 at the end of the message or the
        // current sub-item, which ends the loop.
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    // Creation is deferred to the first field seen. NoteObject registers the new
                    // instance with the reader as soon as it exists, before any member is set.
                    if(obj == null) {
                        obj = new core.guildInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // A field missing from the input leaves the member unchanged, so merging into
                    // an existing object cannot reset guildID to 0; Write never sends zero.
                    obj.guildID = reader.ReadInt32();
                // continue restarts the while loop to read the next header; no case falls out of
                // the switch.
                continue;
                }
                case 2: {
                    if(obj == null) {
                        obj = new core.guildInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    string value;
                    // Only a non-null result is assigned, so an existing guildName is not
                    // overwritten with null.
                    value = reader.ReadString(); if (value != null) obj.guildName = value;
                continue;
                }
                case 3: {
                    if(obj == null) {
                        obj = new core.guildInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    string value;
                    value = reader.ReadString(); if (value != null) obj.description = value;
                continue;
                }
                case 4: {
                    if(obj == null) {
                        obj = new core.guildInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.joinType = reader.ReadInt32();
                continue;
                }
                case 5: {
                    if(obj == null) {
                        obj = new core.guildInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.joinLv = reader.ReadInt32();
                continue;
                }
                case 6: {
                    if(obj == null) {
                        obj = new core.guildInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.masterID = reader.ReadInt32();
                continue;
                }
                case 7: {
                    if(obj == null) {
                        obj = new core.guildInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    string value;
                    value = reader.ReadString(); if (value != null) obj.masterName = value;
                continue;
                }
                case 8: {
                    if(obj == null) {
                        obj = new core.guildInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.donate = reader.ReadInt32();
                continue;
                }
                case 9: {
                    if(obj == null) {
                        obj = new core.guildInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.lv = reader.ReadInt32();
                continue;
                }
                case 10: {
                    if(obj == null) {
                        obj = new core.guildInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.memberCount = reader.ReadInt32();
                continue;
                }
                case 11: {
                    if(obj == null) {
                        obj = new core.guildInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.joinState = reader.ReadInt32();
                continue;
                }
                // Field numbers with no case here, which means 12 and above for this type, are not
                // discarded. AppendExtensionData stores the raw field on obj so that Write can
                // emit it again.
                default: {
                    if(obj == null) {
                        obj = new core.guildInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                continue;
                }
            }
        }
        // An empty message ends the loop at once and still yields a fresh instance with every
        // member at its default. The method therefore never returns null.
        if(obj == null) {
            obj = new core.guildInfo.data();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }

        return obj;
    }

    /// <summary>
    /// Writes a join request as up to four fields under the same skip-default rule; field 4 is the
    /// only string.
    /// </summary>
    private static void Write(core.guildJoinRequest.data obj, global::ProtoBuf.ProtoWriter writer) {
        // Same exact-type guard as the other Write methods; a derived instance throws before
        // anything is written.
        if(obj.GetType() != typeof(core.guildJoinRequest.data)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(core.guildJoinRequest.data), obj.GetType()); }

        int cid__ = obj.cid;
        if (cid__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(cid__, writer);
        }
        int time__ = obj.time;
        if (time__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(time__, writer);
        }
        int lv__ = obj.lv;
        if (lv__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(lv__, writer);
        }
        string name__ = obj.name;
        if (name__ != default(string) && name__ != "")     {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(name__, writer);
        }
        // Re-emits unmatched fields kept from a previous Read of this object.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes a join request into obj or a lazily created instance; the cases mirror the field
    /// numbers used by the matching Write.
    /// </summary>
    private static core.guildJoinRequest.data Read(core.guildJoinRequest.data obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(obj == null) {
                        obj = new core.guildJoinRequest.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.cid = reader.ReadInt32();
                continue;
                }
                case 2: {
                    if(obj == null) {
                        obj = new core.guildJoinRequest.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.time = reader.ReadInt32();
                continue;
                }
                case 3: {
                    if(obj == null) {
                        obj = new core.guildJoinRequest.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.lv = reader.ReadInt32();
                continue;
                }
                case 4: {
                    if(obj == null) {
                        obj = new core.guildJoinRequest.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    string value;
                    // A non-null string replaces name; otherwise the previous value stays.
                    value = reader.ReadString(); if (value != null) obj.name = value;
                continue;
                }
                // Field numbers 5 and above are kept as extension data on obj.
                default: {
                    if(obj == null) {
                        obj = new core.guildJoinRequest.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                continue;
                }
            }
        }
        // With no fields present, a default instance is created so the result is not null.
        if(obj == null) {
            obj = new core.guildJoinRequest.data();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }

        return obj;
    }

    /// <summary>
    /// Writes a guild member as up to four fields. cid, lv and donate are varints and name is a
    /// length-delimited string; each is skipped at its default value.
    /// </summary>
    private static void Write(core.guildMember.data obj, global::ProtoBuf.ProtoWriter writer) {
        if(obj.GetType() != typeof(core.guildMember.data)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(core.guildMember.data), obj.GetType()); }

        int cid__ = obj.cid;
        if (cid__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(cid__, writer);
        }
        string name__ = obj.name;
        if (name__ != default(string) && name__ != "")     {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(name__, writer);
        }
        int lv__ = obj.lv;
        if (lv__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(lv__, writer);
        }
        int donate__ = obj.donate;
        if (donate__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(donate__, writer);
        }
        // Unmatched fields from an earlier Read are appended last.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes a guild member. The field numbers 1 to 4 must line up with those in the Write above,
    /// or values land in the wrong members.
    /// </summary>
    private static core.guildMember.data Read(core.guildMember.data obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(obj == null) {
                        obj = new core.guildMember.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.cid = reader.ReadInt32();
                continue;
                }
                case 2: {
                    if(obj == null) {
                        obj = new core.guildMember.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    string value;
                    value = reader.ReadString(); if (value != null) obj.name = value;
                continue;
                }
                case 3: {
                    if(obj == null) {
                        obj = new core.guildMember.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.lv = reader.ReadInt32();
                continue;
                }
                case 4: {
                    if(obj == null) {
                        obj = new core.guildMember.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.donate = reader.ReadInt32();
                continue;
                }
                // Field numbers 5 and above fall through to extension data rather than being
                // dropped.
                default: {
                    if(obj == null) {
                        obj = new core.guildMember.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                continue;
                }
            }
        }
        if(obj == null) {
            obj = new core.guildMember.data();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }

        return obj;
    }

    /// <summary>
    /// Writes an item record as three optional varint fields, sid, typeID and count. An item with
    /// count 0 sends no count field at all.
    /// </summary>
    private static void Write(core.itemInfo.data obj, global::ProtoBuf.ProtoWriter writer) {
        if(obj.GetType() != typeof(core.itemInfo.data)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(core.itemInfo.data), obj.GetType()); }

        int sid__ = obj.sid;
        if (sid__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(sid__, writer);
        }
        int typeID__ = obj.typeID;
        if (typeID__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(typeID__, writer);
        }
        int count__ = obj.count;
        if (count__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(count__, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes an item record. A missing count field leaves count at 0 on a new instance, or at its
    /// previous value on an existing one.
    /// </summary>
    private static core.itemInfo.data Read(core.itemInfo.data obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(obj == null) {
                        obj = new core.itemInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.sid = reader.ReadInt32();
                continue;
                }
                case 2: {
                    if(obj == null) {
                        obj = new core.itemInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.typeID = reader.ReadInt32();
                continue;
                }
                case 3: {
                    if(obj == null) {
                        obj = new core.itemInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.count = reader.ReadInt32();
                continue;
                }
                // Field numbers 4 and above are stored as extension data.
                default: {
                    if(obj == null) {
                        obj = new core.itemInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                continue;
                }
            }
        }
        // An empty input still produces a default item instance.
        if(obj == null) {
            obj = new core.itemInfo.data();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }

        return obj;
    }

    /// <summary>
    /// Writes a player fight record: ten scalar fields, skipped at their defaults, and two int
    /// lists under fields 6 and 7.
    /// </summary>
    private static void Write(core.playerFightInfo.data obj, global::ProtoBuf.ProtoWriter writer) {
        if(obj.GetType() != typeof(core.playerFightInfo.data)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(core.playerFightInfo.data), obj.GetType()); }

        int cid__ = obj.cid;
        if (cid__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(cid__, writer);
        }
        int lv__ = obj.lv;
        if (lv__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(lv__, writer);
        }
        string name__ = obj.name;
        if (name__ != default(string) && name__ != "")     {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(name__, writer);
        }
        int classID__ = obj.classID;
        if (classID__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(classID__, writer);
        }
        int arenaIntegral__ = obj.arenaIntegral;
        if (arenaIntegral__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(arenaIntegral__, writer);
        }
        // Lists are written unpacked, with a separate field-6 header per element. For example, [3,
        // 5] becomes 0x30 0x03 0x30 0x05, where 0x30 is field 6 shifted left by three with wire
        // type 0. A null or empty list writes nothing. Zeros inside the list are written, unlike
        // the scalar fields.
        scg::List<int> soldierInitID__ = obj.soldierInitID;
        if (soldierInitID__ != null) {
            foreach(int i in soldierInitID__) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(i, writer);
            }
        }
        // soldierCurID uses the same unpacked layout under field 7, whose header byte is 0x38.
        scg::List<int> soldierCurID__ = obj.soldierCurID;
        if (soldierCurID__ != null) {
            foreach(int i in soldierCurID__) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(i, writer);
            }
        }
        // The scalars resume at field 8; the field numbers do not need to follow the member order
        // for Read to match them.
        int str__ = obj.str;
        if (str__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(str__, writer);
        }
        int agi__ = obj.agi;
        if (agi__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(agi__, writer);
        }
        int sta__ = obj.sta;
        if (sta__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(sta__, writer);
        }
        int inte__ = obj.inte;
        if (inte__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(inte__, writer);
        }
        int arenaSort__ = obj.arenaSort;
        if (arenaSort__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(arenaSort__, writer);
        }
        // Extension data from an earlier Read goes after all known fields, including both lists.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes a player fight record. List fields accept both the unpacked and the packed
    /// encodings, so input from either kind of writer is read correctly.
    /// </summary>
    private static core.playerFightInfo.data Read(core.playerFightInfo.data obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(obj == null) {
                        obj = new core.playerFightInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.cid = reader.ReadInt32();
                continue;
                }
                case 2: {
                    if(obj == null) {
                        obj = new core.playerFightInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.lv = reader.ReadInt32();
                continue;
                }
                case 3: {
                    if(obj == null) {
                        obj = new core.playerFightInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    string value;
                    value = reader.ReadString(); if (value != null) obj.name = value;
                continue;
                }
                case 4: {
                    if(obj == null) {
                        obj = new core.playerFightInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.classID = reader.ReadInt32();
                continue;
                }
                case 5: {
                    if(obj == null) {
                        obj = new core.playerFightInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.arenaIntegral = reader.ReadInt32();
                continue;
                }
                case 6: {
                    if(obj == null) {
                        obj = new core.playerFightInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // When obj already holds a list, its items are kept and decoded values are
                    // added after them rather than replacing the list.
                    scg::List<int> field_ = obj.soldierInitID;
                    if (field_ == null) {
                        field_ = new scg::List<int>();
                    }
                    // Two encodings are accepted for the same field: plain varints under any
                    // non-String wire type, or one packed block under the String wire type.
                    int trackbackField;
                    if ((reader.WireType ) != global::ProtoBuf.WireType.String) {
                        // The current field number is saved so that the do-while can keep
                        // consuming consecutive headers with that same number.
                        trackbackField = reader.FieldNumber;
                        do {
                            // The first header was already consumed by the outer loop.
                            // TryReadFieldHeader advances only when the next header is field 6.
                            // For [3, 5] it reads 3, consumes the second 0x30 header, reads 5,
                            // then stops at a different header and leaves it for ReadFieldHeader.
                            // Values interrupted by another field arrive on a later pass through
                            // this case and are added too.
                            field_.Add(reader.ReadInt32()); } while (reader.TryReadFieldHeader(trackbackField)
                        );
                    }
                    else {
                        // A packed block is a byte length followed by back-to-back varints.
                        // StartSubItem limits reading to that length and returns the token that
                        // EndSubItem needs.
                        global::ProtoBuf.SubItemToken stoken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // HasSubValue stays true while bytes remain inside the block, so an empty
                        // block adds nothing.
                        while (global::ProtoBuf.ProtoReader.HasSubValue((global::ProtoBuf.WireType.Variant), reader)) {
                            field_.Add(reader.ReadInt32()); }
                        
                        // EndSubItem must receive the token from StartSubItem so that the reader
                        // returns to the enclosing message before the next header is read.
                        global::ProtoBuf.ProtoReader.EndSubItem(stoken, reader);
                        }
                        
                continue;
                }
                case 7: {
                    if(obj == null) {
                        obj = new core.playerFightInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // The same dual-format handling as field 6, applied to soldierCurID; existing
                    // items in the list come first.
                    scg::List<int> field_ = obj.soldierCurID;
                    if (field_ == null) {
                        field_ = new scg::List<int>();
                    }
                    int trackbackField;
                    if ((reader.WireType ) != global::ProtoBuf.WireType.String) {
                        trackbackField = reader.FieldNumber;
                        do {
                            field_.Add(reader.ReadInt32()); } while (reader.TryReadFieldHeader(trackbackField)
                        );
                    }
                    else {
                        global::ProtoBuf.SubItemToken stoken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue((global::ProtoBuf.WireType.Variant), reader)) {
                            field_.Add(reader.ReadInt32()); }
                        
                        global::ProtoBuf.ProtoReader.EndSubItem(stoken, reader);
                        }
                        
                continue;
                }
                // Fields 8 to 12 are plain scalars read with the usual last-occurrence-wins rule.
                case 8: {
                    if(obj == null) {
                        obj = new core.playerFightInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.str = reader.ReadInt32();
                continue;
                }
                case 9: {
                    if(obj == null) {
                        obj = new core.playerFightInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.agi = reader.ReadInt32();
                continue;
                }
                case 10: {
                    if(obj == null) {
                        obj = new core.playerFightInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.sta = reader.ReadInt32();
                continue;
                }
                case 11: {
                    if(obj == null) {
                        obj = new core.playerFightInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.inte = reader.ReadInt32();
                continue;
                }
                case 12: {
                    if(obj == null) {
                        obj = new core.playerFightInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.arenaSort = reader.ReadInt32();
                continue;
                }
                // Field numbers 13 and above are kept as extension data.
                default: {
                    if(obj == null) {
                        obj = new core.playerFightInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                continue;
                }
            }
        }
        // With no fields present, a default instance with both lists at their initial values is
        // returned.
        if(obj == null) {
            obj = new core.playerFightInfo.data();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }

        return obj;
    }

    /// <summary>
    /// Writes a quest record as up to three varint fields. A targetValue of 0 is not sent, so it
    /// cannot be told apart from an absent value.
    /// </summary>
    private static void Write(core.questInfo.data obj, global::ProtoBuf.ProtoWriter writer) {
        if(obj.GetType() != typeof(core.questInfo.data)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(core.questInfo.data), obj.GetType()); }

        int sid__ = obj.sid;
        if (sid__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(sid__, writer);
        }
        int questID__ = obj.questID;
        if (questID__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(questID__, writer);
        }
        int targetValue__ = obj.targetValue;
        if (targetValue__ != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(targetValue__, writer);
        }
        // Unmatched fields from an earlier Read are re-emitted last.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes a quest record into obj or into an instance created on the first field, and returns
    /// it.
    /// </summary>
    private static core.questInfo.data Read(core.questInfo.data obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(obj == null) {
                        obj = new core.questInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.sid = reader.ReadInt32();
                continue;
                }
                case 2: {
                    if(obj == null) {
                        obj = new core.questInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.questID = reader.ReadInt32();
                continue;
                }
                case 3: {
                    if(obj == null) {
                        obj = new core.questInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.targetValue = reader.ReadInt32();
                continue;
                }
                // Field numbers 4 and above go to extension data.
                default: {
                    if(obj == null) {
                        obj = new core.questInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                continue;
                }
            }
        }
        // Input with no fields yields a default quest instance, so the return value is not null.
        if(obj == null) {
            obj = new core.questInfo.data();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }

        return obj;
    }
}
