/*
 * Converts fight-report messages to and from the protobuf wire format using hand-written
 * protobuf-net reader and writer calls. It covers a round snapshot, hero attacks, per-soldier
 * hero-attack results, movements, a result code, reward items and the reward bundle. Every Read
 * loops over field headers until the current message or sub-message ends, creating the target
 * object lazily. Nested messages are handed to the matching Read or Write overload between
 * StartSubItem and EndSubItem, so each overload consumes only its own length-delimited block.
 * Every Write skips zero scalars and finishes by re-emitting any unknown fields that Read stored
 * as extension data.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using core.fightReport;

public sealed partial class ProtobufSerializer : TypeModel
{
    private static core.fightReport.fightFlipInfo Read(core.fightReport.fightFlipInfo @object, ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, which
        // ends the loop. The number it returns is the field number only; the wire type stays
        // available on the reader.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Field 1 is a varint int32.
                case 1:
                {
                    // The object is created on the first field that arrives rather than up front,
                    // so a caller-supplied instance is reused. NoteObject registers the new
                    // instance with the reader before any nested data is read.
                    if (@object == null) { @object = new core.fightReport.fightFlipInfo(); ProtoReader.NoteObject(@object, source); }
                    // ReadInt32 decodes the varint back to a signed 32-bit value; negative values
                    // arrive as ten-byte varints because int32 is not zigzag-encoded.
                    int r = source.ReadInt32();
                    @object.curTime = r;
                    continue;
                }
                case 2:
                {
                    if (@object == null) { @object = new core.fightReport.fightFlipInfo(); ProtoReader.NoteObject(@object, source); }
                    // Each element is appended to this list, so decoding into an existing object
                    // adds to the elements it already holds instead of replacing them.
                    List<core.fightReport.fightMoveInfo> list = @object.moveInfos;
                    if (list == null) list = new List<core.fightReport.fightMoveInfo>();
                    // The field number is remembered so the loop below keeps consuming entries
                    // that sit back to back under the same tag.
                    int field = source.FieldNumber;
                    // Each repeated element is its own length-delimited block. StartSubItem limits
                    // the reader to that block so the nested Read sees a field header of 0 at its
                    // end, and EndSubItem restores the outer limit. A fresh element is decoded
                    // every time because null is passed.
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        core.fightReport.fightMoveInfo sub = Read((core.fightReport.fightMoveInfo)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(sub);
                    } while (source.TryReadFieldHeader(field));
                    continue;
                }
                case 3:
                {
                    if (@object == null) { @object = new core.fightReport.fightFlipInfo(); ProtoReader.NoteObject(@object, source); }
                    // Same pattern as field 2. Runs of field 3 that are split by other fields
                    // still all reach this list, because each run re-enters this case.
                    List<core.fightReport.fightSoldierBuffInfo> list = @object.buffInfos;
                    if (list == null) list = new List<core.fightReport.fightSoldierBuffInfo>();
                    int field = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        core.fightReport.fightSoldierBuffInfo sub = Read((core.fightReport.fightSoldierBuffInfo)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(sub);
                    } while (source.TryReadFieldHeader(field));
                    continue;
                }
                case 4:
                {
                    if (@object == null) { @object = new core.fightReport.fightFlipInfo(); ProtoReader.NoteObject(@object, source); }
                    // Field 4 is stored as a plain int32 with no conversion to bool; any nonzero
                    // value the sender wrote is kept as-is.
                    int r = source.ReadInt32();
                    @object.isReflectHp = r;
                    continue;
                }
                case 5:
                {
                    if (@object == null) { @object = new core.fightReport.fightFlipInfo(); ProtoReader.NoteObject(@object, source); }
                    // Field 5 is a single nested message. The current atkHeroInfo is passed in, so
                    // a second occurrence of field 5 merges its fields into the same instance
                    // instead of replacing it, matching protobuf's rule for repeated singular
                    // messages.
                    core.fightReport.fightHeroAttack tmp = @object.atkHeroInfo;
                    ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                    core.fightReport.fightHeroAttack tmp2 = Read(tmp, source);
                    ProtoReader.EndSubItem(token, source);
                    var val = tmp2;
                    // The nested Read always returns an instance, so this check only guards the
                    // assignment.
                    if (val != null) @object.atkHeroInfo = val;
                    continue;
                }
                case 6:
                {
                    if (@object == null) { @object = new core.fightReport.fightFlipInfo(); ProtoReader.NoteObject(@object, source); }
                    // Field 6 uses the same merge-into-existing logic as field 5, applied to
                    // defHeroInfo.
                    core.fightReport.fightHeroAttack tmp = @object.defHeroInfo;
                    ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                    core.fightReport.fightHeroAttack tmp2 = Read(tmp, source);
                    ProtoReader.EndSubItem(token, source);
                    var val = tmp2;
                    if (val != null) @object.defHeroInfo = val;
                    continue;
                }
                case 7:
                {
                    if (@object == null) { @object = new core.fightReport.fightFlipInfo(); ProtoReader.NoteObject(@object, source); }
                    // Field 7 is a repeated fightSoldierAttackInfo, decoded element by element
                    // like fields 2 and 3.
                    List<core.fightReport.fightSoldierAttackInfo> list = @object.attackInfos;
                    if (list == null) list = new List<core.fightReport.fightSoldierAttackInfo>();
                    int field = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        core.fightReport.fightSoldierAttackInfo sub = Read((core.fightReport.fightSoldierAttackInfo)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(sub);
                    } while (source.TryReadFieldHeader(field));
                    continue;
                }
                case 8:
                {
                    if (@object == null) { @object = new core.fightReport.fightFlipInfo(); ProtoReader.NoteObject(@object, source); }
                    // Fields 8 and 9 are read as raw int32 values; nothing here scales them or
                    // checks their range.
                    int r = source.ReadInt32();
                    @object.atkHPPercent = r;
                    continue;
                }
                case 9:
                {
                    if (@object == null) { @object = new core.fightReport.fightFlipInfo(); ProtoReader.NoteObject(@object, source); }
                    int r = source.ReadInt32();
                    @object.defHPPercent = r;
                    continue;
                }
                case 10:
                {
                    if (@object == null) { @object = new core.fightReport.fightFlipInfo(); ProtoReader.NoteObject(@object, source); }
                    // Field 10 is a repeated fightSoldierInfo, decoded with the same sub-item
                    // loop.
                    List<core.fightReport.fightSoldierInfo> list = @object.newSoldier;
                    if (list == null) list = new List<core.fightReport.fightSoldierInfo>();
                    int field = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        core.fightReport.fightSoldierInfo sub = Read((core.fightReport.fightSoldierInfo)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(sub);
                    } while (source.TryReadFieldHeader(field));
                    continue;
                }

                // Unknown field numbers are not dropped. AppendExtensionData copies the raw field
                // into the object's extension store, so a matching Write can emit it again and
                // newer senders' fields survive a round trip.
                default:
                {
                    if (@object == null) { @object = new core.fightReport.fightFlipInfo(); ProtoReader.NoteObject(@object, source); }
                    source.AppendExtensionData(@object);
                    continue;
                }
            }
        }
        // An empty message, such as a zero-length sub-item, still yields a default instance, so
        // callers never receive null.
        if (@object == null) { @object = new core.fightReport.fightFlipInfo(); ProtoReader.NoteObject(@object, source); }
        return @object;
    }
    /// <summary>
    /// Encodes a fightHeroAttack as fields 1 to 3. The header for this message and its length
    /// prefix are written by the caller around this call.
    /// </summary>
    private static  void Write(core.fightReport.fightHeroAttack @object, ProtoWriter dest)
    {
        // Only the exact type is accepted. A derived instance throws instead of being written with
        // its base-class layout, because this model has no inheritance fields.
        if (@object.GetType() != typeof(core.fightReport.fightHeroAttack)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(core.fightReport.fightHeroAttack), @object.GetType());

        {
            int value = @object.skillID;
            // Zero is the protobuf default, so it is omitted. A reader that starts from a new
            // object gets 0 back, but one merging into an existing object keeps that object's old
            // value.
            if (value != (int)0)
            {
                // The tag is (field << 3) | wire type, so field 1 as a varint is the single byte
                // 0x08. For example, skillID = 300 goes out as 08 AC 02.
                ProtoWriter.WriteFieldHeader((int)(1), ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
        }

        {
            int value = @object.inSilence;
            if (value != (int)0)
            {
                ProtoWriter.WriteFieldHeader((int)(2), ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
        }
        {
            // A null list writes nothing and an empty list writes nothing, so the two read back
            // the same way.
            List<core.fightReport.fightHeroAttackSoldierInfo> list = @object.atkSoldierInfos;
            if (list != null)
            {
                List<core.fightReport.fightHeroAttackSoldierInfo>.Enumerator en = list.GetEnumerator();
                while (en.MoveNext())
                {
                    core.fightReport.fightHeroAttackSoldierInfo subItem = en.Current;
                    // Repeated messages use wire type String (length-delimited), so field 3 gives
                    // tag byte 0x1A. There is one tag for each element, written in list order.
                    ProtoWriter.WriteFieldHeader((int)(3), ProtoBuf.WireType.String, dest);
                    // StartSubItem reserves the length prefix, and EndSubItem fills it in once the
                    // element's bytes are known. The nested Write must run strictly between the
                    // two calls.
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(subItem, dest);
                    Write(subItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }


        // Runs after the known fields so that unknown fields captured by Read are written back.
        // This keeps round trips lossless even when the sender's schema has more fields.
        ProtoWriter.AppendExtensionData(@object, dest);
    }
    /// <summary>
    /// Decodes fightHeroAttack fields 1 to 3, merging into a passed instance. fightFlipInfo calls
    /// it with its existing atkHeroInfo or defHeroInfo.
    /// </summary>
    private static core.fightReport.fightHeroAttack Read(core.fightReport.fightHeroAttack @object, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (@object == null) { @object = new core.fightReport.fightHeroAttack(); ProtoReader.NoteObject(@object, source); }
                    int r = source.ReadInt32();
                    @object.skillID = r;
                    continue;
                }
                case 2:
                {
                    if (@object == null) { @object = new core.fightReport.fightHeroAttack(); ProtoReader.NoteObject(@object, source); }
                    // Field 2 is kept as an int32 flag with no validation; any value the sender
                    // wrote is stored.
                    int r = source.ReadInt32();
                    @object.inSilence = r;
                    continue;
                }
                case 3:
                {
                    if (@object == null) { @object = new core.fightReport.fightHeroAttack(); ProtoReader.NoteObject(@object, source); }
                    // Each repeated element is decoded into a new fightHeroAttackSoldierInfo
                    // through its own Read overload and appended.
                    List<core.fightReport.fightHeroAttackSoldierInfo> list = @object.atkSoldierInfos;
                    if (list == null) list = new List<core.fightReport.fightHeroAttackSoldierInfo>();
                    int field = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        core.fightReport.fightHeroAttackSoldierInfo sub = Read((core.fightReport.fightHeroAttackSoldierInfo)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(sub);
                    } while (source.TryReadFieldHeader(field));
                    continue;
                }

                // Unknown fields on a hero attack are preserved for re-emission by the Write
                // above.
                default:
                {
                    if (@object == null) { @object = new core.fightReport.fightHeroAttack(); ProtoReader.NoteObject(@object, source); }
                    source.AppendExtensionData(@object);
                    continue;
                }
            }
        }
        if (@object == null) { @object = new core.fightReport.fightHeroAttack(); ProtoReader.NoteObject(@object, source); }
        return @object;
    }
    /// <summary>
    /// Encodes fightHeroAttackSoldierInfo as five optional varint fields, 1 to 5, written in
    /// field-number order.
    /// </summary>
    private static  void Write(core.fightReport.fightHeroAttackSoldierInfo @object, ProtoWriter dest)
    {
        if (@object.GetType() != typeof(core.fightReport.fightHeroAttackSoldierInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(core.fightReport.fightHeroAttackSoldierInfo), @object.GetType());

        {
            // Each field below uses the same skip-if-zero rule, so an all-zero element becomes a
            // zero-length sub-message. Its caller still writes its tag and a length byte of 0.
            int value = @object.gpos;
            if (value != (int)0)
            {
                ProtoWriter.WriteFieldHeader((int)(1), ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
        }

        {
            int value = @object.isDie;
            if (value != (int)0)
            {
                ProtoWriter.WriteFieldHeader((int)(2), ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
        }

        {
            // hurt and heal are signed int32 varints. A negative value costs ten bytes on the
            // wire, while a value such as 150 costs two.
            int value = @object.hurt;
            if (value != (int)0)
            {
                ProtoWriter.WriteFieldHeader((int)(3), ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
        }

        {
            int value = @object.heal;
            if (value != (int)0)
            {
                ProtoWriter.WriteFieldHeader((int)(4), ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
        }

        {
            int value = @object.buffTime;
            if (value != (int)0)
            {
                ProtoWriter.WriteFieldHeader((int)(5), ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
        }


        ProtoWriter.AppendExtensionData(@object, dest);
    }
    /// <summary>
    /// Decodes the five scalar fields. An element with no fields at all comes back as a default
    /// instance rather than null.
    /// </summary>
    private static core.fightReport.fightHeroAttackSoldierInfo Read(core.fightReport.fightHeroAttackSoldierInfo @object, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (@object == null) { @object = new core.fightReport.fightHeroAttackSoldierInfo(); ProtoReader.NoteObject(@object, source); }
                    int r = source.ReadInt32();
                    @object.gpos = r;
                    continue;
                }
                case 2:
                {
                    if (@object == null) { @object = new core.fightReport.fightHeroAttackSoldierInfo(); ProtoReader.NoteObject(@object, source); }
                    int r = source.ReadInt32();
                    @object.isDie = r;
                    continue;
                }
                // Fields 3 to 5 follow the same overwrite rule: the last occurrence in the stream
                // wins.
                case 3:
                {
                    if (@object == null) { @object = new core.fightReport.fightHeroAttackSoldierInfo(); ProtoReader.NoteObject(@object, source); }
                    int r = source.ReadInt32();
                    @object.hurt = r;
                    continue;
                }
                case 4:
                {
                    if (@object == null) { @object = new core.fightReport.fightHeroAttackSoldierInfo(); ProtoReader.NoteObject(@object, source); }
                    int r = source.ReadInt32();
                    @object.heal = r;
                    continue;
                }
                case 5:
                {
                    if (@object == null) { @object = new core.fightReport.fightHeroAttackSoldierInfo(); ProtoReader.NoteObject(@object, source); }
                    int r = source.ReadInt32();
                    @object.buffTime = r;
                    continue;
                }

                // Unknown fields inside a soldier entry are retained through the extension
                // mechanism.
                default:
                {
                    if (@object == null) { @object = new core.fightReport.fightHeroAttackSoldierInfo(); ProtoReader.NoteObject(@object, source); }
                    source.AppendExtensionData(@object);
                    continue;
                }
            }
        }
        if (@object == null) { @object = new core.fightReport.fightHeroAttackSoldierInfo(); ProtoReader.NoteObject(@object, source); }
        return @object;
    }
    /// <summary>
    /// Encodes fightMoveInfo as fields 1 to 5, all optional varints. A field whose value is 0 is
    /// absent from the output.
    /// </summary>
    private static  void Write(core.fightReport.fightMoveInfo @object, ProtoWriter dest)
    {
        if (@object.GetType() != typeof(core.fightReport.fightMoveInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(core.fightReport.fightMoveInfo), @object.GetType());

        {
            int value = @object.gpos;
            if (value != (int)0)
            {
                ProtoWriter.WriteFieldHeader((int)(1), ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
        }

        {
            int value = @object.moveDir;
            if (value != (int)0)
            {
                ProtoWriter.WriteFieldHeader((int)(2), ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
        }

        {
            int value = @object.speed;
            if (value != (int)0)
            {
                ProtoWriter.WriteFieldHeader((int)(3), ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
        }

        {
            // A position of 0 is not written, so a zero coordinate and a missing one read back
            // identically into a new object.
            int value = @object.curPosX;
            if (value != (int)0)
            {
                ProtoWriter.WriteFieldHeader((int)(4), ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
        }

        {
            int value = @object.moveDist;
            if (value != (int)0)
            {
                ProtoWriter.WriteFieldHeader((int)(5), ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
        }


        ProtoWriter.AppendExtensionData(@object, dest);
    }
    /// <summary>
    /// Mirrors the Write above field for field. fightFlipInfo calls it with null for every element
    /// of moveInfos.
    /// </summary>
    private static core.fightReport.fightMoveInfo Read(core.fightReport.fightMoveInfo @object, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (@object == null) { @object = new core.fightReport.fightMoveInfo(); ProtoReader.NoteObject(@object, source); }
                    int r = source.ReadInt32();
                    @object.gpos = r;
                    continue;
                }
                case 2:
                {
                    if (@object == null) { @object = new core.fightReport.fightMoveInfo(); ProtoReader.NoteObject(@object, source); }
                    int r = source.ReadInt32();
                    @object.moveDir = r;
                    continue;
                }
                case 3:
                {
                    if (@object == null) { @object = new core.fightReport.fightMoveInfo(); ProtoReader.NoteObject(@object, source); }
                    int r = source.ReadInt32();
                    @object.speed = r;
                    continue;
                }
                case 4:
                {
                    if (@object == null) { @object = new core.fightReport.fightMoveInfo(); ProtoReader.NoteObject(@object, source); }
                    int r = source.ReadInt32();
                    @object.curPosX = r;
                    continue;
                }
                // Field 5 is the last known field for a move; higher numbers fall through to the
                // default case.
                case 5:
                {
                    if (@object == null) { @object = new core.fightReport.fightMoveInfo(); ProtoReader.NoteObject(@object, source); }
                    int r = source.ReadInt32();
                    @object.moveDist = r;
                    continue;
                }

                default:
                {
                    if (@object == null) { @object = new core.fightReport.fightMoveInfo(); ProtoReader.NoteObject(@object, source); }
                    source.AppendExtensionData(@object);
                    continue;
                }
            }
        }
        if (@object == null) { @object = new core.fightReport.fightMoveInfo(); ProtoReader.NoteObject(@object, source); }
        return @object;
    }
    /// <summary>
    /// Encodes the single result code. A result of 0 produces an empty message body.
    /// </summary>
    private static  void Write(core.fightReport.fightResultInfo @object, ProtoWriter dest)
    {
        if (@object.GetType() != typeof(core.fightReport.fightResultInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(core.fightReport.fightResultInfo), @object.GetType());

        {
            int value = @object.resultType;
            if (value != (int)0)
            {
                ProtoWriter.WriteFieldHeader((int)(1), ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
        }


        ProtoWriter.AppendExtensionData(@object, dest);
    }
    /// <summary>
    /// Decodes the result code. A message with no fields yields resultType 0 on a new instance.
    /// </summary>
    private static core.fightReport.fightResultInfo Read(core.fightReport.fightResultInfo @object, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (@object == null) { @object = new core.fightReport.fightResultInfo(); ProtoReader.NoteObject(@object, source); }
                    int r = source.ReadInt32();
                    @object.resultType = r;
                    continue;
                }
                // Unknown fields still create the object, so an instance exists even when only
                // extension data arrived.
                default:
                {
                    if (@object == null) { @object = new core.fightReport.fightResultInfo(); ProtoReader.NoteObject(@object, source); }
                    source.AppendExtensionData(@object);
                    continue;
                }
            }
        }
        if (@object == null) { @object = new core.fightReport.fightResultInfo(); ProtoReader.NoteObject(@object, source); }
        return @object;
    }
    /// <summary>
    /// Encodes one reward item as id and count. Both are skipped when 0, so an item with cnt 0
    /// loses its count field.
    /// </summary>
    private static  void Write(core.fightReport.fightResultItemInfo @object, ProtoWriter dest)
    {
        if (@object.GetType() != typeof(core.fightReport.fightResultItemInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(core.fightReport.fightResultItemInfo), @object.GetType());

        {
            int value = @object.itemID;
            if (value != (int)0)
            {
                ProtoWriter.WriteFieldHeader((int)(1), ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
        }

        {
            int value = @object.cnt;
            if (value != (int)0)
            {
                ProtoWriter.WriteFieldHeader((int)(2), ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
        }


        ProtoWriter.AppendExtensionData(@object, dest);
    }
    /// <summary>
    /// Decodes a reward item. fightResultRewardInfo calls it for each entry of its field 4.
    /// </summary>
    private static core.fightReport.fightResultItemInfo Read(core.fightReport.fightResultItemInfo @object, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (@object == null) { @object = new core.fightReport.fightResultItemInfo(); ProtoReader.NoteObject(@object, source); }
                    int r = source.ReadInt32();
                    @object.itemID = r;
                    continue;
                }
                case 2:
                {
                    if (@object == null) { @object = new core.fightReport.fightResultItemInfo(); ProtoReader.NoteObject(@object, source); }
                    int r = source.ReadInt32();
                    @object.cnt = r;
                    continue;
                }

                default:
                {
                    if (@object == null) { @object = new core.fightReport.fightResultItemInfo(); ProtoReader.NoteObject(@object, source); }
                    source.AppendExtensionData(@object);
                    continue;
                }
            }
        }
        if (@object == null) { @object = new core.fightReport.fightResultItemInfo(); ProtoReader.NoteObject(@object, source); }
        return @object;
    }
    /// <summary>
    /// Encodes the reward bundle. It has two repeated int lists (fields 1 and 6), scalar currency
    /// fields, nested item entries (field 4) and a scalar field 5.
    /// </summary>
    private static  void Write(core.fightReport.fightResultRewardInfo @object, ProtoWriter dest)
    {
        if (@object.GetType() != typeof(core.fightReport.fightResultRewardInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(core.fightReport.fightResultRewardInfo), @object.GetType());

        {
            // Every list entry is written, zeros included, because the zero-skip rule applies only
            // to scalar fields.
            List<int> list = @object.rewardID;
            if (list != null)
            {
                List<int>.Enumerator en = list.GetEnumerator();
                while (en.MoveNext())
                {
                    int value = en.Current;
                    // The list is written unpacked, with one tag per value. For example, [3, 7]
                    // becomes 08 03 08 07.
                    ProtoWriter.WriteFieldHeader((int)(1), ProtoBuf.WireType.Variant, dest);
                    ProtoWriter.WriteInt32(value, dest);
                }
            }
        }

        {
            int value = @object.gold;
            if (value != (int)0)
            {
                ProtoWriter.WriteFieldHeader((int)(2), ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
        }

        {
            int value = @object.gem;
            if (value != (int)0)
            {
                ProtoWriter.WriteFieldHeader((int)(3), ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
        }
        {
            // Field 4 entries are nested messages with tag byte 0x22, each framed by its own
            // length prefix.
            List<core.fightReport.fightResultItemInfo> list = @object.itemInfo;
            if (list != null)
            {
                List<core.fightReport.fightResultItemInfo>.Enumerator en = list.GetEnumerator();
                while (en.MoveNext())
                {
                    core.fightReport.fightResultItemInfo subItem = en.Current;
                    ProtoWriter.WriteFieldHeader((int)(4), ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(subItem, dest);
                    Write(subItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }

        {
            // Field 5 is an ordinary optional int32, omitted when 0.
            int value = @object.arenaInteral;
            if (value != (int)0)
            {
                ProtoWriter.WriteFieldHeader((int)(5), ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
        }

        {
            // soldierID uses the same unpacked encoding as rewardID, with tag byte 0x30 for each
            // value.
            List<int> list = @object.soldierID;
            if (list != null)
            {
                List<int>.Enumerator en = list.GetEnumerator();
                while (en.MoveNext())
                {
                    int value = en.Current;
                    ProtoWriter.WriteFieldHeader((int)(6), ProtoBuf.WireType.Variant, dest);
                    ProtoWriter.WriteInt32(value, dest);
                }
            }
        }


        // Unknown reward fields collected during Read are emitted last.
        ProtoWriter.AppendExtensionData(@object, dest);
    }
    /// <summary>
    /// Decodes the reward bundle. Its int lists accept both the unpacked form this file writes and
    /// the packed form other encoders may send.
    /// </summary>
    private static core.fightReport.fightResultRewardInfo Read(core.fightReport.fightResultRewardInfo @object, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (@object == null) { @object = new core.fightReport.fightResultRewardInfo(); ProtoReader.NoteObject(@object, source); }
                    // Values are appended, so decoding into an existing bundle extends rewardID
                    // instead of replacing it.
                    List<int> list = @object.rewardID;
                    if (list == null) list = new List<int>();
                    // A length-delimited wire type on a repeated int field means packed encoding.
                    // Any other wire type means one varint per tag.
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        // For the unpacked form, consecutive tags for field 1 are drained in one
                        // pass. Values that come later, separated by other fields, re-enter this
                        // case.
                        int field = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(field));
                    }
                    else
                    {
                        // In the packed form, [3, 7] arrives as 0A 02 03 07. The sub-item limits
                        // reading to the 2 bytes, and HasSubValue stops the loop once they are
                        // used up.
                        ProtoBuf.SubItemToken longToken = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) list.Add(source.ReadInt32());
                        ProtoReader.EndSubItem(longToken, source);
                    }
                    continue;
                }
                case 2:
                {
                    if (@object == null) { @object = new core.fightReport.fightResultRewardInfo(); ProtoReader.NoteObject(@object, source); }
                    int r = source.ReadInt32();
                    @object.gold = r;
                    continue;
                }
                case 3:
                {
                    if (@object == null) { @object = new core.fightReport.fightResultRewardInfo(); ProtoReader.NoteObject(@object, source); }
                    int r = source.ReadInt32();
                    @object.gem = r;
                    continue;
                }
                case 4:
                {
                    if (@object == null) { @object = new core.fightReport.fightResultRewardInfo(); ProtoReader.NoteObject(@object, source); }
                    // Each field 4 entry is decoded by the fightResultItemInfo overload into a new
                    // instance.
                    List<core.fightReport.fightResultItemInfo> list = @object.itemInfo;
                    if (list == null) list = new List<core.fightReport.fightResultItemInfo>();
                    int field = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        core.fightReport.fightResultItemInfo sub = Read((core.fightReport.fightResultItemInfo)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(sub);
                    } while (source.TryReadFieldHeader(field));
                    continue;
                }
                case 5:
                {
                    if (@object == null) { @object = new core.fightReport.fightResultRewardInfo(); ProtoReader.NoteObject(@object, source); }
                    int r = source.ReadInt32();
                    @object.arenaInteral = r;
                    continue;
                }
                case 6:
                {
                    if (@object == null) { @object = new core.fightReport.fightResultRewardInfo(); ProtoReader.NoteObject(@object, source); }
                    List<int> list = @object.soldierID;
                    if (list == null) list = new List<int>();
                    // Field 6 handles packed and unpacked input the same way as field 1.
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int field = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(field));
                    }
                    else
                    {
                        // Packed soldierID values are read until the length-delimited block is
                        // exhausted, and EndSubItem then restores the outer message's limit.
                        ProtoBuf.SubItemToken longToken = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) list.Add(source.ReadInt32());
                        ProtoReader.EndSubItem(longToken, source);
                    }
                    continue;
                }

                // Unknown reward fields, including any a newer server adds, are stored as
                // extension data.
                default:
                {
                    if (@object == null) { @object = new core.fightReport.fightResultRewardInfo(); ProtoReader.NoteObject(@object, source); }
                    source.AppendExtensionData(@object);
                    continue;
                }
            }
        }
        // An empty reward message still produces a default bundle, so callers get an instance and
        // never null.
        if (@object == null) { @object = new core.fightReport.fightResultRewardInfo(); ProtoReader.NoteObject(@object, source); }
        return @object;
    }
}
