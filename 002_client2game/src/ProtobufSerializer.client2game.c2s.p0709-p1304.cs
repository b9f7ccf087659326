/*
 * Converts client request messages to and from the protobuf wire format by hand, with one static
 * Write and one Read overload per message type, picked by the static type of the argument. Each
 * Write rejects runtime subtypes, emits the known fields in ascending field-number order, and then
 * appends any unknown fields the instance carries, so unrecognised data survives a read-and-write
 * round trip. Each Read loops over field headers until the message ends, creates the instance
 * lazily, assigns known fields and hands unknown ones to the instance's extension store. Integers
 * travel as varints and strings as length-delimited fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

public sealed partial class ProtobufSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads a message with three int fields. If instance is null, an object is created when the
    /// first field arrives or, failing that, after the loop. If the caller passes an instance,
    /// fields found in the stream overwrite its values and absent fields keep theirs, so reading
    /// merges into an existing object.
    /// </summary>
    private static client2game.c2s.p0709_questEvent.data Read(client2game.c2s.p0709_questEvent.data instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns the next field number, or zero once the current message has no
        // more fields, which ends the loop. The wire type read with it stays on the reader for the
        // following ReadInt32 or AppendExtensionData call.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                // Any field number other than 1, 2 or 3 lands here. C# takes the default only when
                // no case matches, so listing it first changes nothing.
                default:
                    // Each branch repeats this null check because any field, known or unknown, may
                    // be the first one seen, and the object must exist before a value is stored
                    // into it.
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p0709_questEvent.data();
                        // The new object is registered with the reader, which tracks objects
                        // created during deserialization, before any field is stored into it.
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    // The field that no case claims is copied raw into the instance's extension
                    // data, whatever its wire type. A later Write appends it back after the known
                    // fields.
                    reader.AppendExtensionData(instance);
                    break;
                case 1:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p0709_questEvent.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    // A field number seen twice simply overwrites, so the last value wins: the
                    // bytes 08 02 08 07 leave eventType at 7.
                    instance.eventType = reader.ReadInt32();
                    break;
                case 2:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p0709_questEvent.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    instance.id = reader.ReadInt32();
                    break;
                case 3:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p0709_questEvent.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    instance.value = reader.ReadInt32();
                    break;
            }

        }

        // Reached when the stream held no fields at all, for example a zero-length message read
        // with null passed in. The method therefore never returns null.
        if (instance == null)
        {
            var newobj = new client2game.c2s.p0709_questEvent.data();
            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
            instance = newobj;
        }

        return instance;
    }

    /// <summary>
    /// Writes the single int id as field 1, followed by any extension data.
    /// </summary>
    private static void Write(client2game.c2s.p070A_doneQuest.data instance, global::ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        // Only the exact type is accepted; an instance of a subclass makes ThrowUnexpectedSubtype
        // throw before anything reaches dest. A null instance fails even earlier, at GetType.
        if (actualType != typeof(client2game.c2s.p070A_doneQuest.data))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p070A_doneQuest.data), actualType);
        var field_id = instance.id;
        // The field is written even when id is zero, so the output is never empty. An id of 5
        // gives 08 05 (header 1<<3 | 0 = 8, then the value). A negative id takes ten varint bytes,
        // because WriteInt32 sign-extends it to 64 bits.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(field_id, dest);
        // Extension data goes after the known field. An unknown field that came before id when the
        // message was read is therefore written after it.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads field 1 into id and stores every other field as extension data. With null passed and
    /// an empty stream, it returns a fresh object whose id is left as the constructor set it.
    /// </summary>
    private static client2game.c2s.p070A_doneQuest.data Read(client2game.c2s.p070A_doneQuest.data instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p070A_doneQuest.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    reader.AppendExtensionData(instance);
                    break;
                case 1:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p070A_doneQuest.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    // A repeated field 1 keeps the last value: the bytes 08 03 08 09 give an id of
                    // 9.
                    instance.id = reader.ReadInt32();
                    break;
            }

        }

        if (instance == null)
        {
            var newobj = new client2game.c2s.p070A_doneQuest.data();
            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
            instance = newobj;
        }

        return instance;
    }

    /// <summary>
    /// This message declares no fields, so the output is only the instance's extension data, which
    /// may be zero bytes. The receiver then sees an empty message.
    /// </summary>
    private static void Write(client2game.c2s.p0711_askDayCanAcceptQuest.data instance, global::ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        if (actualType != typeof(client2game.c2s.p0711_askDayCanAcceptQuest.data))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p0711_askDayCanAcceptQuest.data), actualType);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// With no known field numbers, every field goes to the default branch. Reading an empty
    /// message with null passed returns a new object through the check after the loop.
    /// </summary>
    private static client2game.c2s.p0711_askDayCanAcceptQuest.data Read(client2game.c2s.p0711_askDayCanAcceptQuest.data instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p0711_askDayCanAcceptQuest.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    // Unknown fields are kept rather than skipped, so writing this object again
                    // reproduces them byte for byte.
                    reader.AppendExtensionData(instance);
                    break;
            }

        }

        if (instance == null)
        {
            var newobj = new client2game.c2s.p0711_askDayCanAcceptQuest.data();
            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
            instance = newobj;
        }

        return instance;
    }

    /// <summary>
    /// Same shape as the other writers without fields: a type check, then extension data only.
    /// </summary>
    private static void Write(client2game.c2s.p0713_refreshDayQuest.data instance, global::ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        if (actualType != typeof(client2game.c2s.p0713_refreshDayQuest.data))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p0713_refreshDayQuest.data), actualType);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a message without declared fields. The result is never null, and its only possible
    /// content is extension data.
    /// </summary>
    private static client2game.c2s.p0713_refreshDayQuest.data Read(client2game.c2s.p0713_refreshDayQuest.data instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p0713_refreshDayQuest.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    reader.AppendExtensionData(instance);
                    break;
            }

        }

        if (instance == null)
        {
            var newobj = new client2game.c2s.p0713_refreshDayQuest.data();
            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
            instance = newobj;
        }

        return instance;
    }

    /// <summary>
    /// A subtype instance is rejected before anything is written, so a failed call leaves dest
    /// untouched.
    /// </summary>
    private static void Write(client2game.c2s.p0801_askAllDailyValue.data instance, global::ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        if (actualType != typeof(client2game.c2s.p0801_askAllDailyValue.data))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p0801_askAllDailyValue.data), actualType);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Returns the passed instance when it is non-null; otherwise it returns the object created for
    /// the first field or after the loop. Every field read lands in extension data.
    /// </summary>
    private static client2game.c2s.p0801_askAllDailyValue.data Read(client2game.c2s.p0801_askAllDailyValue.data instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p0801_askAllDailyValue.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    reader.AppendExtensionData(instance);
                    break;
            }

        }

        if (instance == null)
        {
            var newobj = new client2game.c2s.p0801_askAllDailyValue.data();
            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
            instance = newobj;
        }

        return instance;
    }

    /// <summary>
    /// The bytes produced are exactly the extension data gathered when the instance was read, or
    /// nothing when the instance carries none.
    /// </summary>
    private static void Write(client2game.c2s.p0901_askAlchemy.data instance, global::ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        if (actualType != typeof(client2game.c2s.p0901_askAlchemy.data))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p0901_askAlchemy.data), actualType);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// A stream holding, say, a field 2 varint does not fail here: that field is stored raw in the
    /// new or passed instance.
    /// </summary>
    private static client2game.c2s.p0901_askAlchemy.data Read(client2game.c2s.p0901_askAlchemy.data instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p0901_askAlchemy.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    reader.AppendExtensionData(instance);
                    break;
            }

        }

        if (instance == null)
        {
            var newobj = new client2game.c2s.p0901_askAlchemy.data();
            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
            instance = newobj;
        }

        return instance;
    }

    /// <summary>
    /// Writes the int type as field 1 (header byte 08) even when it is zero, then the extension
    /// data.
    /// </summary>
    private static void Write(client2game.c2s.p0903_refreshAlchemy.data instance, global::ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        if (actualType != typeof(client2game.c2s.p0903_refreshAlchemy.data))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p0903_refreshAlchemy.data), actualType);
        var field_type = instance.type;
        // A type of 3 is written as 08 03. A type of 300 needs two varint bytes, 08 AC 02, because
        // each byte carries seven bits of value.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(field_type, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads field 1 into type; all other fields become extension data.
    /// </summary>
    private static client2game.c2s.p0903_refreshAlchemy.data Read(client2game.c2s.p0903_refreshAlchemy.data instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p0903_refreshAlchemy.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    reader.AppendExtensionData(instance);
                    break;
                case 1:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p0903_refreshAlchemy.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    // Assigns directly, so a value in the stream replaces whatever type the passed
                    // instance held.
                    instance.type = reader.ReadInt32();
                    break;
            }

        }

        if (instance == null)
        {
            var newobj = new client2game.c2s.p0903_refreshAlchemy.data();
            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
            instance = newobj;
        }

        return instance;
    }

    /// <summary>
    /// Writes no declared fields; only extension data reaches dest.
    /// </summary>
    private static void Write(client2game.c2s.p0905_chooseChange.data instance, global::ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        if (actualType != typeof(client2game.c2s.p0905_chooseChange.data))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p0905_chooseChange.data), actualType);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// The lazily created object is the same whether the first field seen is unknown or the loop
    /// never runs at all.
    /// </summary>
    private static client2game.c2s.p0905_chooseChange.data Read(client2game.c2s.p0905_chooseChange.data instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p0905_chooseChange.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    reader.AppendExtensionData(instance);
                    break;
            }

        }

        if (instance == null)
        {
            var newobj = new client2game.c2s.p0905_chooseChange.data();
            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
            instance = newobj;
        }

        return instance;
    }

    /// <summary>
    /// Type check, then extension data; an instance without extension data produces an empty
    /// message.
    /// </summary>
    private static void Write(client2game.c2s.p0906_cancelChange.data instance, global::ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        if (actualType != typeof(client2game.c2s.p0906_cancelChange.data))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p0906_cancelChange.data), actualType);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Merges any fields, all of them unknown to this type, into the passed or new instance as
    /// extension data.
    /// </summary>
    private static client2game.c2s.p0906_cancelChange.data Read(client2game.c2s.p0906_cancelChange.data instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p0906_cancelChange.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    reader.AppendExtensionData(instance);
                    break;
            }

        }

        if (instance == null)
        {
            var newobj = new client2game.c2s.p0906_cancelChange.data();
            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
            instance = newobj;
        }

        return instance;
    }

    /// <summary>
    /// Writes only extension data after the exact-type check.
    /// </summary>
    private static void Write(client2game.c2s.p1001_askShopInfo.data instance, global::ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        if (actualType != typeof(client2game.c2s.p1001_askShopInfo.data))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p1001_askShopInfo.data), actualType);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Never returns null; an empty stream yields a fresh object with no extension data.
    /// </summary>
    private static client2game.c2s.p1001_askShopInfo.data Read(client2game.c2s.p1001_askShopInfo.data instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p1001_askShopInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    reader.AppendExtensionData(instance);
                    break;
            }

        }

        if (instance == null)
        {
            var newobj = new client2game.c2s.p1001_askShopInfo.data();
            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
            instance = newobj;
        }

        return instance;
    }

    /// <summary>
    /// Writes id as field 1 and time as field 2, both always present as varints, then the extension
    /// data.
    /// </summary>
    private static void Write(client2game.c2s.p1003_buyShopItem.data instance, global::ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        if (actualType != typeof(client2game.c2s.p1003_buyShopItem.data))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p1003_buyShopItem.data), actualType);
        var field_id = instance.id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(field_id, dest);
        // The field order on the wire is fixed: an id of 3 with a time of 0 gives 08 03 10 00,
        // where 10 is the header for field 2 (2<<3 | 0 = 16).
        var field_time = instance.time;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(field_time, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads id and time in whatever order they arrive. A stream holding only field 2 leaves id at
    /// the passed instance's value, or at the new object's initial value.
    /// </summary>
    private static client2game.c2s.p1003_buyShopItem.data Read(client2game.c2s.p1003_buyShopItem.data instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p1003_buyShopItem.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    reader.AppendExtensionData(instance);
                    break;
                case 1:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p1003_buyShopItem.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    instance.id = reader.ReadInt32();
                    break;
                case 2:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p1003_buyShopItem.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    // time is stored exactly as decoded as an int32; no range is enforced here.
                    instance.time = reader.ReadInt32();
                    break;
            }

        }

        if (instance == null)
        {
            var newobj = new client2game.c2s.p1003_buyShopItem.data();
            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
            instance = newobj;
        }

        return instance;
    }

    /// <summary>
    /// Writes four optional strings as fields 1 to 4. Each is written only when it is not null, so
    /// a null field is absent on the wire, and reading the message back leaves that target field
    /// unchanged.
    /// </summary>
    private static void Write(client2game.c2s.p1013_consumePayload.data instance, global::ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        if (actualType != typeof(client2game.c2s.p1013_consumePayload.data))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p1013_consumePayload.data), actualType);
        var field_payload = instance.payload;
        // Only null is skipped. A string of length zero is still written, as header 0A and length
        // 00, so the field is present on the wire.
        if (field_payload != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            // WriteString encodes the text as UTF-8 preceded by its byte length, so the length
            // prefix counts bytes, not characters.
            global::ProtoBuf.ProtoWriter.WriteString(field_payload, dest);
        }

        var field_signedData = instance.signedData;
        if (field_signedData != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(field_signedData, dest);
        }

        var field_signature = instance.signature;
        if (field_signature != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(field_signature, dest);
        }

        var field_key = instance.key;
        if (field_key != null)
        {
            // Field 4 with wire type 2 gives the header byte 0x22 (4<<3 | 2 = 34).
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(field_key, dest);
        }

        // Unknown fields follow all four strings.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    private static client2game.c2s.p1013_consumePayload.data Read(client2game.c2s.p1013_consumePayload.data instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            // genValue is a scratch variable shared by all string cases and declared afresh on
            // each pass of the loop.
            string genValue;
            switch (fieldNumber)
            {
                default:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p1013_consumePayload.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    reader.AppendExtensionData(instance);
                    break;
                case 1:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p1013_consumePayload.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    // The value is assigned only when ReadString returns non-null, so a null
                    // result leaves payload as it was in the passed instance.
                    if ((genValue = reader.ReadString()) != null)
                        instance.payload = genValue;
                    break;
                case 2:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p1013_consumePayload.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    // Fields may arrive in any order, and a second field 2 replaces the first
                    // signedData.
                    if ((genValue = reader.ReadString()) != null)
                        instance.signedData = genValue;
                    break;
                case 3:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p1013_consumePayload.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    if ((genValue = reader.ReadString()) != null)
                        instance.signature = genValue;
                    break;
                case 4:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p1013_consumePayload.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    // key follows the same rule as the other strings. Fields 5 and above go to the
                    // default branch as extension data.
                    if ((genValue = reader.ReadString()) != null)
                        instance.key = genValue;
                    break;
            }

        }

        if (instance == null)
        {
            var newobj = new client2game.c2s.p1013_consumePayload.data();
            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
            instance = newobj;
        }

        return instance;
    }

    /// <summary>
    /// Writes no declared fields, only the exact-type check and extension data.
    /// </summary>
    private static void Write(client2game.c2s.p1101_askTechInfo.data instance, global::ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        if (actualType != typeof(client2game.c2s.p1101_askTechInfo.data))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p1101_askTechInfo.data), actualType);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads fields into extension data only; the result is the passed instance or a new one, never
    /// null.
    /// </summary>
    private static client2game.c2s.p1101_askTechInfo.data Read(client2game.c2s.p1101_askTechInfo.data instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p1101_askTechInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    reader.AppendExtensionData(instance);
                    break;
            }

        }

        if (instance == null)
        {
            var newobj = new client2game.c2s.p1101_askTechInfo.data();
            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
            instance = newobj;
        }

        return instance;
    }

    /// <summary>
    /// Writes typeID as field 1, always present even when it is zero.
    /// </summary>
    private static void Write(client2game.c2s.p1103_startUpdate.data instance, global::ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        if (actualType != typeof(client2game.c2s.p1103_startUpdate.data))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p1103_startUpdate.data), actualType);
        var field_typeID = instance.typeID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(field_typeID, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    private static client2game.c2s.p1103_startUpdate.data Read(client2game.c2s.p1103_startUpdate.data instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p1103_startUpdate.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    reader.AppendExtensionData(instance);
                    break;
                case 1:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p1103_startUpdate.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    // A later field 1 in the same stream overwrites this value.
                    instance.typeID = reader.ReadInt32();
                    break;
            }

        }

        if (instance == null)
        {
            var newobj = new client2game.c2s.p1103_startUpdate.data();
            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
            instance = newobj;
        }

        return instance;
    }

    /// <summary>
    /// Writes typeID as field 1 and isSpeedup as field 2. isSpeedup is an int written as a varint
    /// number, so the values 0 and 1 encode exactly as a protobuf bool would (10 00 or 10 01).
    /// </summary>
    private static void Write(client2game.c2s.p1104_endUpdate.data instance, global::ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        if (actualType != typeof(client2game.c2s.p1104_endUpdate.data))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p1104_endUpdate.data), actualType);
        var field_typeID = instance.typeID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(field_typeID, dest);
        var field_isSpeedup = instance.isSpeedup;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(field_isSpeedup, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads both ints. A value other than 0 or 1 in field 2 is stored as it is, with no check.
    /// </summary>
    private static client2game.c2s.p1104_endUpdate.data Read(client2game.c2s.p1104_endUpdate.data instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p1104_endUpdate.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    reader.AppendExtensionData(instance);
                    break;
                case 1:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p1104_endUpdate.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    instance.typeID = reader.ReadInt32();
                    break;
                case 2:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p1104_endUpdate.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    // Field 2 is read as a full int32, matching the WriteInt32 used on the write
                    // side.
                    instance.isSpeedup = reader.ReadInt32();
                    break;
            }

        }

        if (instance == null)
        {
            var newobj = new client2game.c2s.p1104_endUpdate.data();
            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
            instance = newobj;
        }

        return instance;
    }

    /// <summary>
    /// Writes no declared fields; the message body is the extension data alone.
    /// </summary>
    private static void Write(client2game.c2s.p1201_exchange.data instance, global::ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        if (actualType != typeof(client2game.c2s.p1201_exchange.data))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p1201_exchange.data), actualType);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Every field read is kept as extension data on the passed or new instance.
    /// </summary>
    private static client2game.c2s.p1201_exchange.data Read(client2game.c2s.p1201_exchange.data instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p1201_exchange.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    reader.AppendExtensionData(instance);
                    break;
            }

        }

        if (instance == null)
        {
            var newobj = new client2game.c2s.p1201_exchange.data();
            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
            instance = newobj;
        }

        return instance;
    }

    /// <summary>
    /// Exact-type check, then extension data only; an instance without extension data writes
    /// nothing.
    /// </summary>
    private static void Write(client2game.c2s.p1301_askDimingInfo.data instance, global::ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        if (actualType != typeof(client2game.c2s.p1301_askDimingInfo.data))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p1301_askDimingInfo.data), actualType);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// An empty stream with null passed yields a fresh object created after the loop.
    /// </summary>
    private static client2game.c2s.p1301_askDimingInfo.data Read(client2game.c2s.p1301_askDimingInfo.data instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if (instance == null)
                    {
                        var newobj = new client2game.c2s.p1301_askDimingInfo.data();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        instance = newobj;
                    }

                    reader.AppendExtensionData(instance);
                    break;
            }

        }

        if (instance == null)
        {
            var newobj = new client2game.c2s.p1301_askDimingInfo.data();
            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
            instance = newobj;
        }

        return instance;
    }

    /// <summary>
    /// Writes three ints in field order, layer, pos and costType, each always present as a varint.
    /// </summary>
    private static void Write(client2game.c2s.p1304_diming.data instance, global::ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        if (actualType != typeof(client2game.c2s.p1304_diming.data))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p1304_diming.data), actualType);
        var field_layer = instance.layer;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(field_layer, dest);
        // A layer of 2, pos of 15 and costType of 1 gives 08 02 10 0F 18 01; the header for field
        // 3 is 3<<3 | 0 = 24 = 0x18.
        var field_pos = instance.pos;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(field_pos, dest);
        var field_costType = instance.costType;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(field_costType, dest);
        // Extension data closes the message, after costType.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
