/*
 * Converts client-to-server request objects to and from protocol buffer wire format using
 * protobuf-net's low-level ProtoReader and ProtoWriter. Each request type has a static Write and
 * Read pair, and overload resolution on the aliased parameter type picks the pair. Every Write
 * rejects objects whose runtime type is not exactly the message type. It then emits the known
 * fields in ascending field number and finally appends stored extension data, so unrecognised
 * fields captured on read are sent on again. Every Read loops over field headers, creating and
 * registering the message lazily, routes known field numbers into properties and hands all others
 * to AppendExtensionData, and never returns null.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using CheatCmd = client2game.c2s.p0125_cheatCmd.data;
using AskPlayerBaseInfo = client2game.c2s.p0131_askPlayerBaseInfo.data;
using PowerPointBuy = client2game.c2s.p0135_powerPointBuy.data;
using FightFBNPC = client2game.c2s.p0201_fightFBNPC.data;
using FightPlayer = client2game.c2s.p0202_fightPlayer.data;
using AskFB = client2game.c2s.p0231_askFB.data;
using BuyFbReward = client2game.c2s.p0233_buyFbReward.data;
using AskFbGrade = client2game.c2s.p0235_askFbGrade.data;
using AskSoldier = client2game.c2s.p0301_askSoldier.data;
using SoldierActive = client2game.c2s.p0305_soldierActive.data;
using SoldierEmbattle = client2game.c2s.p0307_soldierEmbattle.data;
using SoldierUpdate = client2game.c2s.p0309_soldierUpdate.data;
using SoldierDoUpdate = client2game.c2s.p030B_soldierDoUpdate.data;
using SoldierInit = client2game.c2s.p030D_soldierInit.data;
using SoldierChgJob = client2game.c2s.p0311_soldierChgJob.data;
using AskItemsList = client2game.c2s.p0401_askItemsList.data;
using AskEquipItemList = client2game.c2s.p0403_askEquipItemList.data;
using AskUnEquipItem = client2game.c2s.p0408_askUnEquipItem.data;

public sealed partial class ProtobufSerializer : TypeModel
{
    /// <summary>
    /// Decodes a CheatCmd whose only known field is the command string at field 1. A
    /// caller-supplied instance is filled in place rather than replaced, so a stream without field
    /// 1 leaves its existing cmd untouched.
    /// </summary>
    private static CheatCmd Read(CheatCmd value, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader yields the next field number, or zero at the end of the message, so a
        // zero-length message never enters the loop.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // Creating the instance only once a field is seen keeps a caller-supplied object
            // intact. NoteObject registers the new object with the reader before any of its fields
            // are consumed.
            if (value == null)
            {
                value = new CheatCmd();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    // If field 1 occurs more than once, each occurrence is read in turn and the
                    // last non-null one is what remains.
                    string cmd = reader.ReadString();
                    // A null result leaves the previous cmd in place instead of clearing it.
                    if (cmd != null)
                    {
                        value.cmd = cmd;
                    }
                    break;
                default:
                    // Any other field number is stored with its wire type and payload in the
                    // message's extension data, which a later Write appends to its output.
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // Reached only when the stream held no fields and no instance was passed in; an empty byte
        // array therefore decodes to a new CheatCmd with default cmd, never to null.
        if (value == null)
        {
            value = new CheatCmd();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// AskPlayerBaseInfo has no known fields, so its whole encoding is its extension data, and a
    /// freshly constructed instance produces zero bytes.
    /// </summary>
    private static void Write(AskPlayerBaseInfo value, ProtoWriter writer)
    {
        // Exact type comparison: a subclass instance throws through ThrowUnexpectedSubtype instead
        // of being written with only the base fields. value must not be null, since GetType on a
        // null reference throws before anything is written.
        if (value.GetType() != typeof(AskPlayerBaseInfo))
        {
            ThrowUnexpectedSubtype(typeof(AskPlayerBaseInfo), value.GetType());
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// With no known fields, every field in the stream is collected as extension data, so Read
    /// followed by Write sends the same fields back out.
    /// </summary>
    private static AskPlayerBaseInfo Read(AskPlayerBaseInfo value, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (value == null)
            {
                value = new AskPlayerBaseInfo();
                ProtoReader.NoteObject(value, reader);
            }
            reader.AppendExtensionData(value);
        }
        // An empty message still yields a new registered instance, keeping the non-null result
        // guarantee.
        if (value == null)
        {
            value = new AskPlayerBaseInfo();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Like AskPlayerBaseInfo, PowerPointBuy carries no known fields and writes only its
    /// pass-through data.
    /// </summary>
    private static void Write(PowerPointBuy value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(PowerPointBuy))
        {
            ThrowUnexpectedSubtype(typeof(PowerPointBuy), value.GetType());
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Every field read here ends up in extension data; an empty stream gives a default
    /// PowerPointBuy.
    /// </summary>
    private static PowerPointBuy Read(PowerPointBuy value, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (value == null)
            {
                value = new PowerPointBuy();
                ProtoReader.NoteObject(value, reader);
            }
            reader.AppendExtensionData(value);
        }
        if (value == null)
        {
            value = new PowerPointBuy();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// fbID is written unconditionally, even when zero, so field 1 is always present. For fbID = 5
    /// the output begins with header byte 0x08 (field number 1 shifted left three bits, wire type
    /// 0) followed by 0x05.
    /// </summary>
    private static void Write(FightFBNPC value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(FightFBNPC))
        {
            ThrowUnexpectedSubtype(typeof(FightFBNPC), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // A negative fbID is sign-extended to 64 bits as protobuf requires for Int32 varints, so
        // it takes ten bytes on the wire.
        ProtoWriter.WriteInt32(value.fbID, writer);
        // Appended last, so known fields always precede pass-through data in the output.
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Field 1 sets fbID; if it repeats, the last value in the stream wins. A message without field
    /// 1 leaves fbID at the passed-in instance's value or the type's default.
    /// </summary>
    private static FightFBNPC Read(FightFBNPC value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new FightFBNPC();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.fbID = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new FightFBNPC();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Same layout as FightFBNPC, with cid as the single varint at field 1; cid = 0 still emits the
    /// bytes 08 00.
    /// </summary>
    private static void Write(FightPlayer value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(FightPlayer))
        {
            ThrowUnexpectedSubtype(typeof(FightPlayer), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.cid, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// cid comes from field 1; anything else is kept for pass-through.
    /// </summary>
    private static FightPlayer Read(FightPlayer value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new FightPlayer();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.cid = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new FightPlayer();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// AskFB has no known fields and writes only what an earlier Read stored as extension data.
    /// </summary>
    private static void Write(AskFB value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(AskFB))
        {
            ThrowUnexpectedSubtype(typeof(AskFB), value.GetType());
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Collects every incoming field as extension data and always returns an instance.
    /// </summary>
    private static AskFB Read(AskFB value, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (value == null)
            {
                value = new AskFB();
                ProtoReader.NoteObject(value, reader);
            }
            reader.AppendExtensionData(value);
        }
        if (value == null)
        {
            value = new AskFB();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// BuyFbReward is another field-less request whose encoding is only its extension data.
    /// </summary>
    private static void Write(BuyFbReward value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(BuyFbReward))
        {
            ThrowUnexpectedSubtype(typeof(BuyFbReward), value.GetType());
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Unknown fields are preserved, and an empty stream decodes to a default BuyFbReward.
    /// </summary>
    private static BuyFbReward Read(BuyFbReward value, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (value == null)
            {
                value = new BuyFbReward();
                ProtoReader.NoteObject(value, reader);
            }
            reader.AppendExtensionData(value);
        }
        if (value == null)
        {
            value = new BuyFbReward();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// id is always written as field 1, even at zero; for id = 300 the bytes are 08 AC 02, because
    /// the varint stores seven bits per byte with the high bit marking continuation.
    /// </summary>
    private static void Write(AskFbGrade value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(AskFbGrade))
        {
            ThrowUnexpectedSubtype(typeof(AskFbGrade), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.id, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Field 1 fills id, with the last occurrence winning; other field numbers go to extension
    /// data.
    /// </summary>
    private static AskFbGrade Read(AskFbGrade value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new AskFbGrade();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.id = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new AskFbGrade();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// AskSoldier carries no known fields, so only pass-through data is written.
    /// </summary>
    private static void Write(AskSoldier value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(AskSoldier))
        {
            ThrowUnexpectedSubtype(typeof(AskSoldier), value.GetType());
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Every field is unknown here and is kept, and an empty message still yields an instance.
    /// </summary>
    private static AskSoldier Read(AskSoldier value, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (value == null)
            {
                value = new AskSoldier();
                ProtoReader.NoteObject(value, reader);
            }
            reader.AppendExtensionData(value);
        }
        if (value == null)
        {
            value = new AskSoldier();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// sid is the single known field, written as varint field 1 whether or not it is zero.
    /// </summary>
    private static void Write(SoldierActive value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(SoldierActive))
        {
            ThrowUnexpectedSubtype(typeof(SoldierActive), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.sid, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads sid from field 1; a missing field 1 leaves sid unchanged on a supplied instance.
    /// </summary>
    private static SoldierActive Read(SoldierActive value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new SoldierActive();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.sid = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new SoldierActive();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes two varint fields in ascending order, sid as field 1 then pos as field 2; sid = 3 and
    /// pos = 1 encode as 08 03 10 01 before any extension data.
    /// </summary>
    private static void Write(SoldierEmbattle value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(SoldierEmbattle))
        {
            ThrowUnexpectedSubtype(typeof(SoldierEmbattle), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.sid, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.pos, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    private static SoldierEmbattle Read(SoldierEmbattle value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new SoldierEmbattle();
                ProtoReader.NoteObject(value, reader);
            }
            // Fields may arrive in any order, and each case sets only its own property, so 10 01
            // 08 03 decodes to the same sid = 3, pos = 1.
            switch (field)
            {
                case 1:
                    value.sid = reader.ReadInt32();
                    break;
                case 2:
                    value.pos = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new SoldierEmbattle();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// sid and nextID go out as fields 1 and 2, both emitted even when zero, so a default instance
    /// writes 08 00 10 00.
    /// </summary>
    private static void Write(SoldierUpdate value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(SoldierUpdate))
        {
            ThrowUnexpectedSubtype(typeof(SoldierUpdate), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.sid, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.nextID, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    private static SoldierUpdate Read(SoldierUpdate value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new SoldierUpdate();
                ProtoReader.NoteObject(value, reader);
            }
            // Field 2 maps to nextID; an absent field keeps whatever nextID held before the call.
            switch (field)
            {
                case 1:
                    value.sid = reader.ReadInt32();
                    break;
                case 2:
                    value.nextID = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new SoldierUpdate();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// speedUp is an Int32 varint at field 2 like the other numeric fields; sid = 2 with speedUp =
    /// 1 writes 08 02 10 01.
    /// </summary>
    private static void Write(SoldierDoUpdate value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(SoldierDoUpdate))
        {
            ThrowUnexpectedSubtype(typeof(SoldierDoUpdate), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.sid, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.speedUp, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    private static SoldierDoUpdate Read(SoldierDoUpdate value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new SoldierDoUpdate();
                ProtoReader.NoteObject(value, reader);
            }
            // sid and speedUp are set independently, so a message carrying only field 2 updates
            // speedUp and leaves sid as it was.
            switch (field)
            {
                case 1:
                    value.sid = reader.ReadInt32();
                    break;
                case 2:
                    value.speedUp = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new SoldierDoUpdate();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Only sid is known for SoldierInit, written as field 1 ahead of any pass-through data.
    /// </summary>
    private static void Write(SoldierInit value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(SoldierInit))
        {
            ThrowUnexpectedSubtype(typeof(SoldierInit), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.sid, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Field 1 goes to sid; every other number is retained as extension data.
    /// </summary>
    private static SoldierInit Read(SoldierInit value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new SoldierInit();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.sid = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new SoldierInit();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// sid and newID are written as fields 1 and 2 in that order, both unconditionally.
    /// </summary>
    private static void Write(SoldierChgJob value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(SoldierChgJob))
        {
            ThrowUnexpectedSubtype(typeof(SoldierChgJob), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.sid, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.newID, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    private static SoldierChgJob Read(SoldierChgJob value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new SoldierChgJob();
                ProtoReader.NoteObject(value, reader);
            }
            // Field 2 carries newID; a repeated field 2 overwrites, so the last value read is
            // kept.
            switch (field)
            {
                case 1:
                    value.sid = reader.ReadInt32();
                    break;
                case 2:
                    value.newID = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new SoldierChgJob();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// AskItemsList has no known fields and writes nothing but stored extension data.
    /// </summary>
    private static void Write(AskItemsList value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(AskItemsList))
        {
            ThrowUnexpectedSubtype(typeof(AskItemsList), value.GetType());
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Collects all fields as extension data; never returns null.
    /// </summary>
    private static AskItemsList Read(AskItemsList value, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (value == null)
            {
                value = new AskItemsList();
                ProtoReader.NoteObject(value, reader);
            }
            reader.AppendExtensionData(value);
        }
        if (value == null)
        {
            value = new AskItemsList();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// AskEquipItemList writes only pass-through data, zero bytes for a fresh instance.
    /// </summary>
    private static void Write(AskEquipItemList value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(AskEquipItemList))
        {
            ThrowUnexpectedSubtype(typeof(AskEquipItemList), value.GetType());
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Every field read here is unknown and kept for a later Write.
    /// </summary>
    private static AskEquipItemList Read(AskEquipItemList value, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (value == null)
            {
                value = new AskEquipItemList();
                ProtoReader.NoteObject(value, reader);
            }
            reader.AppendExtensionData(value);
        }
        if (value == null)
        {
            value = new AskEquipItemList();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// sid is the single known field of AskUnEquipItem, emitted as field 1 even when zero.
    /// </summary>
    private static void Write(AskUnEquipItem value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(AskUnEquipItem))
        {
            ThrowUnexpectedSubtype(typeof(AskUnEquipItem), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.sid, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads sid from field 1, merging into a supplied instance. An empty stream yields a new
    /// registered AskUnEquipItem with default sid.
    /// </summary>
    private static AskUnEquipItem Read(AskUnEquipItem value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new AskUnEquipItem();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.sid = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new AskUnEquipItem();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
}
