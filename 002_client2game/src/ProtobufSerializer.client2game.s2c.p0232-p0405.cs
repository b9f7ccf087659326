/*
 * Each Write method first rejects any runtime subtype, then emits every field in ascending
 * field-number order as a header followed by its value, sends nested records through
 * StartSubItem/EndSubItem, and ends by replaying stored extension data. Each Read method loops
 * over field headers until the reader reports zero. It creates and registers the target object the
 * first time it needs one, so even a message with no fields yields a non-null instance. Nested
 * soldier and item records are passed to the Write/Read overloads for the core types, so both
 * sides must agree on field numbers and wire types. Repeated integers are written as one header
 * per value, but the readers accept either the unpacked or the packed form.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel
{
	/// <summary>
	/// Fills instance, or a new object when null is passed, from the current message: field 1 goes
	/// to mainId and field 2 to paragonId, both as varint int32. For the bytes 08 05 10 09 the loop
	/// sets mainId to 5, then paragonId to 9, then stops. If a field number appears twice, the
	/// later value overwrites the earlier one.
	/// </summary>
	private static client2game.s2c.p0232_fbInfo.data Read(client2game.s2c.p0232_fbInfo.data instance, ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, and that is the
		// only way this loop ends. Both continue and break return here to read the next header.
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		switch(fieldNumber)
		{
		case 1:
			// The object is created at the first field, so a caller can pass an existing instance
			// to merge into. NoteObject registers the new object with the reader before any of its
			// fields are filled.
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0232_fbInfo.data(), source);
			{
				instance.mainId = source.ReadInt32();
			}
			continue;
		case 2:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0232_fbInfo.data(), source);
			{
				instance.paragonId = source.ReadInt32();
			}
			continue;
		default:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0232_fbInfo.data(), source);
			// Unknown field numbers are kept: AppendExtensionData copies the raw field into the
			// instance's extension storage, and the matching writer replays it. A field this code
			// does not know therefore survives a read-then-write round trip.
			source.AppendExtensionData(instance);
			break;
		}
		// Reached when the message had no fields at all, for example zero-length input, so the
		// method never returns null.
		if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0232_fbInfo.data(), source);
		return instance;
	}

	/// <summary>
	/// Writes times as varint field 1. Values equal to the default are not skipped, so times = 0
	/// still costs two bytes (08 00) and times = 3 gives 08 03.
	/// </summary>
	private static void Write(client2game.s2c.p0234_buyRewardTimes.data instance, ProtoWriter dest)
	{
		// Only the exact type is accepted, because only this type's fields would be written. An
		// instance of a subclass throws through ThrowUnexpectedSubtype.
		if(instance.GetType() != typeof(client2game.s2c.p0234_buyRewardTimes.data)) TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p0234_buyRewardTimes.data), instance.GetType());
		{
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.times, dest);
		}
		// Extension data is written last, after all known fields. It re-emits whatever unknown
		// fields an earlier Read stored on this instance.
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Mirrors the writer above: field 1 is read into times, and any other field number is kept as
	/// extension data.
	/// </summary>
	private static client2game.s2c.p0234_buyRewardTimes.data Read(client2game.s2c.p0234_buyRewardTimes.data instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		switch(fieldNumber)
		{
		case 1:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0234_buyRewardTimes.data(), source);
			{
				instance.times = source.ReadInt32();
			}
			continue;
		default:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0234_buyRewardTimes.data(), source);
			source.AppendExtensionData(instance);
			break;
		}
		if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0234_buyRewardTimes.data(), source);
		return instance;
	}

	/// <summary>
	/// Writes id as field 1 (header 0x08) and then grade as field 2 (header 0x10). With id 4 and
	/// grade 2 the body is 08 04 10 02.
	/// </summary>
	private static void Write(client2game.s2c.p0236_fbGrade.data instance, ProtoWriter dest)
	{
		if(instance.GetType() != typeof(client2game.s2c.p0236_fbGrade.data)) TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p0236_fbGrade.data), instance.GetType());
		{
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.id, dest);
		}
		{
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.grade, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// The order of fields on the wire does not matter, because each case assigns by field number.
	/// A field that is absent leaves the instance's current value in place.
	/// </summary>
	private static client2game.s2c.p0236_fbGrade.data Read(client2game.s2c.p0236_fbGrade.data instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		switch(fieldNumber)
		{
		case 1:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0236_fbGrade.data(), source);
			{
				instance.id = source.ReadInt32();
			}
			continue;
		case 2:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0236_fbGrade.data(), source);
			{
				instance.grade = source.ReadInt32();
			}
			continue;
		default:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0236_fbGrade.data(), source);
			source.AppendExtensionData(instance);
			break;
		}
		if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0236_fbGrade.data(), source);
		return instance;
	}

	/// <summary>
	/// Each soldier is written as its own length-delimited field 1 record (header 0x0A). Three
	/// soldiers therefore produce three separate 0x0A records, not one combined block.
	/// </summary>
	private static void Write(client2game.s2c.p0302_soldiers.data instance, ProtoWriter dest)
	{
		if(instance.GetType() != typeof(client2game.s2c.p0302_soldiers.data)) TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p0302_soldiers.data), instance.GetType());
		{
			List<core.soldierInfo.data> list = instance.soldiers;
			// A null list is skipped entirely, and no field 1 is emitted.
			if(list != null)
			foreach(core.soldierInfo.data entry in list)
			{
				ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				// StartSubItem reserves the length prefix, and EndSubItem fills it in after the
				// nested Write has produced the entry's bytes. The three calls must stay paired
				// and in this order.
				ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(entry, dest);
				Write(entry, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Collects the repeated field 1 records into soldiers, decoding each one with the
	/// core.soldierInfo.data reader.
	/// </summary>
	private static client2game.s2c.p0302_soldiers.data Read(client2game.s2c.p0302_soldiers.data instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		switch(fieldNumber)
		{
		case 1:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0302_soldiers.data(), source);
			{
				List<core.soldierInfo.data> list = instance.soldiers;
				if(list == null) list = new List<core.soldierInfo.data>();
				// The current field number is saved so the do/while can consume consecutive field
				// 1 records without going back to the outer switch. TryReadFieldHeader advances
				// only when the next header carries that same number; otherwise the outer loop
				// reads it.
				int num = source.FieldNumber;
				do
				{
					// StartSubItem limits the nested Read to this record's length-prefixed bytes,
					// and EndSubItem returns to the enclosing message's bounds.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					// Passing null makes the nested reader build a new entry for every record, so
					// records are never merged into one another.
					core.soldierInfo.data entry = Read((core.soldierInfo.data)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					list.Add(entry);
				}
				while(source.TryReadFieldHeader(num));
			}
			continue;
		default:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0302_soldiers.data(), source);
			source.AppendExtensionData(instance);
			break;
		}
		if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0302_soldiers.data(), source);
		return instance;
	}

	/// <summary>
	/// Writes the single soldier as field 1 when one is present. A null soldier leaves the field
	/// out, so the body may hold nothing but extension data.
	/// </summary>
	private static void Write(client2game.s2c.p0303_soldier.data instance, ProtoWriter dest)
	{
		if(instance.GetType() != typeof(client2game.s2c.p0303_soldier.data)) TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p0303_soldier.data), instance.GetType());
		{
			core.soldierInfo.data obj = instance.soldier;
			if(obj != null)
			{
				ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(obj, dest);
				Write(obj, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static client2game.s2c.p0303_soldier.data Read(client2game.s2c.p0303_soldier.data instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		switch(fieldNumber)
		{
		case 1:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0303_soldier.data(), source);
			{
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
				// The existing soldier is passed in, so a second field 1 record merges into it
				// instead of replacing it, as protobuf does for embedded messages that repeat.
				core.soldierInfo.data tmp = Read(instance.soldier, source);
				ProtoBuf.ProtoReader.EndSubItem(token, source);
				// The field is assigned only when the nested reader returned an object, so an
				// existing soldier is never overwritten with null.
				if(tmp != null) instance.soldier = tmp;
			}
			continue;
		default:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0303_soldier.data(), source);
			source.AppendExtensionData(instance);
			break;
		}
		if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0303_soldier.data(), source);
		return instance;
	}

	/// <summary>
	/// Writes sid and then isActive as varint fields 1 and 2. isActive travels as an int32, not a
	/// bool, so sid 7 with isActive 1 gives 08 07 10 01, and any other integer passes through
	/// unchanged.
	/// </summary>
	private static void Write(client2game.s2c.p0306_soldierActive.data instance, ProtoWriter dest)
	{
		if(instance.GetType() != typeof(client2game.s2c.p0306_soldierActive.data)) TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p0306_soldierActive.data), instance.GetType());
		{
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.sid, dest);
		}
		{
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.isActive, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static client2game.s2c.p0306_soldierActive.data Read(client2game.s2c.p0306_soldierActive.data instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		switch(fieldNumber)
		{
		case 1:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0306_soldierActive.data(), source);
			{
				instance.sid = source.ReadInt32();
			}
			continue;
		case 2:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0306_soldierActive.data(), source);
			{
				instance.isActive = source.ReadInt32();
			}
			continue;
		default:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0306_soldierActive.data(), source);
			source.AppendExtensionData(instance);
			break;
		}
		if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0306_soldierActive.data(), source);
		return instance;
	}

	/// <summary>
	/// Each sid is written unpacked, one varint field 1 per value, so sids [3, 7] become 08 03 08
	/// 07. The reader below also accepts the packed form, so its input does not have to match this
	/// output byte for byte.
	/// </summary>
	private static void Write(client2game.s2c.p0308_soldierEmbattle.data instance, ProtoWriter dest)
	{
		if(instance.GetType() != typeof(client2game.s2c.p0308_soldierEmbattle.data)) TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p0308_soldierEmbattle.data), instance.GetType());
		{
			List<int> list = instance.sids;
			if(list != null)
			foreach(int entry in list)
			{
				ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoWriter.WriteInt32(entry, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static client2game.s2c.p0308_soldierEmbattle.data Read(client2game.s2c.p0308_soldierEmbattle.data instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		switch(fieldNumber)
		{
		case 1:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0308_soldierEmbattle.data(), source);
			{
				List<int> list = instance.sids;
				if(list == null) list = new List<int>();
				// The wire type tells apart the two encodings of a repeated int32. Variant means
				// separate values, each with its own header. String means one packed,
				// length-delimited block of varints, for example 0A 02 03 07 for [3, 7].
				if(source.WireType != ProtoBuf.WireType.String)
				{
					// Unpacked path: reads the first value under the header already consumed, then
					// keeps reading while the next header is also field 1.
					int num = source.FieldNumber;
					do
					{
						list.Add(source.ReadInt32());
					}
					while(source.TryReadFieldHeader(num));
				} else {
					var token = ProtoBuf.ProtoReader.StartSubItem(source);
					// Packed path: HasSubValue stays true while bytes remain inside the block, so
					// a zero-length block adds nothing.
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						list.Add(source.ReadInt32());
					}
					ProtoBuf.ProtoReader.EndSubItem(token, source);
				}
			}
			continue;
		default:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0308_soldierEmbattle.data(), source);
			source.AppendExtensionData(instance);
			break;
		}
		if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0308_soldierEmbattle.data(), source);
		return instance;
	}

	/// <summary>
	/// Writes sid, nextID and leftSec as varint fields 1, 2 and 3 (headers 0x08, 0x10, 0x18).
	/// WriteInt32 sign-extends a negative value such as -1 to a ten-byte varint, and ReadInt32
	/// turns it back into -1.
	/// </summary>
	private static void Write(client2game.s2c.p030A_soldierUpdate.data instance, ProtoWriter dest)
	{
		if(instance.GetType() != typeof(client2game.s2c.p030A_soldierUpdate.data)) TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p030A_soldierUpdate.data), instance.GetType());
		{
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.sid, dest);
		}
		{
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.nextID, dest);
		}
		{
			ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.leftSec, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads the three int32 fields by number. When merging into an existing object, any field
	/// missing from the message keeps its old value.
	/// </summary>
	private static client2game.s2c.p030A_soldierUpdate.data Read(client2game.s2c.p030A_soldierUpdate.data instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		switch(fieldNumber)
		{
		case 1:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p030A_soldierUpdate.data(), source);
			{
				instance.sid = source.ReadInt32();
			}
			continue;
		case 2:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p030A_soldierUpdate.data(), source);
			{
				instance.nextID = source.ReadInt32();
			}
			continue;
		case 3:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p030A_soldierUpdate.data(), source);
			{
				instance.leftSec = source.ReadInt32();
			}
			continue;
		default:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p030A_soldierUpdate.data(), source);
			source.AppendExtensionData(instance);
			break;
		}
		if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p030A_soldierUpdate.data(), source);
		return instance;
	}

	/// <summary>
	/// p030C_soldierDoUpdate and p030E_soldierInit carry the same fields, sid and curSoldierID,
	/// under the same numbers, so their bytes are identical. Only the type the caller chooses tells
	/// them apart.
	/// </summary>
	private static void Write(client2game.s2c.p030C_soldierDoUpdate.data instance, ProtoWriter dest)
	{
		if(instance.GetType() != typeof(client2game.s2c.p030C_soldierDoUpdate.data)) TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p030C_soldierDoUpdate.data), instance.GetType());
		{
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.sid, dest);
		}
		{
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.curSoldierID, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static client2game.s2c.p030C_soldierDoUpdate.data Read(client2game.s2c.p030C_soldierDoUpdate.data instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		switch(fieldNumber)
		{
		case 1:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p030C_soldierDoUpdate.data(), source);
			{
				instance.sid = source.ReadInt32();
			}
			continue;
		case 2:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p030C_soldierDoUpdate.data(), source);
			{
				instance.curSoldierID = source.ReadInt32();
			}
			continue;
		default:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p030C_soldierDoUpdate.data(), source);
			source.AppendExtensionData(instance);
			break;
		}
		if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p030C_soldierDoUpdate.data(), source);
		return instance;
	}

	private static void Write(client2game.s2c.p030E_soldierInit.data instance, ProtoWriter dest)
	{
		if(instance.GetType() != typeof(client2game.s2c.p030E_soldierInit.data)) TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p030E_soldierInit.data), instance.GetType());
		{
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.sid, dest);
		}
		{
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.curSoldierID, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static client2game.s2c.p030E_soldierInit.data Read(client2game.s2c.p030E_soldierInit.data instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		switch(fieldNumber)
		{
		case 1:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p030E_soldierInit.data(), source);
			{
				instance.sid = source.ReadInt32();
			}
			continue;
		case 2:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p030E_soldierInit.data(), source);
			{
				instance.curSoldierID = source.ReadInt32();
			}
			continue;
		default:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p030E_soldierInit.data(), source);
			source.AppendExtensionData(instance);
			break;
		}
		if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p030E_soldierInit.data(), source);
		return instance;
	}

	/// <summary>
	/// Same layout as the soldiers writer, but for core.itemInfo.data entries: one length-delimited
	/// field 1 record per item, framed by StartSubItem/EndSubItem and filled by the core item
	/// Write.
	/// </summary>
	private static void Write(client2game.s2c.p0402_ItemsList.data instance, ProtoWriter dest)
	{
		if(instance.GetType() != typeof(client2game.s2c.p0402_ItemsList.data)) TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p0402_ItemsList.data), instance.GetType());
		{
			List<core.itemInfo.data> list = instance.itemlist;
			if(list != null)
			foreach(core.itemInfo.data entry in list)
			{
				ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(entry, dest);
				Write(entry, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads consecutive field 1 records into itemlist. Each record becomes a new entry, because
	/// null is passed to the nested Read.
	/// </summary>
	private static client2game.s2c.p0402_ItemsList.data Read(client2game.s2c.p0402_ItemsList.data instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		switch(fieldNumber)
		{
		case 1:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0402_ItemsList.data(), source);
			{
				List<core.itemInfo.data> list = instance.itemlist;
				if(list == null) list = new List<core.itemInfo.data>();
				int num = source.FieldNumber;
				do
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					core.itemInfo.data entry = Read((core.itemInfo.data)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					list.Add(entry);
				}
				while(source.TryReadFieldHeader(num));
			}
			continue;
		default:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0402_ItemsList.data(), source);
			source.AppendExtensionData(instance);
			break;
		}
		if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0402_ItemsList.data(), source);
		return instance;
	}

	/// <summary>
	/// Writes equipItemIDList unpacked, one varint header per id, as the sids writer does. The
	/// reader accepts field 1 either packed or unpacked.
	/// </summary>
	private static void Write(client2game.s2c.p0404_equipItemList.data instance, ProtoWriter dest)
	{
		if(instance.GetType() != typeof(client2game.s2c.p0404_equipItemList.data)) TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p0404_equipItemList.data), instance.GetType());
		{
			List<int> list = instance.equipItemIDList;
			if(list != null)
			foreach(int entry in list)
			{
				ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoWriter.WriteInt32(entry, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static client2game.s2c.p0404_equipItemList.data Read(client2game.s2c.p0404_equipItemList.data instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		switch(fieldNumber)
		{
		case 1:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0404_equipItemList.data(), source);
			{
				List<int> list = instance.equipItemIDList;
				if(list == null) list = new List<int>();
				// Same dual-format handling as the sids reader: a String wire type means one
				// packed block, and any other wire type means a run of separate varints.
				if(source.WireType != ProtoBuf.WireType.String)
				{
					int num = source.FieldNumber;
					do
					{
						list.Add(source.ReadInt32());
					}
					while(source.TryReadFieldHeader(num));
				} else {
					var token = ProtoBuf.ProtoReader.StartSubItem(source);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						list.Add(source.ReadInt32());
					}
					ProtoBuf.ProtoReader.EndSubItem(token, source);
				}
			}
			continue;
		default:
			if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0404_equipItemList.data(), source);
			source.AppendExtensionData(instance);
			break;
		}
		if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new client2game.s2c.p0404_equipItemList.data(), source);
		return instance;
	}

	/// <summary>
	/// Writes itemList as repeated length-delimited field 1, the same wire layout as
	/// p0402_ItemsList, so either type's reader can decode the other's bytes. The member here is
	/// itemList, with a capital L.
	/// </summary>
	private static void Write(client2game.s2c.p0405_itemRefresh.data instance, ProtoWriter dest)
	{
		if(instance.GetType() != typeof(client2game.s2c.p0405_itemRefresh.data)) TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p0405_itemRefresh.data), instance.GetType());
		{
			List<core.itemInfo.data> list = instance.itemList;
			if(list != null)
			foreach(core.itemInfo.data entry in list)
			{
				ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(entry, dest);
				Write(entry, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		// As in every writer here, extension data is appended only after all item records.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
}
