/*
 * Encodes and decodes the client-to-game request messages in protobuf format, with one static
 * Write and Read pair per message type on a TypeModel partial class. Each Write checks the exact
 * runtime type, emits the known fields in ascending field-number order, and then appends any
 * unknown fields that were kept from an earlier read. Each Read loops over field headers until the
 * reader returns 0. It creates the target object only when the first field arrives, registers it
 * with NoteObject, sends known numbers to their properties and stores every other field as
 * extension data. Read never returns null, and a non-null obj passed in is filled in place, so
 * fields missing from the stream keep their earlier values.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel {
	/// <summary>
	/// The runtime type must equal this exact type, so a subclass instance throws instead of being
	/// written with only these fields. sid then goes out as field 1 with the varint wire type. For
	/// sid = 300 the bytes are 0x08 (field 1 shifted left 3, ORed with varint type 0) followed by
	/// 0xAC 0x02.
	/// </summary>
	private static void Write(client2game.c2s.p0409_askUseItem.data obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(client2game.c2s.p0409_askUseItem.data))
		ThrowUnexpectedSubtype(typeof(client2game.c2s.p0409_askUseItem.data), obj.GetType());
		int sid=obj.sid;
		// Written with no default check, so sid = 0 still costs two bytes (08 00). A negative sid
		// is sign-extended to a 10-byte varint, as protobuf requires for int32.
		ProtoWriter.WriteFieldHeader(1,WireType.Variant,writer);
		ProtoWriter.WriteInt32(sid,writer);
		// Kept fields come after the known ones, so a read-then-write round trip keeps them but
		// moves them behind field 1.
		ProtoWriter.AppendExtensionData(obj,writer);
	}

	/// <summary>
	/// obj is either null, in which case the instance is created when needed, or an existing
	/// instance that the decoded fields are merged into.
	/// </summary>
	private static client2game.c2s.p0409_askUseItem.data Read(client2game.c2s.p0409_askUseItem.data obj,ProtoReader reader) {
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the message. Each pass must consume exactly one
		// field's payload, through ReadInt32 or AppendExtensionData, or the next header read would
		// land inside data.
		while((fieldNumber=reader.ReadFieldHeader())>0) {
			// Any number other than 1 is unknown to this message and is kept rather than skipped.
			if(fieldNumber!=1) {
				if(obj==null)
				{
					client2game.c2s.p0409_askUseItem.data created=new client2game.c2s.p0409_askUseItem.data();
					// The new instance is registered with the reader before any of its content is
					// stored. This create-and-register step is repeated in every branch because
					// creation waits until some field actually shows up.
					ProtoReader.NoteObject(created,reader);
					obj=created;
				}
				// Copies the raw field into obj's extension data, which is what lets Write send it
				// back out unchanged.
				reader.AppendExtensionData(obj);
				continue;
			}
			if(obj==null)
			{
				client2game.c2s.p0409_askUseItem.data created=new client2game.c2s.p0409_askUseItem.data();
				ProtoReader.NoteObject(created,reader);
				obj=created;
			}
			// If field 1 appears more than once, each read overwrites the last, so the final
			// occurrence wins.
			int sid=reader.ReadInt32();
			obj.sid=sid;
		}
		// obj is still null here only when the payload had no fields and no instance was passed
		// in. A default instance is created and registered so callers never receive null, and an
		// empty payload decodes to sid 0.
		if(obj!=null)return obj;
		else
		{
			client2game.c2s.p0409_askUseItem.data created=new client2game.c2s.p0409_askUseItem.data();
			ProtoReader.NoteObject(created,reader);
			return created;
		}
	}

	/// <summary>
	/// Same layout as the use-item request, with a single int sid in field 1. The encoded bytes of
	/// the two messages are identical, so the bytes alone don't show which one was sent.
	/// </summary>
	private static void Write(client2game.c2s.p040A_askEquipItem.data obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(client2game.c2s.p040A_askEquipItem.data))
		ThrowUnexpectedSubtype(typeof(client2game.c2s.p040A_askEquipItem.data), obj.GetType());
		int sid=obj.sid;
		ProtoWriter.WriteFieldHeader(1,WireType.Variant,writer);
		ProtoWriter.WriteInt32(sid,writer);
		ProtoWriter.AppendExtensionData(obj,writer);
	}

	/// <summary>
	/// Same decoding as the use-item reader: field 1 sets sid, anything else is kept as extension
	/// data, and an empty payload yields a fresh default instance.
	/// </summary>
	private static client2game.c2s.p040A_askEquipItem.data Read(client2game.c2s.p040A_askEquipItem.data obj,ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber=reader.ReadFieldHeader())>0) {
			if(fieldNumber!=1) {
				if(obj==null)
				{
					client2game.c2s.p040A_askEquipItem.data created=new client2game.c2s.p040A_askEquipItem.data();
					ProtoReader.NoteObject(created,reader);
					obj=created;
				}
				reader.AppendExtensionData(obj);
				continue;
			}
			if(obj==null)
			{
				client2game.c2s.p040A_askEquipItem.data created=new client2game.c2s.p040A_askEquipItem.data();
				ProtoReader.NoteObject(created,reader);
				obj=created;
			}
			int sid=reader.ReadInt32();
			obj.sid=sid;
		}
		if(obj!=null)return obj;
		else
		{
			client2game.c2s.p040A_askEquipItem.data created=new client2game.c2s.p040A_askEquipItem.data();
			ProtoReader.NoteObject(created,reader);
			return created;
		}
	}

	/// <summary>
	/// Two fields in ascending order: sid as field 1 (header 08) and desNum as field 2 (header 10).
	/// With sid = 5 and desNum = 3 the body is 08 05 10 03.
	/// </summary>
	private static void Write(client2game.c2s.p040B_askMergeItem.data obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(client2game.c2s.p040B_askMergeItem.data))
		ThrowUnexpectedSubtype(typeof(client2game.c2s.p040B_askMergeItem.data), obj.GetType());
		int sid=obj.sid;
		ProtoWriter.WriteFieldHeader(1,WireType.Variant,writer);
		ProtoWriter.WriteInt32(sid,writer);
		int desNum=obj.desNum;
		ProtoWriter.WriteFieldHeader(2,WireType.Variant,writer);
		ProtoWriter.WriteInt32(desNum,writer);
		ProtoWriter.AppendExtensionData(obj,writer);
	}

	/// <summary>
	/// The nested tests check numbers in reverse order. Numbers other than 1 and 2 go to extension
	/// data, 2 sets desNum, and only 1 reaches the sid read at the bottom. The order of fields in
	/// the input doesn't matter, so 10 03 08 05 decodes the same as 08 05 10 03.
	/// </summary>
	private static client2game.c2s.p040B_askMergeItem.data Read(client2game.c2s.p040B_askMergeItem.data obj,ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber=reader.ReadFieldHeader())>0) {
			if(fieldNumber!=1) {
				if(fieldNumber!=2) {
					if(obj==null)
					{
						client2game.c2s.p040B_askMergeItem.data created=new client2game.c2s.p040B_askMergeItem.data();
						ProtoReader.NoteObject(created,reader);
						obj=created;
					}
					reader.AppendExtensionData(obj);
					continue;
				}
				if(obj==null)
				{
					client2game.c2s.p040B_askMergeItem.data created=new client2game.c2s.p040B_askMergeItem.data();
					ProtoReader.NoteObject(created,reader);
					obj=created;
				}
				int desNum=reader.ReadInt32();
				obj.desNum=desNum;
				// Skips the sid branch below. Without it, a field-2 header would be followed by a
				// second ReadInt32 for a value that isn't there, and the reader would lose its
				// place.
				continue;
			}
			if(obj==null)
			{
				client2game.c2s.p040B_askMergeItem.data created=new client2game.c2s.p040B_askMergeItem.data();
				ProtoReader.NoteObject(created,reader);
				obj=created;
			}
			int sid=reader.ReadInt32();
			obj.sid=sid;
		}
		if(obj!=null)return obj;
		else
		{
			client2game.c2s.p040B_askMergeItem.data created=new client2game.c2s.p040B_askMergeItem.data();
			ProtoReader.NoteObject(created,reader);
			return created;
		}
	}

	/// <summary>
	/// Same shape as the merge request, with num in field 2. num = 0 is still written. When
	/// decoding into a fresh object, a missing num and an explicit 0 both end up as 0.
	/// </summary>
	private static void Write(client2game.c2s.p040C_askSellItem.data obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(client2game.c2s.p040C_askSellItem.data))
		ThrowUnexpectedSubtype(typeof(client2game.c2s.p040C_askSellItem.data), obj.GetType());
		int sid=obj.sid;
		ProtoWriter.WriteFieldHeader(1,WireType.Variant,writer);
		ProtoWriter.WriteInt32(sid,writer);
		int num=obj.num;
		ProtoWriter.WriteFieldHeader(2,WireType.Variant,writer);
		ProtoWriter.WriteInt32(num,writer);
		ProtoWriter.AppendExtensionData(obj,writer);
	}

	/// <summary>
	/// Field 2 sets num and field 1 sets sid. When merging into an existing object, a field missing
	/// from the input leaves that property as it was.
	/// </summary>
	private static client2game.c2s.p040C_askSellItem.data Read(client2game.c2s.p040C_askSellItem.data obj,ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber=reader.ReadFieldHeader())>0) {
			if(fieldNumber!=1) {
				if(fieldNumber!=2) {
					if(obj==null)
					{
						client2game.c2s.p040C_askSellItem.data created=new client2game.c2s.p040C_askSellItem.data();
						ProtoReader.NoteObject(created,reader);
						obj=created;
					}
					reader.AppendExtensionData(obj);
					continue;
				}
				if(obj==null)
				{
					client2game.c2s.p040C_askSellItem.data created=new client2game.c2s.p040C_askSellItem.data();
					ProtoReader.NoteObject(created,reader);
					obj=created;
				}
				int num=reader.ReadInt32();
				obj.num=num;
				continue;
			}
			if(obj==null)
			{
				client2game.c2s.p040C_askSellItem.data created=new client2game.c2s.p040C_askSellItem.data();
				ProtoReader.NoteObject(created,reader);
				obj=created;
			}
			int sid=reader.ReadInt32();
			obj.sid=sid;
		}
		if(obj!=null)return obj;
		else
		{
			client2game.c2s.p040C_askSellItem.data created=new client2game.c2s.p040C_askSellItem.data();
			ProtoReader.NoteObject(created,reader);
			return created;
		}
	}

	/// <summary>
	/// This message has no known fields, so its encoding is only whatever extension data the object
	/// carries.
	/// </summary>
	private static void Write(client2game.c2s.p0501_askSkillList.data obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(client2game.c2s.p0501_askSkillList.data))
		ThrowUnexpectedSubtype(typeof(client2game.c2s.p0501_askSkillList.data), obj.GetType());
		ProtoWriter.AppendExtensionData(obj,writer);
	}

	/// <summary>
	/// With no known fields there is no number check: every field goes straight to extension data,
	/// and the loop still consumes each one so the reader stays aligned.
	/// </summary>
	private static client2game.c2s.p0501_askSkillList.data Read(client2game.c2s.p0501_askSkillList.data obj,ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber=reader.ReadFieldHeader())>0) {
			if(obj==null)
			{
				client2game.c2s.p0501_askSkillList.data created=new client2game.c2s.p0501_askSkillList.data();
				ProtoReader.NoteObject(created,reader);
				obj=created;
			}
			reader.AppendExtensionData(obj);
		}
		if(obj!=null)return obj;
		else
		{
			client2game.c2s.p0501_askSkillList.data created=new client2game.c2s.p0501_askSkillList.data();
			ProtoReader.NoteObject(created,reader);
			return created;
		}
	}

	/// <summary>
	/// Like the skill-list request, the encoding consists only of the object's extension data.
	/// </summary>
	private static void Write(client2game.c2s.p0503_askSkillEquip.data obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(client2game.c2s.p0503_askSkillEquip.data))
		ThrowUnexpectedSubtype(typeof(client2game.c2s.p0503_askSkillEquip.data), obj.GetType());
		ProtoWriter.AppendExtensionData(obj,writer);
	}

	/// <summary>
	/// Every field is kept as extension data, and an empty payload still yields a registered
	/// default instance.
	/// </summary>
	private static client2game.c2s.p0503_askSkillEquip.data Read(client2game.c2s.p0503_askSkillEquip.data obj,ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber=reader.ReadFieldHeader())>0) {
			if(obj==null)
			{
				client2game.c2s.p0503_askSkillEquip.data created=new client2game.c2s.p0503_askSkillEquip.data();
				ProtoReader.NoteObject(created,reader);
				obj=created;
			}
			reader.AppendExtensionData(obj);
		}
		if(obj!=null)return obj;
		else
		{
			client2game.c2s.p0503_askSkillEquip.data created=new client2game.c2s.p0503_askSkillEquip.data();
			ProtoReader.NoteObject(created,reader);
			return created;
		}
	}

	/// <summary>
	/// pos as field 1 and skillTypeID as field 2, always both. For example, pos 2 and skillTypeID
	/// 1001 give 08 02 10 E9 07, since 1001 splits into the 7-bit groups 105 (with the continuation
	/// bit, E9) and 7.
	/// </summary>
	private static void Write(client2game.c2s.p0504_skillEmPos.data obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(client2game.c2s.p0504_skillEmPos.data))
		ThrowUnexpectedSubtype(typeof(client2game.c2s.p0504_skillEmPos.data), obj.GetType());
		int pos=obj.pos;
		ProtoWriter.WriteFieldHeader(1,WireType.Variant,writer);
		ProtoWriter.WriteInt32(pos,writer);
		int skillTypeID=obj.skillTypeID;
		ProtoWriter.WriteFieldHeader(2,WireType.Variant,writer);
		ProtoWriter.WriteInt32(skillTypeID,writer);
		ProtoWriter.AppendExtensionData(obj,writer);
	}

	/// <summary>
	/// Field 2 sets skillTypeID, field 1 sets pos, and other numbers are kept. A message that
	/// carries only field 1 leaves skillTypeID at its default or previous value.
	/// </summary>
	private static client2game.c2s.p0504_skillEmPos.data Read(client2game.c2s.p0504_skillEmPos.data obj,ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber=reader.ReadFieldHeader())>0) {
			if(fieldNumber!=1) {
				if(fieldNumber!=2) {
					if(obj==null)
					{
						client2game.c2s.p0504_skillEmPos.data created=new client2game.c2s.p0504_skillEmPos.data();
						ProtoReader.NoteObject(created,reader);
						obj=created;
					}
					reader.AppendExtensionData(obj);
					continue;
				}
				if(obj==null)
				{
					client2game.c2s.p0504_skillEmPos.data created=new client2game.c2s.p0504_skillEmPos.data();
					ProtoReader.NoteObject(created,reader);
					obj=created;
				}
				int skillTypeID=reader.ReadInt32();
				obj.skillTypeID=skillTypeID;
				continue;
			}
			if(obj==null)
			{
				client2game.c2s.p0504_skillEmPos.data created=new client2game.c2s.p0504_skillEmPos.data();
				ProtoReader.NoteObject(created,reader);
				obj=created;
			}
			int pos=reader.ReadInt32();
			obj.pos=pos;
		}
		if(obj!=null)return obj;
		else
		{
			client2game.c2s.p0504_skillEmPos.data created=new client2game.c2s.p0504_skillEmPos.data();
			ProtoReader.NoteObject(created,reader);
			return created;
		}
	}

	/// <summary>
	/// Only the position is sent, as field 1. It uses the same number and wire type as pos in the
	/// equip-position message.
	/// </summary>
	private static void Write(client2game.c2s.p0505_skillUnEmPos.data obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(client2game.c2s.p0505_skillUnEmPos.data))
		ThrowUnexpectedSubtype(typeof(client2game.c2s.p0505_skillUnEmPos.data), obj.GetType());
		int pos=obj.pos;
		ProtoWriter.WriteFieldHeader(1,WireType.Variant,writer);
		ProtoWriter.WriteInt32(pos,writer);
		ProtoWriter.AppendExtensionData(obj,writer);
	}

	/// <summary>
	/// Field 1 sets pos and everything else becomes extension data.
	/// </summary>
	private static client2game.c2s.p0505_skillUnEmPos.data Read(client2game.c2s.p0505_skillUnEmPos.data obj,ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber=reader.ReadFieldHeader())>0) {
			if(fieldNumber!=1) {
				if(obj==null)
				{
					client2game.c2s.p0505_skillUnEmPos.data created=new client2game.c2s.p0505_skillUnEmPos.data();
					ProtoReader.NoteObject(created,reader);
					obj=created;
				}
				reader.AppendExtensionData(obj);
				continue;
			}
			if(obj==null)
			{
				client2game.c2s.p0505_skillUnEmPos.data created=new client2game.c2s.p0505_skillUnEmPos.data();
				ProtoReader.NoteObject(created,reader);
				obj=created;
			}
			int pos=reader.ReadInt32();
			obj.pos=pos;
		}
		if(obj!=null)return obj;
		else
		{
			client2game.c2s.p0505_skillUnEmPos.data created=new client2game.c2s.p0505_skillUnEmPos.data();
			ProtoReader.NoteObject(created,reader);
			return created;
		}
	}

	/// <summary>
	/// skillTypeID is field 1 here but field 2 in the equip-position message. Field numbers belong
	/// to each message, so changing one means changing that message's reader and writer together.
	/// </summary>
	private static void Write(client2game.c2s.p0507_skillUpdate.data obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(client2game.c2s.p0507_skillUpdate.data))
		ThrowUnexpectedSubtype(typeof(client2game.c2s.p0507_skillUpdate.data), obj.GetType());
		int skillTypeID=obj.skillTypeID;
		ProtoWriter.WriteFieldHeader(1,WireType.Variant,writer);
		ProtoWriter.WriteInt32(skillTypeID,writer);
		ProtoWriter.AppendExtensionData(obj,writer);
	}

	/// <summary>
	/// Field 1 sets skillTypeID, and any other number is kept so that Write can re-emit it.
	/// </summary>
	private static client2game.c2s.p0507_skillUpdate.data Read(client2game.c2s.p0507_skillUpdate.data obj,ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber=reader.ReadFieldHeader())>0) {
			if(fieldNumber!=1) {
				if(obj==null)
				{
					client2game.c2s.p0507_skillUpdate.data created=new client2game.c2s.p0507_skillUpdate.data();
					ProtoReader.NoteObject(created,reader);
					obj=created;
				}
				reader.AppendExtensionData(obj);
				continue;
			}
			if(obj==null)
			{
				client2game.c2s.p0507_skillUpdate.data created=new client2game.c2s.p0507_skillUpdate.data();
				ProtoReader.NoteObject(created,reader);
				obj=created;
			}
			int skillTypeID=reader.ReadInt32();
			obj.skillTypeID=skillTypeID;
		}
		if(obj!=null)return obj;
		else
		{
			client2game.c2s.p0507_skillUpdate.data created=new client2game.c2s.p0507_skillUpdate.data();
			ProtoReader.NoteObject(created,reader);
			return created;
		}
	}

	/// <summary>
	/// A single int pos in field 1, written even when it is 0.
	/// </summary>
	private static void Write(client2game.c2s.p050B_activePos.data obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(client2game.c2s.p050B_activePos.data))
		ThrowUnexpectedSubtype(typeof(client2game.c2s.p050B_activePos.data), obj.GetType());
		int pos=obj.pos;
		ProtoWriter.WriteFieldHeader(1,WireType.Variant,writer);
		ProtoWriter.WriteInt32(pos,writer);
		ProtoWriter.AppendExtensionData(obj,writer);
	}

	/// <summary>
	/// Field 1 sets pos. A repeated field 1 overwrites the earlier value.
	/// </summary>
	private static client2game.c2s.p050B_activePos.data Read(client2game.c2s.p050B_activePos.data obj,ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber=reader.ReadFieldHeader())>0) {
			if(fieldNumber!=1) {
				if(obj==null)
				{
					client2game.c2s.p050B_activePos.data created=new client2game.c2s.p050B_activePos.data();
					ProtoReader.NoteObject(created,reader);
					obj=created;
				}
				reader.AppendExtensionData(obj);
				continue;
			}
			if(obj==null)
			{
				client2game.c2s.p050B_activePos.data created=new client2game.c2s.p050B_activePos.data();
				ProtoReader.NoteObject(created,reader);
				obj=created;
			}
			int pos=reader.ReadInt32();
			obj.pos=pos;
		}
		if(obj!=null)return obj;
		else
		{
			client2game.c2s.p050B_activePos.data created=new client2game.c2s.p050B_activePos.data();
			ProtoReader.NoteObject(created,reader);
			return created;
		}
	}

	/// <summary>
	/// A single int id in field 1, always written.
	/// </summary>
	private static void Write(client2game.c2s.p0601_askCacheTalk.data obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(client2game.c2s.p0601_askCacheTalk.data))
		ThrowUnexpectedSubtype(typeof(client2game.c2s.p0601_askCacheTalk.data), obj.GetType());
		int id=obj.id;
		ProtoWriter.WriteFieldHeader(1,WireType.Variant,writer);
		ProtoWriter.WriteInt32(id,writer);
		ProtoWriter.AppendExtensionData(obj,writer);
	}

	/// <summary>
	/// Field 1 sets id, other fields are kept, and an empty payload gives a default instance with
	/// id 0.
	/// </summary>
	private static client2game.c2s.p0601_askCacheTalk.data Read(client2game.c2s.p0601_askCacheTalk.data obj,ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber=reader.ReadFieldHeader())>0) {
			if(fieldNumber!=1) {
				if(obj==null)
				{
					client2game.c2s.p0601_askCacheTalk.data created=new client2game.c2s.p0601_askCacheTalk.data();
					ProtoReader.NoteObject(created,reader);
					obj=created;
				}
				reader.AppendExtensionData(obj);
				continue;
			}
			if(obj==null)
			{
				client2game.c2s.p0601_askCacheTalk.data created=new client2game.c2s.p0601_askCacheTalk.data();
				ProtoReader.NoteObject(created,reader);
				obj=created;
			}
			int id=reader.ReadInt32();
			obj.id=id;
		}
		if(obj!=null)return obj;
		else
		{
			client2game.c2s.p0601_askCacheTalk.data created=new client2game.c2s.p0601_askCacheTalk.data();
			ProtoReader.NoteObject(created,reader);
			return created;
		}
	}

	/// <summary>
	/// The string field is written only when info is non-null. Its header is 0A (field 1,
	/// length-delimited type 2), followed by a varint byte count and the UTF-8 bytes, so "hi"
	/// becomes 0A 02 68 69. A null info produces no field at all, while an empty string produces 0A
	/// 00.
	/// </summary>
	private static void Write(client2game.c2s.p0602_worldTalk.data obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(client2game.c2s.p0602_worldTalk.data))
		ThrowUnexpectedSubtype(typeof(client2game.c2s.p0602_worldTalk.data), obj.GetType());
		string info=obj.info;
		if(info!=null)
		{
			ProtoWriter.WriteFieldHeader(1,WireType.String,writer);
			ProtoWriter.WriteString(info,writer);
		}
		ProtoWriter.AppendExtensionData(obj,writer);
	}

	/// <summary>
	/// Field 1 is read as a length-prefixed string, and other numbers are kept as extension data.
	/// </summary>
	private static client2game.c2s.p0602_worldTalk.data Read(client2game.c2s.p0602_worldTalk.data obj,ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber=reader.ReadFieldHeader())>0) {
			if(fieldNumber!=1) {
				if(obj==null)
				{
					client2game.c2s.p0602_worldTalk.data created=new client2game.c2s.p0602_worldTalk.data();
					ProtoReader.NoteObject(created,reader);
					obj=created;
				}
				reader.AppendExtensionData(obj);
				continue;
			}
			if(obj==null)
			{
				client2game.c2s.p0602_worldTalk.data created=new client2game.c2s.p0602_worldTalk.data();
				ProtoReader.NoteObject(created,reader);
				obj=created;
			}
			string info=reader.ReadString();
			// Only a non-null result replaces info, so merging into an existing object never sets
			// info to null.
			if(info!=null)obj.info=info;
		}
		if(obj!=null)return obj;
		else
		{
			client2game.c2s.p0602_worldTalk.data created=new client2game.c2s.p0602_worldTalk.data();
			ProtoReader.NoteObject(created,reader);
			return created;
		}
	}

	/// <summary>
	/// cid always goes out as field 1. info goes out as field 2 (header 12) only when non-null. cid
	/// 7 with "ok" gives 08 07 12 02 6F 6B.
	/// </summary>
	private static void Write(client2game.c2s.p0603_privateTalk.data obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(client2game.c2s.p0603_privateTalk.data))
		ThrowUnexpectedSubtype(typeof(client2game.c2s.p0603_privateTalk.data), obj.GetType());
		int cid=obj.cid;
		ProtoWriter.WriteFieldHeader(1,WireType.Variant,writer);
		ProtoWriter.WriteInt32(cid,writer);
		string info=obj.info;
		if(info!=null)
		{
			ProtoWriter.WriteFieldHeader(2,WireType.String,writer);
			ProtoWriter.WriteString(info,writer);
		}
		ProtoWriter.AppendExtensionData(obj,writer);
	}

	/// <summary>
	/// Field 2 is read as a string and field 1 as an int. The continue after the string branch
	/// keeps control from falling into the cid read.
	/// </summary>
	private static client2game.c2s.p0603_privateTalk.data Read(client2game.c2s.p0603_privateTalk.data obj,ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber=reader.ReadFieldHeader())>0) {
			if(fieldNumber!=1) {
				if(fieldNumber!=2) {
					if(obj==null)
					{
						client2game.c2s.p0603_privateTalk.data created=new client2game.c2s.p0603_privateTalk.data();
						ProtoReader.NoteObject(created,reader);
						obj=created;
					}
					reader.AppendExtensionData(obj);
					continue;
				}
				if(obj==null)
				{
					client2game.c2s.p0603_privateTalk.data created=new client2game.c2s.p0603_privateTalk.data();
					ProtoReader.NoteObject(created,reader);
					obj=created;
				}
				string info=reader.ReadString();
				if(info!=null)obj.info=info;
				continue;
			}
			if(obj==null)
			{
				client2game.c2s.p0603_privateTalk.data created=new client2game.c2s.p0603_privateTalk.data();
				ProtoReader.NoteObject(created,reader);
				obj=created;
			}
			int cid=reader.ReadInt32();
			obj.cid=cid;
		}
		if(obj!=null)return obj;
		else
		{
			client2game.c2s.p0603_privateTalk.data created=new client2game.c2s.p0603_privateTalk.data();
			ProtoReader.NoteObject(created,reader);
			return created;
		}
	}

	/// <summary>
	/// No known fields, so the encoding is only the object's extension data.
	/// </summary>
	private static void Write(client2game.c2s.p0701_askQuest.data obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(client2game.c2s.p0701_askQuest.data))
		ThrowUnexpectedSubtype(typeof(client2game.c2s.p0701_askQuest.data), obj.GetType());
		ProtoWriter.AppendExtensionData(obj,writer);
	}

	/// <summary>
	/// All fields are kept as extension data, and the result is never null.
	/// </summary>
	private static client2game.c2s.p0701_askQuest.data Read(client2game.c2s.p0701_askQuest.data obj,ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber=reader.ReadFieldHeader())>0) {
			if(obj==null)
			{
				client2game.c2s.p0701_askQuest.data created=new client2game.c2s.p0701_askQuest.data();
				ProtoReader.NoteObject(created,reader);
				obj=created;
			}
			reader.AppendExtensionData(obj);
		}
		if(obj!=null)return obj;
		else
		{
			client2game.c2s.p0701_askQuest.data created=new client2game.c2s.p0701_askQuest.data();
			ProtoReader.NoteObject(created,reader);
			return created;
		}
	}

	/// <summary>
	/// A single int id in field 1, always written.
	/// </summary>
	private static void Write(client2game.c2s.p0703_acceptQuest.data obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(client2game.c2s.p0703_acceptQuest.data))
		ThrowUnexpectedSubtype(typeof(client2game.c2s.p0703_acceptQuest.data), obj.GetType());
		int id=obj.id;
		ProtoWriter.WriteFieldHeader(1,WireType.Variant,writer);
		ProtoWriter.WriteInt32(id,writer);
		ProtoWriter.AppendExtensionData(obj,writer);
	}

	/// <summary>
	/// Field 1 sets id, and any other number is kept.
	/// </summary>
	private static client2game.c2s.p0703_acceptQuest.data Read(client2game.c2s.p0703_acceptQuest.data obj,ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber=reader.ReadFieldHeader())>0) {
			if(fieldNumber!=1) {
				if(obj==null)
				{
					client2game.c2s.p0703_acceptQuest.data created=new client2game.c2s.p0703_acceptQuest.data();
					ProtoReader.NoteObject(created,reader);
					obj=created;
				}
				reader.AppendExtensionData(obj);
				continue;
			}
			if(obj==null)
			{
				client2game.c2s.p0703_acceptQuest.data created=new client2game.c2s.p0703_acceptQuest.data();
				ProtoReader.NoteObject(created,reader);
				obj=created;
			}
			int id=reader.ReadInt32();
			obj.id=id;
		}
		if(obj!=null)return obj;
		else
		{
			client2game.c2s.p0703_acceptQuest.data created=new client2game.c2s.p0703_acceptQuest.data();
			ProtoReader.NoteObject(created,reader);
			return created;
		}
	}

	/// <summary>
	/// Same single-field layout as the accept request, with id in field 1.
	/// </summary>
	private static void Write(client2game.c2s.p0704_giveupQuest.data obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(client2game.c2s.p0704_giveupQuest.data))
		ThrowUnexpectedSubtype(typeof(client2game.c2s.p0704_giveupQuest.data), obj.GetType());
		int id=obj.id;
		ProtoWriter.WriteFieldHeader(1,WireType.Variant,writer);
		ProtoWriter.WriteInt32(id,writer);
		ProtoWriter.AppendExtensionData(obj,writer);
	}

	/// <summary>
	/// Field 1 sets id. Unknown fields are stored so that a later Write keeps them.
	/// </summary>
	private static client2game.c2s.p0704_giveupQuest.data Read(client2game.c2s.p0704_giveupQuest.data obj,ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber=reader.ReadFieldHeader())>0) {
			if(fieldNumber!=1) {
				if(obj==null)
				{
					client2game.c2s.p0704_giveupQuest.data created=new client2game.c2s.p0704_giveupQuest.data();
					ProtoReader.NoteObject(created,reader);
					obj=created;
				}
				reader.AppendExtensionData(obj);
				continue;
			}
			if(obj==null)
			{
				client2game.c2s.p0704_giveupQuest.data created=new client2game.c2s.p0704_giveupQuest.data();
				ProtoReader.NoteObject(created,reader);
				obj=created;
			}
			int id=reader.ReadInt32();
			obj.id=id;
		}
		if(obj!=null)return obj;
		else
		{
			client2game.c2s.p0704_giveupQuest.data created=new client2game.c2s.p0704_giveupQuest.data();
			ProtoReader.NoteObject(created,reader);
			return created;
		}
	}

	/// <summary>
	/// Three ints are always written in the order eventType, id, value, as fields 1, 2 and 3
	/// (headers 08, 10, 18). eventType 1, id 20 and value -1 give 08 01 10 14 18 followed by ten
	/// bytes, because a negative int32 becomes a 10-byte varint.
	/// </summary>
	private static void Write(client2game.c2s.p0709_questEvent.data obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(client2game.c2s.p0709_questEvent.data))
		ThrowUnexpectedSubtype(typeof(client2game.c2s.p0709_questEvent.data), obj.GetType());
		int eventType=obj.eventType;
		ProtoWriter.WriteFieldHeader(1,WireType.Variant,writer);
		ProtoWriter.WriteInt32(eventType,writer);
		int id=obj.id;
		ProtoWriter.WriteFieldHeader(2,WireType.Variant,writer);
		ProtoWriter.WriteInt32(id,writer);
		int value=obj.value;
		ProtoWriter.WriteFieldHeader(3,WireType.Variant,writer);
		ProtoWriter.WriteInt32(value,writer);
		// Kept unknown fields follow field 3, after all the known fields.
		ProtoWriter.AppendExtensionData(obj,writer);
	}
}
