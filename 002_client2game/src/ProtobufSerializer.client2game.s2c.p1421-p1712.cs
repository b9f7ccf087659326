/*
 * Converts the game's server-to-client message objects to and from the protobuf wire format by
 * hand, with static Write and Read overloads chosen by overload resolution on the message type.
 * Each Write checks the exact runtime type and emits every integer field unconditionally with its
 * field number. It skips null strings and null nested objects, then re-emits any unknown fields
 * stored on the object. Each Read loops over field headers until none are left, creates the target
 * lazily on the first field, overwrites known fields in place and keeps unrecognised ones as
 * extension data. The nested guild record is the one place where a message hands off to another
 * type's methods, framed as a length-prefixed sub-item.
 */
using System;
using ProtoBuf.Meta;
using ProtoBuf;
public sealed partial class ProtobufSerializer : TypeModel {
        /// <summary>
        /// Emits integral, achiveTimes and leftTime as fields 1 to 3 in that order, each as a
        /// varint even when zero, so a reader always receives all three; for example integral = 5
        /// becomes header byte 0x08, that is (1 &lt;&lt; 3) | 0, followed by 0x05.
        /// </summary>
        private static void Write(client2game.s2c.p1421_arenaReward_Rank.data a, ProtoWriter b) {
            // The check compares the exact runtime type rather than using an is-test, so a derived
            // instance is rejected through ThrowUnexpectedSubtype instead of being written with
            // only the base fields.
            if(!object.ReferenceEquals(a.GetType(), typeof(client2game.s2c.p1421_arenaReward_Rank.data))) TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p1421_arenaReward_Rank.data), a.GetType());
            int num;
            num = a.integral;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);
            num = a.achiveTimes;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);
            num = a.leftTime;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            // WriteInt32 under a Variant header sign-extends negative values, so leftTime = -1
            // takes ten bytes on the wire while values from 0 to 127 take one.
            ProtoWriter.WriteInt32(num, b);

            // Unknown fields captured by an earlier Read are written back after the known ones, so
            // a message read with extra fields and written again still carries them.
            ProtoWriter.AppendExtensionData((IExtensible)a, b);
        }
        /// <summary>
        /// Merges wire fields into a, or into a new object when a is null. A repeated field number
        /// overwrites the earlier value, so input with field 1 = 3 and then field 1 = 7 leaves
        /// integral at 7.
        /// </summary>
        private static client2game.s2c.p1421_arenaReward_Rank.data Read(client2game.s2c.p1421_arenaReward_Rank.data a, ProtoReader b) {
            int num;
             // ReadFieldHeader returns zero or less at the end of the stream or of the enclosing
             // sub-item, which ends the loop; the value it returns is the field number with the
             // wire type already split off.
             while ((num = b.ReadFieldHeader()) > 0)
                switch(num) {
                    
                    case 1 : {
                
                    // The object is created only once a field arrives, and NoteObject registers
                    // the new instance with the reader before any value is stored on it.
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1421_arenaReward_Rank.data(), b);
                    
                    a.integral = b.ReadInt32();
                    break;
                }
                    case 2 : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1421_arenaReward_Rank.data(), b);
                    
                    a.achiveTimes = b.ReadInt32();
                    break;
                }
                    case 3 : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1421_arenaReward_Rank.data(), b);
                    
                    a.leftTime = b.ReadInt32();
                    break;
                }
                    default : {
                
                    // Any other field number is copied raw into the object's extension store
                    // instead of being dropped; this is the data the matching Write later
                    // re-emits.
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1421_arenaReward_Rank.data(), b);b.AppendExtensionData((IExtensible)a);
                    break;
                }
                }
            
            // An empty message never enters the switch, so this line ensures the caller still gets
            // a non-null object with every field left at its constructed value.
            if(a == null) ProtoReader.NoteObject(a = new client2game.s2c.p1421_arenaReward_Rank.data(), b);
            return a;
        }

        /// <summary>
        /// Same layout as the rank reward, but with sort in field 1 where that message has
        /// integral; fields 2 and 3 use the same numbers and names, so on the wire the two differ
        /// only in how field 1 is interpreted.
        /// </summary>
        private static void Write(client2game.s2c.p1422_arenaReward_Integral.data a, ProtoWriter b) {
            if(!object.ReferenceEquals(a.GetType(), typeof(client2game.s2c.p1422_arenaReward_Integral.data))) TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p1422_arenaReward_Integral.data), a.GetType());
            int num;
            num = a.sort;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);
            num = a.achiveTimes;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);
            num = a.leftTime;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);

            ProtoWriter.AppendExtensionData((IExtensible)a, b);
        }
        /// <summary>
        /// A message that omits field 1 leaves sort at whatever a already held, or at the value the
        /// new object's constructor gives it.
        /// </summary>
        private static client2game.s2c.p1422_arenaReward_Integral.data Read(client2game.s2c.p1422_arenaReward_Integral.data a, ProtoReader b) {
            int num;
             while ((num = b.ReadFieldHeader()) > 0)
                switch(num) {
                    
                    case 1 : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1422_arenaReward_Integral.data(), b);
                    
                    a.sort = b.ReadInt32();
                    break;
                }
                    case 2 : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1422_arenaReward_Integral.data(), b);
                    
                    a.achiveTimes = b.ReadInt32();
                    break;
                }
                    case 3 : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1422_arenaReward_Integral.data(), b);
                    
                    a.leftTime = b.ReadInt32();
                    break;
                }
                    default : {
                
                    // Extra field numbers go to extension data here as well, so a payload built
                    // for the rank reward still parses, with its field 1 landing in sort.
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1422_arenaReward_Integral.data(), b);b.AppendExtensionData((IExtensible)a);
                    break;
                }
                }
            
            if(a == null) ProtoReader.NoteObject(a = new client2game.s2c.p1422_arenaReward_Integral.data(), b);
            return a;
        }

        /// <summary>
        /// A single-field message: sort goes out as field 1, so an encoded value of 12 is exactly
        /// the two bytes 0x08 0x0C plus any stored extension data.
        /// </summary>
        private static void Write(client2game.s2c.p1433_arenaSort.data a, ProtoWriter b) {
            if(!object.ReferenceEquals(a.GetType(), typeof(client2game.s2c.p1433_arenaSort.data))) TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p1433_arenaSort.data), a.GetType());
            int num;
            num = a.sort;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);

            ProtoWriter.AppendExtensionData((IExtensible)a, b);
        }
        private static client2game.s2c.p1433_arenaSort.data Read(client2game.s2c.p1433_arenaSort.data a, ProtoReader b) {
            int num;
             while ((num = b.ReadFieldHeader()) > 0)
                switch(num) {
                    
                    case 1 : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1433_arenaSort.data(), b);
                    
                    a.sort = b.ReadInt32();
                    break;
                }
                    default : {
                
                    // With only one known field, every other number lands in extension data; an
                    // input holding only field 5 returns an object whose sort is unchanged.
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1433_arenaSort.data(), b);b.AppendExtensionData((IExtensible)a);
                    break;
                }
                }
            
            if(a == null) ProtoReader.NoteObject(a = new client2game.s2c.p1433_arenaSort.data(), b);
            return a;
        }

        /// <summary>
        /// Single varint field rptID as field 1; zero is written too, so the receiver cannot
        /// distinguish a report id of 0 from one that was never set.
        /// </summary>
        private static void Write(client2game.s2c.p1434_notFindFightReport.data a, ProtoWriter b) {
            if(!object.ReferenceEquals(a.GetType(), typeof(client2game.s2c.p1434_notFindFightReport.data))) TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p1434_notFindFightReport.data), a.GetType());
            int num;
            num = a.rptID;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);

            ProtoWriter.AppendExtensionData((IExtensible)a, b);
        }
        private static client2game.s2c.p1434_notFindFightReport.data Read(client2game.s2c.p1434_notFindFightReport.data a, ProtoReader b) {
            int num;
             while ((num = b.ReadFieldHeader()) > 0)
                switch(num) {
                    
                    case 1 : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1434_notFindFightReport.data(), b);
                    
                    a.rptID = b.ReadInt32();
                    break;
                }
                    default : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1434_notFindFightReport.data(), b);b.AppendExtensionData((IExtensible)a);
                    break;
                }
                }
            
            // Creating the object here keeps the return value non-null even for an empty body,
            // which callers may depend on when the only content is the absence of fields.
            if(a == null) ProtoReader.NoteObject(a = new client2game.s2c.p1434_notFindFightReport.data(), b);
            return a;
        }

        /// <summary>
        /// Writes assistType as a varint field 1 and assistData as an optional length-delimited
        /// field 2.
        /// </summary>
        private static void Write(client2game.s2c.p1503_notifyAssistClientData.data a, ProtoWriter b) {
            if(!object.ReferenceEquals(a.GetType(), typeof(client2game.s2c.p1503_notifyAssistClientData.data))) TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p1503_notifyAssistClientData.data), a.GetType());
            int num;
            num = a.assistType;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);
            // A null assistData writes nothing for field 2, while an empty string is still written
            // as header 0x12 followed by length 0, so null and empty are only distinguishable on
            // the writing side.
            if (a.assistData != null) {
                // WireType.String marks any length-delimited value; the header byte is (2 << 3) |
                // 2 = 0x12 and is followed by the UTF-8 byte count and the bytes.
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                ProtoWriter.WriteString(a.assistData, b);
            }

            ProtoWriter.AppendExtensionData((IExtensible)a, b);
        }
        private static client2game.s2c.p1503_notifyAssistClientData.data Read(client2game.s2c.p1503_notifyAssistClientData.data a, ProtoReader b) {
            int num;
             while ((num = b.ReadFieldHeader()) > 0)
                switch(num) {
                    
                    case 1 : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1503_notifyAssistClientData.data(), b);
                    
                    a.assistType = b.ReadInt32();
                    break;
                }
                    case 2 : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1503_notifyAssistClientData.data(), b);
                    string str = b.ReadString();
                    // A null result leaves any previous assistData in place rather than clearing
                    // it, so merging into an existing object never erases its string.
                    if(str != null)
                        a.assistData = str;
                    break;
                }
                    default : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1503_notifyAssistClientData.data(), b);b.AppendExtensionData((IExtensible)a);
                    break;
                }
                }
            
            if(a == null) ProtoReader.NoteObject(a = new client2game.s2c.p1503_notifyAssistClientData.data(), b);
            return a;
        }

        /// <summary>
        /// Emits level, leftSec and achieved as fields 1 to 3; as with the other writers, all three
        /// are sent even when zero.
        /// </summary>
        private static void Write(client2game.s2c.p1602_loginRewardInfo.data a, ProtoWriter b) {
            if(!object.ReferenceEquals(a.GetType(), typeof(client2game.s2c.p1602_loginRewardInfo.data))) TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p1602_loginRewardInfo.data), a.GetType());
            int num;
            num = a.level;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);
            num = a.leftSec;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);
            num = a.achieved;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);

            ProtoWriter.AppendExtensionData((IExtensible)a, b);
        }
        private static client2game.s2c.p1602_loginRewardInfo.data Read(client2game.s2c.p1602_loginRewardInfo.data a, ProtoReader b) {
            int num;
             while ((num = b.ReadFieldHeader()) > 0)
                switch(num) {
                    
                    case 1 : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1602_loginRewardInfo.data(), b);
                    
                    a.level = b.ReadInt32();
                    break;
                }
                    case 2 : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1602_loginRewardInfo.data(), b);
                    
                    a.leftSec = b.ReadInt32();
                    break;
                }
                    case 3 : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1602_loginRewardInfo.data(), b);
                    
                    // The value is read as a plain 32-bit integer, so a sender using field 3 as a
                    // flag may send any value, and it is stored unchanged.
                    a.achieved = b.ReadInt32();
                    break;
                }
                    default : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1602_loginRewardInfo.data(), b);b.AppendExtensionData((IExtensible)a);
                    break;
                }
                }
            
            if(a == null) ProtoReader.NoteObject(a = new client2game.s2c.p1602_loginRewardInfo.data(), b);
            return a;
        }

        /// <summary>
        /// The only writer here with a nested message: guildID and donate are varints, and the
        /// guild record follows as field 3 when present.
        /// </summary>
        private static void Write(client2game.s2c.p1702_guildInfo.data a, ProtoWriter b) {
            if(!object.ReferenceEquals(a.GetType(), typeof(client2game.s2c.p1702_guildInfo.data))) TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p1702_guildInfo.data), a.GetType());
            int num;
            num = a.guildID;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);
            num = a.donate;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);
            // The nested guild record is optional, and a null reference omits field 3 entirely
            // rather than writing an empty sub-item.
            if (a.guildInfo != null) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, b);
                // StartSubItem and EndSubItem bracket the nested Write so the writer can emit the
                // nested bytes with their length prefix; each must be called exactly once per
                // field, with the token passed back unchanged.
                SubItemToken token = ProtoWriter.StartSubItem(a.guildInfo, b);
                // Overload resolution on the field's declared type selects the Write for the guild
                // record, not this method.
                Write(a.guildInfo, b);
                ProtoWriter.EndSubItem(token, b);
            }

            ProtoWriter.AppendExtensionData((IExtensible)a, b);
        }
        private static client2game.s2c.p1702_guildInfo.data Read(client2game.s2c.p1702_guildInfo.data a, ProtoReader b) {
            int num;
             while ((num = b.ReadFieldHeader()) > 0)
                switch(num) {
                    
                    case 1 : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1702_guildInfo.data(), b);
                    
                    a.guildID = b.ReadInt32();
                    break;
                }
                    case 2 : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1702_guildInfo.data(), b);
                    
                    a.donate = b.ReadInt32();
                    break;
                }
                    case 3 : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1702_guildInfo.data(), b);
                    // The existing nested object is passed in, so if field 3 arrives twice the
                    // second occurrence merges into the first instead of replacing it, as protobuf
                    // rules for embedded messages require.
                    core.guildInfo.data subA_guildInfo = a.guildInfo;
                    // StartSubItem reads the length prefix and limits the nested Read to that many
                    // bytes, which is why the nested loop stops at the end of the guild record
                    // rather than at the end of the outer message.
                    SubItemToken __key_guildInfo = global::ProtoBuf.ProtoReader.StartSubItem(b); 
                    core.guildInfo.data subB_guildInfo = Read(subA_guildInfo, b);
                    // EndSubItem must follow with the same token, so the outer loop resumes
                    // reading after the nested bytes.
                    global::ProtoBuf.ProtoReader.EndSubItem(__key_guildInfo, b); 
                    core.guildInfo.data obj = subB_guildInfo;
                    // Only a non-null result replaces the field, so an existing guild record is
                    // never cleared by the read.
                    if(obj != null)
                        a.guildInfo = obj;
                    break;
                }
                    default : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1702_guildInfo.data(), b);b.AppendExtensionData((IExtensible)a);
                    break;
                }
                }
            
            if(a == null) ProtoReader.NoteObject(a = new client2game.s2c.p1702_guildInfo.data(), b);
            return a;
        }

        /// <summary>
        /// Writes guildID, joinType and joinLv as fields 1 to 3; only these numbers travel on the
        /// wire, so they must match the receiver's numbering even if the member names change.
        /// </summary>
        private static void Write(client2game.s2c.p1703_guildInfoBroadcastChg.data a, ProtoWriter b) {
            if(!object.ReferenceEquals(a.GetType(), typeof(client2game.s2c.p1703_guildInfoBroadcastChg.data))) TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p1703_guildInfoBroadcastChg.data), a.GetType());
            int num;
            num = a.guildID;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);
            num = a.joinType;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);
            num = a.joinLv;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);

            ProtoWriter.AppendExtensionData((IExtensible)a, b);
        }
        /// <summary>
        /// Fields may arrive in any order; for example joinLv sent before guildID is still stored
        /// correctly, because the switch dispatches on the field number alone.
        /// </summary>
        private static client2game.s2c.p1703_guildInfoBroadcastChg.data Read(client2game.s2c.p1703_guildInfoBroadcastChg.data a, ProtoReader b) {
            int num;
             while ((num = b.ReadFieldHeader()) > 0)
                switch(num) {
                    
                    case 1 : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1703_guildInfoBroadcastChg.data(), b);
                    
                    a.guildID = b.ReadInt32();
                    break;
                }
                    case 2 : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1703_guildInfoBroadcastChg.data(), b);
                    
                    a.joinType = b.ReadInt32();
                    break;
                }
                    case 3 : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1703_guildInfoBroadcastChg.data(), b);
                    
                    a.joinLv = b.ReadInt32();
                    break;
                }
                    default : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1703_guildInfoBroadcastChg.data(), b);b.AppendExtensionData((IExtensible)a);
                    break;
                }
                }
            
            if(a == null) ProtoReader.NoteObject(a = new client2game.s2c.p1703_guildInfoBroadcastChg.data(), b);
            return a;
        }

        /// <summary>
        /// Pairs guildID in field 1 with an optional description string in field 2, following the
        /// same null-skipping rule as the assist data writer.
        /// </summary>
        private static void Write(client2game.s2c.p1704_guildInfoBroadcastChgDes.data a, ProtoWriter b) {
            if(!object.ReferenceEquals(a.GetType(), typeof(client2game.s2c.p1704_guildInfoBroadcastChgDes.data))) TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p1704_guildInfoBroadcastChgDes.data), a.GetType());
            int num;
            num = a.guildID;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);
            // A null description omits field 2, so a reader merging into an older object keeps
            // that object's previous text.
            if (a.description != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                ProtoWriter.WriteString(a.description, b);
            }

            ProtoWriter.AppendExtensionData((IExtensible)a, b);
        }
        private static client2game.s2c.p1704_guildInfoBroadcastChgDes.data Read(client2game.s2c.p1704_guildInfoBroadcastChgDes.data a, ProtoReader b) {
            int num;
             while ((num = b.ReadFieldHeader()) > 0)
                switch(num) {
                    
                    case 1 : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1704_guildInfoBroadcastChgDes.data(), b);
                    
                    a.guildID = b.ReadInt32();
                    break;
                }
                    case 2 : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1704_guildInfoBroadcastChgDes.data(), b);
                    // Each occurrence of field 2 reads a fresh string, and the last non-null one
                    // wins when the field is repeated.
                    string str = b.ReadString();
                    if(str != null)
                        a.description = str;
                    break;
                }
                    default : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1704_guildInfoBroadcastChgDes.data(), b);b.AppendExtensionData((IExtensible)a);
                    break;
                }
                }
            
            if(a == null) ProtoReader.NoteObject(a = new client2game.s2c.p1704_guildInfoBroadcastChgDes.data(), b);
            return a;
        }

        /// <summary>
        /// Result code only, as varint field 1; a result of 0 is still written as 0x08 0x00 instead
        /// of being left out.
        /// </summary>
        private static void Write(client2game.s2c.p1706_guildCreateResult.data a, ProtoWriter b) {
            if(!object.ReferenceEquals(a.GetType(), typeof(client2game.s2c.p1706_guildCreateResult.data))) TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p1706_guildCreateResult.data), a.GetType());
            int num;
            num = a.result;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);

            ProtoWriter.AppendExtensionData((IExtensible)a, b);
        }
        private static client2game.s2c.p1706_guildCreateResult.data Read(client2game.s2c.p1706_guildCreateResult.data a, ProtoReader b) {
            int num;
             while ((num = b.ReadFieldHeader()) > 0)
                switch(num) {
                    
                    case 1 : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1706_guildCreateResult.data(), b);
                    
                    // The code is stored as received, and no range is checked here, so any 32-bit
                    // value reaches the caller unchanged.
                    a.result = b.ReadInt32();
                    break;
                }
                    default : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1706_guildCreateResult.data(), b);b.AppendExtensionData((IExtensible)a);
                    break;
                }
                }
            
            // A body with no fields still yields an object, and its result is whatever the
            // constructor set.
            if(a == null) ProtoReader.NoteObject(a = new client2game.s2c.p1706_guildCreateResult.data(), b);
            return a;
        }

        /// <summary>
        /// Emits four varints in numeric order, with lv, guildDonate, cid and personDonate as
        /// fields 1 to 4; cid sits between the two donation amounts, so reordering the assignments
        /// here would not change the field numbers on the wire.
        /// </summary>
        private static void Write(client2game.s2c.p1709_guildDonateResult.data a, ProtoWriter b) {
            if(!object.ReferenceEquals(a.GetType(), typeof(client2game.s2c.p1709_guildDonateResult.data))) TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p1709_guildDonateResult.data), a.GetType());
            int num;
            num = a.lv;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);
            num = a.guildDonate;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);
            num = a.cid;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);
            num = a.personDonate;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);

            ProtoWriter.AppendExtensionData((IExtensible)a, b);
        }
        /// <summary>
        /// Because dispatch is by number, a stream that sends field 4 before field 1 fills
        /// personDonate first and lv afterwards, with the same final result.
        /// </summary>
        private static client2game.s2c.p1709_guildDonateResult.data Read(client2game.s2c.p1709_guildDonateResult.data a, ProtoReader b) {
            int num;
             while ((num = b.ReadFieldHeader()) > 0)
                switch(num) {
                    
                    case 1 : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1709_guildDonateResult.data(), b);
                    
                    a.lv = b.ReadInt32();
                    break;
                }
                    case 2 : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1709_guildDonateResult.data(), b);
                    
                    a.guildDonate = b.ReadInt32();
                    break;
                }
                    case 3 : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1709_guildDonateResult.data(), b);
                    
                    a.cid = b.ReadInt32();
                    break;
                }
                    case 4 : {
                
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1709_guildDonateResult.data(), b);
                    
                    a.personDonate = b.ReadInt32();
                    break;
                }
                    default : {
                
                    // Unknown numbers, such as a field 5, are kept as extension data and survive a
                    // later write of this object.
                    if(a==null) ProtoReader.NoteObject(a = new client2game.s2c.p1709_guildDonateResult.data(), b);b.AppendExtensionData((IExtensible)a);
                    break;
                }
                }
            
            if(a == null) ProtoReader.NoteObject(a = new client2game.s2c.p1709_guildDonateResult.data(), b);
            return a;
        }

        /// <summary>
        /// cid alone as field 1; like every writer here it always emits the field, so cid = 0 still
        /// costs two bytes, 0x08 0x00, followed by any stored extension data.
        /// </summary>
        private static void Write(client2game.s2c.p1712_guildExitResult.data a, ProtoWriter b) {
            if(!object.ReferenceEquals(a.GetType(), typeof(client2game.s2c.p1712_guildExitResult.data))) TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p1712_guildExitResult.data), a.GetType());
            int num;
            num = a.cid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);

            ProtoWriter.AppendExtensionData((IExtensible)a, b);
        }
        }
