/*
 * Reads soldierInfo.data messages, reads and writes talkInfo.data and technologyInfo.data messages
 * in the protobuf wire format through protobuf-net's ProtoReader and ProtoWriter, and maps a Type
 * to an integer key for the model. Each Read loops over field headers, creates its target only
 * when one is needed, registers it with the reader, assigns the fields it knows by number and
 * keeps any other field as extension data. Each Write rejects subtypes, skips fields holding
 * default values, then appends the object's stored extension data. GetKeyImpl looks the type up in
 * knownTypes and returns -1 when it is absent.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel
{
    /// <summary>
    /// Merges a message into obj: when obj is an existing instance, fields in the stream overwrite
    /// its values and fields absent from the stream keep theirs; when obj is null, a fresh instance
    /// is built. For example, a stream holding only fields 1 and 5 sets sid and lv and leaves the
    /// other seven members as they were.
    /// </summary>
    static core.soldierInfo.data Read(core.soldierInfo.data obj, ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns zero or less at the end of the current message, which ends the
        // loop; each positive result is then matched against the nine known field numbers.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                // The instance is created lazily in every branch, so an existing obj is never
                // replaced, and NoteObject registers the new instance with the reader before any
                // value is assigned to it.
                if ((object)obj == null)
                {
                    core.soldierInfo.data instance = new core.soldierInfo.data();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                // A field number that occurs twice simply overwrites the member, so the last value
                // in the stream wins.
                int value = reader.ReadInt32();
                obj.sid = value;
            }
            else if (fieldNumber == 2)
            {
                if ((object)obj == null)
                {
                    core.soldierInfo.data instance = new core.soldierInfo.data();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                int value = reader.ReadInt32();
                obj.initID = value;
            }
            else if (fieldNumber == 3)
            {
                if ((object)obj == null)
                {
                    core.soldierInfo.data instance = new core.soldierInfo.data();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                int value = reader.ReadInt32();
                obj.curID = value;
            }
            else if (fieldNumber == 4)
            {
                if ((object)obj == null)
                {
                    core.soldierInfo.data instance = new core.soldierInfo.data();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                int value = reader.ReadInt32();
                obj.exp = value;
            }
            else if (fieldNumber == 5)
            {
                if ((object)obj == null)
                {
                    core.soldierInfo.data instance = new core.soldierInfo.data();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                int value = reader.ReadInt32();
                obj.lv = value;
            }
            else if (fieldNumber == 6)
            {
                if ((object)obj == null)
                {
                    core.soldierInfo.data instance = new core.soldierInfo.data();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                int value = reader.ReadInt32();
                obj.nextID = value;
            }
            else if (fieldNumber == 7)
            {
                if ((object)obj == null)
                {
                    core.soldierInfo.data instance = new core.soldierInfo.data();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                int value = reader.ReadInt32();
                obj.leftSec = value;
            }
            else if (fieldNumber == 8)
            {
                if ((object)obj == null)
                {
                    core.soldierInfo.data instance = new core.soldierInfo.data();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                int value = reader.ReadInt32();
                // isActive is stored as an int, so any value read is kept as-is rather than
                // narrowed to true or false.
                obj.isActive = value;
            }
            else if (fieldNumber == 9)
            {
                if ((object)obj == null)
                {
                    core.soldierInfo.data instance = new core.soldierInfo.data();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                int value = reader.ReadInt32();
                obj.pos = value;
            }
            else
            {
                // Any field number outside 1 to 9, such as 10 or 42, is not discarded:
                // AppendExtensionData copies the raw field into obj's extension storage.
                if ((object)obj == null)
                {
                    core.soldierInfo.data instance = new core.soldierInfo.data();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                reader.AppendExtensionData(obj);
            }
        }
        // An empty message never enters the loop body, so this guard still returns a new instance
        // with members at their defaults instead of null.
        if ((object)obj == null)
        {
            core.soldierInfo.data instance = new core.soldierInfo.data();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
        }
        return obj;
    }
    /// <summary>
    /// obj must be non-null, since obj.GetType() is called on it before anything is written.
    /// </summary>
    static void Write(core.talkInfo.data obj, ProtoWriter writer)
    {
        // Only this exact class passes; an instance of a derived class throws, because only the
        // five members declared here would be written.
        if ((object)obj.GetType() != typeof(core.talkInfo.data))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(core.talkInfo.data), obj.GetType());
        }
        int cid = obj.cid;
        // A zero is written as nothing at all, so a reader that finds no field 1 leaves cid at
        // whatever the receiving instance holds.
        if (cid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(cid, writer);
        }
        string name = obj.name;
        // Null and "" are both omitted, so the two cannot be told apart after a round trip; for
        // example, name "" with msg "hi" writes only field 3 for the strings.
        if (name != null && name != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        string msg = obj.msg;
        if (msg != null && msg != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(msg, writer);
        }
        // Field numbers here are written in ascending order 1 to 5 after any omitted ones are
        // skipped, matching the numbers the Read for this type switches on.
        int id = obj.id;
        if (id != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
        }
        int time = obj.time;
        if (time != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(time, writer);
        }
        // Extension data is written after all declared fields, so unknown fields that came in
        // before a known one come out after field 5.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Same merge pattern as the soldierInfo reader: five known fields, the rest go to extension
    /// data, and a null obj is created on first need.
    /// </summary>
    static core.talkInfo.data Read(core.talkInfo.data obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if ((object)obj == null)
                {
                    core.talkInfo.data instance = new core.talkInfo.data();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                int value = reader.ReadInt32();
                obj.cid = value;
            }
            else if (fieldNumber == 2)
            {
                if ((object)obj == null)
                {
                    core.talkInfo.data instance = new core.talkInfo.data();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                string text = reader.ReadString();
                // The null check keeps the current name if ReadString yields null, so an existing
                // value is not cleared.
                if (text != null)
                {
                    obj.name = text;
                }
            }
            else if (fieldNumber == 3)
            {
                if ((object)obj == null)
                {
                    core.talkInfo.data instance = new core.talkInfo.data();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                string text = reader.ReadString();
                if (text != null)
                {
                    obj.msg = text;
                }
            }
            else if (fieldNumber == 4)
            {
                // Field 4 is read the same way as field 1: an int assigned directly, the last
                // occurrence winning.
                if ((object)obj == null)
                {
                    core.talkInfo.data instance = new core.talkInfo.data();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                int value = reader.ReadInt32();
                obj.id = value;
            }
            else if (fieldNumber == 5)
            {
                if ((object)obj == null)
                {
                    core.talkInfo.data instance = new core.talkInfo.data();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                int value = reader.ReadInt32();
                obj.time = value;
            }
            else
            {
                if ((object)obj == null)
                {
                    core.talkInfo.data instance = new core.talkInfo.data();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                reader.AppendExtensionData(obj);
            }
        }
        if ((object)obj == null)
        {
            core.talkInfo.data instance = new core.talkInfo.data();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
        }
        return obj;
    }
    /// <summary>
    /// Writes up to three varint fields; for example typeID 3, lv 0 and updateTime 120 writes
    /// fields 1 and 3 only, and a reader then leaves lv at its existing value.
    /// </summary>
    static void Write(core.technologyInfo.data obj, ProtoWriter writer)
    {
        // The exact-type check runs before any field is written, so a subtype throws without
        // producing partial output.
        if ((object)obj.GetType() != typeof(core.technologyInfo.data))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(core.technologyInfo.data), obj.GetType());
        }
        int typeID = obj.typeID;
        if (typeID != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(typeID, writer);
        }
        int lv = obj.lv;
        if (lv != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(lv, writer);
        }
        int updateTime = obj.updateTime;
        if (updateTime != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(updateTime, writer);
        }
        // Unknown fields kept by the matching Read for this type are written back here, after the
        // three declared fields.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads fields 1 to 3 into typeID, lv and updateTime; any other number goes to extension data,
    /// and a repeated number keeps its last value.
    /// </summary>
    static core.technologyInfo.data Read(core.technologyInfo.data obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if ((object)obj == null)
                {
                    core.technologyInfo.data instance = new core.technologyInfo.data();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                int value = reader.ReadInt32();
                obj.typeID = value;
            }
            else if (fieldNumber == 2)
            {
                if ((object)obj == null)
                {
                    core.technologyInfo.data instance = new core.technologyInfo.data();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                int value = reader.ReadInt32();
                obj.lv = value;
            }
            else if (fieldNumber == 3)
            {
                if ((object)obj == null)
                {
                    core.technologyInfo.data instance = new core.technologyInfo.data();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                int value = reader.ReadInt32();
                obj.updateTime = value;
            }
            else
            {
                if ((object)obj == null)
                {
                    core.technologyInfo.data instance = new core.technologyInfo.data();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                reader.AppendExtensionData(obj);
            }
        }
        // A message with no fields still yields a non-null instance with typeID, lv and updateTime
        // at their defaults.
        if ((object)obj == null)
        {
            core.technologyInfo.data instance = new core.technologyInfo.data();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
        }
        return obj;
    }
    /// <summary>
    /// Returns the key stored for type in knownTypes, or -1 when type has no entry, so any key of
    /// zero or more comes straight from that dictionary.
    /// </summary>
    protected override int GetKeyImpl(System.Type type)
    {
        int key;
        if (knownTypes.TryGetValue(type, out key))
        {
            return key;
        }
        return -1;
    }
}
