/*
 * Converts six message types in the core namespace to protobuf wire format, and five of them back,
 * as static members of this TypeModel. The Write methods reject any runtime type other than the
 * exact declared one, emit fields in ascending field-number order while skipping zero integers and
 * null or empty strings, then copy back unknown fields the instance kept. The Read methods loop
 * over field headers until the message ends, assign known numbers to members and store any other
 * number as extension data. Read fills a passed-in instance in place, or creates one when given
 * null.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel
{
    /// <summary>
    /// Writes only members that differ from their default, so an instance with every field at zero
    /// and no extension data produces zero bytes.
    /// </summary>
    private static void Write(core.roleBaseInfo.data instance, ProtoWriter dest)
    {
        // This writer knows only the fields of this exact type, so a derived instance would lose
        // its extra members; it throws instead of writing a partial message.
        if ((object)instance.GetType() != (object)typeof(core.roleBaseInfo.data))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(core.roleBaseInfo.data), instance.GetType());
        // The single int local is reused for every int32 member, all of which are encoded the same
        // way.
        var fieldValue = instance.lv;

        // A zero value is left out, and a reader leaves an absent member at its default. For
        // example, lv = 0 and exp = 150 writes only field 2: tag byte 0x10 ((2 << 3) | 0) followed
        // by varint 0x96 0x01.
        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // Negative int32 values written as a plain varint are sign-extended to 64 bits, so a
            // value such as -1 takes ten bytes after the tag.
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        fieldValue = instance.exp;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        fieldValue = instance.gem;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        fieldValue = instance.gold;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        fieldValue = instance.powerPoint;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        fieldValue = instance.powerPointLeftRefreshTime;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        fieldValue = instance.skillPoint;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        // The five material members take field numbers 8 through 12 in order; field 12 gives tag
        // byte 0x60.
        fieldValue = instance.material_1;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        fieldValue = instance.material_2;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        fieldValue = instance.material_3;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        fieldValue = instance.material_4;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        fieldValue = instance.material_5;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        // Re-emits fields that Read stored as extension data, placed after the known fields, so
        // unknown numbers survive a read and write round trip.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Returns the instance it filled: the one passed in, merged with whatever the stream holds, or
    /// a new one when null was passed. Members absent from the stream keep their current values, so
    /// a zero omitted by Write does not reset a nonzero value on an existing instance.
    /// </summary>
    private static core.roleBaseInfo.data Read(core.roleBaseInfo.data instance, ProtoReader source)
    {
        int fieldNumber;

        // ReadFieldHeader returns zero at the end of the message, which ends the loop; fields may
        // arrive in any order.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                // Each case creates the object lazily before assigning, so the first field of any
                // number, known or not, allocates it.
                case 1:
                    if (instance == null)
                    {
                        instance = new core.roleBaseInfo.data();
                        // Registers the object with the reader only when this method created it; a
                        // caller-supplied instance is not registered here.
                        ProtoReader.NoteObject(instance, source);
                    }
                    // A field number seen twice simply overwrites, so the last occurrence on the
                    // wire wins.
                    instance.lv = source.ReadInt32();

                    break;
                case 2:
                    if (instance == null)
                    {
                        instance = new core.roleBaseInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.exp = source.ReadInt32();

                    break;
                case 3:
                    if (instance == null)
                    {
                        instance = new core.roleBaseInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.gem = source.ReadInt32();

                    break;
                case 4:
                    if (instance == null)
                    {
                        instance = new core.roleBaseInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.gold = source.ReadInt32();

                    break;
                case 5:
                    if (instance == null)
                    {
                        instance = new core.roleBaseInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.powerPoint = source.ReadInt32();

                    break;
                case 6:
                    if (instance == null)
                    {
                        instance = new core.roleBaseInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.powerPointLeftRefreshTime = source.ReadInt32();

                    break;
                case 7:
                    if (instance == null)
                    {
                        instance = new core.roleBaseInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.skillPoint = source.ReadInt32();

                    break;
                case 8:
                    if (instance == null)
                    {
                        instance = new core.roleBaseInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.material_1 = source.ReadInt32();

                    break;
                case 9:
                    if (instance == null)
                    {
                        instance = new core.roleBaseInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.material_2 = source.ReadInt32();

                    break;
                case 10:
                    if (instance == null)
                    {
                        instance = new core.roleBaseInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.material_3 = source.ReadInt32();

                    break;
                case 11:
                    if (instance == null)
                    {
                        instance = new core.roleBaseInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.material_4 = source.ReadInt32();

                    break;
                case 12:
                    if (instance == null)
                    {
                        instance = new core.roleBaseInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.material_5 = source.ReadInt32();

                    break;
                // Any number other than 1 to 12 is stored in the instance's extension data rather
                // than skipped, and Write appends it back later.
                default:
                    if (instance == null)
                    {
                        instance = new core.roleBaseInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);

                    break;
            }

        // An empty message never enters the switch, so the object is created here; Read therefore
        // never returns null.
        if (instance == null)
        {
            instance = new core.roleBaseInfo.data();
            ProtoReader.NoteObject(instance, source);
        }

        return instance;
    }

    /// <summary>
    /// Same scheme as the role base writer, mixing int32, one string and one int64 member.
    /// </summary>
    private static void Write(core.roleShortInfo.data instance, ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(core.roleShortInfo.data))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(core.roleShortInfo.data), instance.GetType());
        var fieldValue = instance.cid;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        // A null or empty string is left out, so a reader cannot tell the two apart; both come
        // back as the member's default.
        var str = instance.cName;

        if (str != null && !(str == ""))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            // Length-delimited: tag byte 0x12 ((2 << 3) | 2), then the UTF-8 byte length, then the
            // bytes; a string of three ASCII letters takes five bytes.
            ProtoWriter.WriteString(str, dest);
        }

        fieldValue = instance.raceID;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        fieldValue = instance.classID;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        fieldValue = instance.lv;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        fieldValue = instance.levelID;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        // The creation time is a long and is compared with 0L, so only an exact zero is skipped.
        var num = instance.characterCreateTime;

        if (num != 0L)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            // Written as a 64-bit varint; a value of 1 becomes 0x38 0x01, the tag being (7 << 3) |
            // 0.
            ProtoWriter.WriteInt64(num, dest);
        }

        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Mirrors the writer above field for field; numbers 1 to 7 map to members and any other goes
    /// to extension data.
    /// </summary>
    private static core.roleShortInfo.data Read(core.roleShortInfo.data instance, ProtoReader source)
    {
        int fieldNumber;

        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new core.roleShortInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.cid = source.ReadInt32();

                    break;
                case 2:
                    if (instance == null)
                    {
                        instance = new core.roleShortInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    var str = source.ReadString();
                    // A null result leaves the current name in place; an empty string on the wire
                    // does replace it.
                    if (str != null) instance.cName = str;

                    break;
                case 3:
                    if (instance == null)
                    {
                        instance = new core.roleShortInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.raceID = source.ReadInt32();

                    break;
                case 4:
                    if (instance == null)
                    {
                        instance = new core.roleShortInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.classID = source.ReadInt32();

                    break;
                case 5:
                    if (instance == null)
                    {
                        instance = new core.roleShortInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.lv = source.ReadInt32();

                    break;
                case 6:
                    if (instance == null)
                    {
                        instance = new core.roleShortInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.levelID = source.ReadInt32();

                    break;
                case 7:
                    if (instance == null)
                    {
                        instance = new core.roleShortInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Read as a full 64-bit value to match WriteInt64; reading it as int32 would
                    // not preserve values outside the int range.
                    instance.characterCreateTime = source.ReadInt64();

                    break;
                default:
                    if (instance == null)
                    {
                        instance = new core.roleShortInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);

                    break;
            }

        if (instance == null)
        {
            instance = new core.roleShortInfo.data();
            ProtoReader.NoteObject(instance, source);
        }

        return instance;
    }

    /// <summary>
    /// Three of the five members are strings, each following the skip-if-null-or-empty rule, while
    /// gid and gState are int32.
    /// </summary>
    private static void Write(core.serverInfo.data instance, ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(core.serverInfo.data))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(core.serverInfo.data), instance.GetType());
        var fieldValue = instance.gid;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        var str1 = instance.gName;

        if (str1 != null && !(str1 == ""))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(str1, dest);
        }

        fieldValue = instance.gState;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        var str2 = instance.gColor;

        if (str2 != null && !(str2 == ""))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(str2, dest);
        }

        var str3 = instance.gStatus;

        if (str3 != null && !(str3 == ""))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            ProtoWriter.WriteString(str3, dest);
        }

        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Strings are assigned only when the reader returns non-null, so a passed-in instance keeps
    /// its earlier text in that case.
    /// </summary>
    private static core.serverInfo.data Read(core.serverInfo.data instance, ProtoReader source)
    {
        int fieldNumber;

        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new core.serverInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.gid = source.ReadInt32();

                    break;
                case 2:
                    if (instance == null)
                    {
                        instance = new core.serverInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    var str1 = source.ReadString();
                    if (str1 != null) instance.gName = str1;

                    break;
                case 3:
                    if (instance == null)
                    {
                        instance = new core.serverInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.gState = source.ReadInt32();

                    break;
                case 4:
                    if (instance == null)
                    {
                        instance = new core.serverInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    var str2 = source.ReadString();
                    if (str2 != null) instance.gColor = str2;

                    break;
                case 5:
                    if (instance == null)
                    {
                        instance = new core.serverInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    var str3 = source.ReadString();
                    if (str3 != null) instance.gStatus = str3;

                    break;
                default:
                    if (instance == null)
                    {
                        instance = new core.serverInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);

                    break;
            }

        if (instance == null)
        {
            instance = new core.serverInfo.data();
            ProtoReader.NoteObject(instance, source);
        }

        return instance;
    }

    /// <summary>
    /// Field numbers jump from 3 to 6: nothing is written as 4 or 5, though extension data can
    /// still carry those numbers.
    /// </summary>
    private static void Write(core.shopItemInfo.data instance, ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(core.shopItemInfo.data))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(core.shopItemInfo.data), instance.GetType());
        var fieldValue = instance.id;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        fieldValue = instance.pageType;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        fieldValue = instance.rewardID;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        // The shop name uses field 6 with the length-delimited wire type.
        var str1 = instance.shopName;

        if (str1 != null && !(str1 == ""))
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            ProtoWriter.WriteString(str1, dest);
        }

        fieldValue = instance.unlockLevel;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        fieldValue = instance.saleType;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        fieldValue = instance.moneyType;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        fieldValue = instance.prize;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        fieldValue = instance.discount;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        var str2 = instance.description;

        if (str2 != null && !(str2 == ""))
        {
            ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
            ProtoWriter.WriteString(str2, dest);
        }

        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Fields 4 and 5 fall to the default case, so they are kept as extension data and written back
    /// unchanged.
    /// </summary>
    private static core.shopItemInfo.data Read(core.shopItemInfo.data instance, ProtoReader source)
    {
        int fieldNumber;

        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new core.shopItemInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.id = source.ReadInt32();

                    break;
                case 2:
                    if (instance == null)
                    {
                        instance = new core.shopItemInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.pageType = source.ReadInt32();

                    break;
                case 3:
                    if (instance == null)
                    {
                        instance = new core.shopItemInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.rewardID = source.ReadInt32();

                    break;
                // Field 6 is the shop name; a null read leaves the existing value.
                case 6:
                    if (instance == null)
                    {
                        instance = new core.shopItemInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    var str1 = source.ReadString();
                    if (str1 != null) instance.shopName = str1;

                    break;
                case 7:
                    if (instance == null)
                    {
                        instance = new core.shopItemInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.unlockLevel = source.ReadInt32();

                    break;
                case 8:
                    if (instance == null)
                    {
                        instance = new core.shopItemInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.saleType = source.ReadInt32();

                    break;
                case 9:
                    if (instance == null)
                    {
                        instance = new core.shopItemInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.moneyType = source.ReadInt32();

                    break;
                case 10:
                    if (instance == null)
                    {
                        instance = new core.shopItemInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.prize = source.ReadInt32();

                    break;
                case 11:
                    if (instance == null)
                    {
                        instance = new core.shopItemInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.discount = source.ReadInt32();

                    break;
                case 12:
                    if (instance == null)
                    {
                        instance = new core.shopItemInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    var str2 = source.ReadString();
                    if (str2 != null) instance.description = str2;

                    break;
                // Besides the unexpected numbers, this also catches 4 and 5, which have no member
                // here.
                default:
                    if (instance == null)
                    {
                        instance = new core.shopItemInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);

                    break;
            }

        if (instance == null)
        {
            instance = new core.shopItemInfo.data();
            ProtoReader.NoteObject(instance, source);
        }

        return instance;
    }

    /// <summary>
    /// Only two int32 members; a skill with typeID and lv both zero writes nothing but its
    /// extension data.
    /// </summary>
    private static void Write(core.skillInfo.data instance, ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(core.skillInfo.data))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(core.skillInfo.data), instance.GetType());
        var fieldValue = instance.typeID;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        fieldValue = instance.lv;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Given null and an empty stream, returns a new skill with both members at zero.
    /// </summary>
    private static core.skillInfo.data Read(core.skillInfo.data instance, ProtoReader source)
    {
        int fieldNumber;

        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new core.skillInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.typeID = source.ReadInt32();

                    break;
                case 2:
                    if (instance == null)
                    {
                        instance = new core.skillInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.lv = source.ReadInt32();

                    break;
                default:
                    if (instance == null)
                    {
                        instance = new core.skillInfo.data();
                        ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);

                    break;
            }

        if (instance == null)
        {
            instance = new core.skillInfo.data();
            ProtoReader.NoteObject(instance, source);
        }

        return instance;
    }

    /// <summary>
    /// Nine int32 members map to fields 1 through 9 in declaration order, all varint-encoded.
    /// </summary>
    private static void Write(core.soldierInfo.data instance, ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(core.soldierInfo.data))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(core.soldierInfo.data), instance.GetType());
        var fieldValue = instance.sid;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        fieldValue = instance.initID;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        fieldValue = instance.curID;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        fieldValue = instance.exp;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        fieldValue = instance.lv;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        fieldValue = instance.nextID;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        fieldValue = instance.leftSec;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        // isActive is an int and follows the same zero-skip rule, so zero is omitted and any
        // nonzero value is written as is.
        fieldValue = instance.isActive;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        fieldValue = instance.pos;

        if (fieldValue != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
            ProtoWriter.WriteInt32(fieldValue, dest);
        }

        // Appends unknown fields kept from an earlier read, after field 9.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
}
