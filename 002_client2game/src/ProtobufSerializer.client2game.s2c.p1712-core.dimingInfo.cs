/*
 * Reads and writes the protocol buffer encoding of several server-to-client message types and two
 * core records, with one static Write and one static Read overload per type on the partial
 * serializer model. Each Write emits known fields in ascending field number and then appends any
 * unknown fields kept from an earlier read. Each Read loops over field headers until the reader
 * reports the end of the current message, creating the target instance the first time it is
 * needed. Nested records are framed with sub-item tokens and handled by calling the matching
 * overload for the nested type, so these methods call one another.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel
{

	/// <summary>
	/// Merges fields from the reader into value, or into a new instance when value is null, and
	/// returns that instance. Only field 1 is known here, and a repeated field 1 overwrites the
	/// earlier cid because each occurrence is simply assigned.
	/// </summary>
	private static client2game.s2c.p1712_guildExitResult.data Read(client2game.s2c.p1712_guildExitResult.data value, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader yields the next field number, and zero once the enclosing message or
		// sub-item ends, which ends the loop.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				// The instance is created lazily and registered with NoteObject before any field
				// is stored, so the reader's object tracking holds the same object the caller gets
				// back.
				if (value == null)
				{
					client2game.s2c.p1712_guildExitResult.data created = new client2game.s2c.p1712_guildExitResult.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				// cid is read as a varint int32, the same encoding the matching Write overloads
				// use for int fields.
				value.cid = reader.ReadInt32();
				break;
			// Unknown field numbers are kept as extension data on the instance rather than
			// dropped, so a later Write of the same object can emit them again.
			default:
				if (value == null)
				{
					client2game.s2c.p1712_guildExitResult.data created = new client2game.s2c.p1712_guildExitResult.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				reader.AppendExtensionData(value);
				break;
			}
		}
		// An empty message produces no headers at all; this still returns a fresh, registered
		// instance rather than null.
		if (value == null)
		{
			client2game.s2c.p1712_guildExitResult.data result = new client2game.s2c.p1712_guildExitResult.data();
			ProtoReader.NoteObject(result, reader);
			value = result;
		}
		return value;
	}

	/// <summary>
	/// The exact-type check rejects derived types by throwing through ThrowUnexpectedSubtype,
	/// because only the fields declared on this type would be written. value must be non-null,
	/// since GetType is called on it first.
	/// </summary>
	private static void Write(client2game.s2c.p1713_guildNewMaster.data value, ProtoWriter writer)
	{
		if (object.ReferenceEquals(value.GetType(), typeof(client2game.s2c.p1713_guildNewMaster.data)))
		{
			int cid = value.cid;
			// cid is written even when it is zero. Example: cid 5 gives the tag byte 0x08 (field 1
			// shifted left three bits, wire type 0) followed by 0x05.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(cid, writer);
			string name = value.name;
			// A null name writes nothing, so a reader leaves name as the new instance holds it; an
			// empty string is still written as field 2 with length zero.
			if (name != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(name, writer);
			}
			// Extension data captured by the Read overload goes last, after all known fields.
			ProtoWriter.AppendExtensionData(value, writer);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p1713_guildNewMaster.data), value.GetType());
		}
	}

	/// <summary>
	/// Accepts fields 1 and 2 in any order; each case creates the instance on first use, the same
	/// way as the other cases.
	/// </summary>
	private static client2game.s2c.p1713_guildNewMaster.data Read(client2game.s2c.p1713_guildNewMaster.data value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (value == null)
				{
					client2game.s2c.p1713_guildNewMaster.data created = new client2game.s2c.p1713_guildNewMaster.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.cid = reader.ReadInt32();
				break;
			case 2:
				if (value == null)
				{
					client2game.s2c.p1713_guildNewMaster.data created = new client2game.s2c.p1713_guildNewMaster.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				// Field 2 arrives with tag byte 0x12 (field 2, wire type 2) followed by a length
				// prefix and the string bytes.
				value.name = reader.ReadString();
				break;
			default:
				if (value == null)
				{
					client2game.s2c.p1713_guildNewMaster.data created = new client2game.s2c.p1713_guildNewMaster.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				reader.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			client2game.s2c.p1713_guildNewMaster.data result = new client2game.s2c.p1713_guildNewMaster.data();
			ProtoReader.NoteObject(result, reader);
			value = result;
		}
		return value;
	}

	/// <summary>
	/// Both cid and result are written unconditionally, so a zero in either still appears on the
	/// wire, unlike the zero-skipping core records further down.
	/// </summary>
	private static void Write(client2game.s2c.p1716_acceptJoinResult.data value, ProtoWriter writer)
	{
		if (object.ReferenceEquals(value.GetType(), typeof(client2game.s2c.p1716_acceptJoinResult.data)))
		{
			int cid = value.cid;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(cid, writer);
			int result = value.result;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(result, writer);
			ProtoWriter.AppendExtensionData(value, writer);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p1716_acceptJoinResult.data), value.GetType());
		}
	}

	private static client2game.s2c.p1716_acceptJoinResult.data Read(client2game.s2c.p1716_acceptJoinResult.data value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (value == null)
				{
					client2game.s2c.p1716_acceptJoinResult.data created = new client2game.s2c.p1716_acceptJoinResult.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.cid = reader.ReadInt32();
				break;
			case 2:
				if (value == null)
				{
					client2game.s2c.p1716_acceptJoinResult.data created = new client2game.s2c.p1716_acceptJoinResult.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				// Field 2 fills result; the local named result in the final block is a separate
				// variable holding a new instance only when nothing was read.
				value.result = reader.ReadInt32();
				break;
			default:
				if (value == null)
				{
					client2game.s2c.p1716_acceptJoinResult.data created = new client2game.s2c.p1716_acceptJoinResult.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				reader.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			client2game.s2c.p1716_acceptJoinResult.data result = new client2game.s2c.p1716_acceptJoinResult.data();
			ProtoReader.NoteObject(result, reader);
			value = result;
		}
		return value;
	}

	/// <summary>
	/// Writes four int32 fields numbered 1 to 4, each always present. A negative value takes ten
	/// bytes as a varint because int32 is sign-extended to 64 bits before encoding.
	/// </summary>
	private static void Write(client2game.s2c.p1717_requestJoinGuildResult.data value, ProtoWriter writer)
	{
		if (object.ReferenceEquals(value.GetType(), typeof(client2game.s2c.p1717_requestJoinGuildResult.data)))
		{
			int guildID = value.guildID;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(guildID, writer);
			int joinType = value.joinType;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(joinType, writer);
			int joinLv = value.joinLv;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(joinLv, writer);
			int numberCnt = value.numberCnt;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(numberCnt, writer);
			ProtoWriter.AppendExtensionData(value, writer);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p1717_requestJoinGuildResult.data), value.GetType());
		}
	}

	/// <summary>
	/// Fields may arrive in any order, and absent ones keep the instance's current value; when the
	/// caller supplies value, this merges into it rather than resetting it.
	/// </summary>
	private static client2game.s2c.p1717_requestJoinGuildResult.data Read(client2game.s2c.p1717_requestJoinGuildResult.data value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (value == null)
				{
					client2game.s2c.p1717_requestJoinGuildResult.data created = new client2game.s2c.p1717_requestJoinGuildResult.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.guildID = reader.ReadInt32();
				break;
			case 2:
				if (value == null)
				{
					client2game.s2c.p1717_requestJoinGuildResult.data created = new client2game.s2c.p1717_requestJoinGuildResult.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				// joinType, joinLv and numberCnt follow the same lazy-create-then-assign step as
				// guildID.
				value.joinType = reader.ReadInt32();
				break;
			case 3:
				if (value == null)
				{
					client2game.s2c.p1717_requestJoinGuildResult.data created = new client2game.s2c.p1717_requestJoinGuildResult.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.joinLv = reader.ReadInt32();
				break;
			case 4:
				if (value == null)
				{
					client2game.s2c.p1717_requestJoinGuildResult.data created = new client2game.s2c.p1717_requestJoinGuildResult.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.numberCnt = reader.ReadInt32();
				break;
			default:
				if (value == null)
				{
					client2game.s2c.p1717_requestJoinGuildResult.data created = new client2game.s2c.p1717_requestJoinGuildResult.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				reader.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			client2game.s2c.p1717_requestJoinGuildResult.data result = new client2game.s2c.p1717_requestJoinGuildResult.data();
			ProtoReader.NoteObject(result, reader);
			value = result;
		}
		return value;
	}

	/// <summary>
	/// Each element of infos is written as its own field 1 entry, with its body wrapped between
	/// StartSubItem and EndSubItem so the writer can emit the length prefix that wire type String
	/// needs. A null list and an empty list both write no field 1.
	/// </summary>
	private static void Write(client2game.s2c.p1719_joinRequest.data value, ProtoWriter writer)
	{
		if (object.ReferenceEquals(value.GetType(), typeof(client2game.s2c.p1719_joinRequest.data)))
		{
			List<core.guildJoinRequest.data> infos = value.infos;
			if (infos != null)
			{
				foreach (core.guildJoinRequest.data item in infos)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					// Resolves to the core.guildJoinRequest.data overload of Write, which applies
					// the same exact-type rule to each element.
					Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			ProtoWriter.AppendExtensionData(value, writer);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p1719_joinRequest.data), value.GetType());
		}
	}

	/// <summary>
	/// Reads a repeated nested record; consecutive field 1 entries are consumed together, and any
	/// later, separated field 1 entries re-enter the same case and keep appending.
	/// </summary>
	private static client2game.s2c.p1719_joinRequest.data Read(client2game.s2c.p1719_joinRequest.data value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			int fieldNumber;
			switch (field)
			{
			case 1:
			{
				if (value == null)
				{
					client2game.s2c.p1719_joinRequest.data created = new client2game.s2c.p1719_joinRequest.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				// Items are appended to the list the instance already holds, so entries present
				// before the read are kept and new ones follow them.
				List<core.guildJoinRequest.data> list = value.infos;
				// The field number is captured so the loop below can keep consuming directly
				// following field 1 entries without returning to the switch.
				fieldNumber = reader.FieldNumber;
				// TryReadFieldHeader consumes the next header only when it carries the same
				// number; otherwise the header stays for the outer loop. Example: headers 1, 1, 2
				// read two items here and then hand field 2 to the default case.
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Passing default gives the nested Read a null, so each element becomes a new
					// object created and registered there.
					core.guildJoinRequest.data item = Read(default(core.guildJoinRequest.data), reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
				if (value == null)
				{
					client2game.s2c.p1719_joinRequest.data created = new client2game.s2c.p1719_joinRequest.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				reader.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			client2game.s2c.p1719_joinRequest.data result = new client2game.s2c.p1719_joinRequest.data();
			ProtoReader.NoteObject(result, reader);
			value = result;
		}
		return value;
	}

	/// <summary>
	/// A single nested record is written as field 1 only when info is non-null, framed the same way
	/// as list elements.
	/// </summary>
	private static void Write(client2game.s2c.p171A_addJoinRequest.data value, ProtoWriter writer)
	{
		if (object.ReferenceEquals(value.GetType(), typeof(client2game.s2c.p171A_addJoinRequest.data)))
		{
			core.guildJoinRequest.data info = value.info;
			if (info != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(info, writer);
				Write(info, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			ProtoWriter.AppendExtensionData(value, writer);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p171A_addJoinRequest.data), value.GetType());
		}
	}

	private static client2game.s2c.p171A_addJoinRequest.data Read(client2game.s2c.p171A_addJoinRequest.data value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (value == null)
				{
					client2game.s2c.p171A_addJoinRequest.data created = new client2game.s2c.p171A_addJoinRequest.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				// The existing info is passed to the nested Read, so a second field 1 merges into
				// the same object instead of replacing it.
				core.guildJoinRequest.data existing = value.info;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				core.guildJoinRequest.data info = Read(existing, reader);
				ProtoReader.EndSubItem(token, reader);
				// The null check keeps any earlier info when the nested Read returns null.
				if (info != null)
				{
					value.info = info;
				}
				break;
			}
			default:
				if (value == null)
				{
					client2game.s2c.p171A_addJoinRequest.data created = new client2game.s2c.p171A_addJoinRequest.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				reader.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			client2game.s2c.p171A_addJoinRequest.data result = new client2game.s2c.p171A_addJoinRequest.data();
			ProtoReader.NoteObject(result, reader);
			value = result;
		}
		return value;
	}

	/// <summary>
	/// Same single-field shape as the cid-only message above: field 1 is always written as a
	/// varint.
	/// </summary>
	private static void Write(client2game.s2c.p171B_delJoinRequest.data value, ProtoWriter writer)
	{
		if (object.ReferenceEquals(value.GetType(), typeof(client2game.s2c.p171B_delJoinRequest.data)))
		{
			int cid = value.cid;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(cid, writer);
			ProtoWriter.AppendExtensionData(value, writer);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p171B_delJoinRequest.data), value.GetType());
		}
	}

	private static client2game.s2c.p171B_delJoinRequest.data Read(client2game.s2c.p171B_delJoinRequest.data value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (value == null)
				{
					client2game.s2c.p171B_delJoinRequest.data created = new client2game.s2c.p171B_delJoinRequest.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				// A repeated field 1 leaves the last cid read.
				value.cid = reader.ReadInt32();
				break;
			default:
				if (value == null)
				{
					client2game.s2c.p171B_delJoinRequest.data created = new client2game.s2c.p171B_delJoinRequest.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				reader.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			client2game.s2c.p171B_delJoinRequest.data result = new client2game.s2c.p171B_delJoinRequest.data();
			ProtoReader.NoteObject(result, reader);
			value = result;
		}
		return value;
	}

	/// <summary>
	/// Writes startIndex first, always present even at zero, then one length-delimited field 2 per
	/// guildInfo element in list order.
	/// </summary>
	private static void Write(client2game.s2c.p1722_searchGuildResult.data value, ProtoWriter writer)
	{
		if (object.ReferenceEquals(value.GetType(), typeof(client2game.s2c.p1722_searchGuildResult.data)))
		{
			int startIndex = value.startIndex;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(startIndex, writer);
			List<core.guildInfo.data> guildInfo = value.guildInfo;
			if (guildInfo != null)
			{
				foreach (core.guildInfo.data item in guildInfo)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			ProtoWriter.AppendExtensionData(value, writer);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p1722_searchGuildResult.data), value.GetType());
		}
	}

	private static client2game.s2c.p1722_searchGuildResult.data Read(client2game.s2c.p1722_searchGuildResult.data value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			int fieldNumber;
			switch (field)
			{
			case 1:
				if (value == null)
				{
					client2game.s2c.p1722_searchGuildResult.data created = new client2game.s2c.p1722_searchGuildResult.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				// startIndex and the list in field 2 are independent, so their relative order on
				// the wire does not matter to this loop.
				value.startIndex = reader.ReadInt32();
				break;
			case 2:
			{
				if (value == null)
				{
					client2game.s2c.p1722_searchGuildResult.data created = new client2game.s2c.p1722_searchGuildResult.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				// As with the other repeated fields, new entries are appended to the existing
				// guildInfo list.
				List<core.guildInfo.data> list = value.guildInfo;
				fieldNumber = reader.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					core.guildInfo.data item = Read(default(core.guildInfo.data), reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
				if (value == null)
				{
					client2game.s2c.p1722_searchGuildResult.data created = new client2game.s2c.p1722_searchGuildResult.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				reader.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			client2game.s2c.p1722_searchGuildResult.data result = new client2game.s2c.p1722_searchGuildResult.data();
			ProtoReader.NoteObject(result, reader);
			value = result;
		}
		return value;
	}

	/// <summary>
	/// Same repeated-record layout as the join-request list, with core.guildBoardInfo.data elements
	/// under field 1.
	/// </summary>
	private static void Write(client2game.s2c.p1725_guildBoardInfos.data value, ProtoWriter writer)
	{
		if (object.ReferenceEquals(value.GetType(), typeof(client2game.s2c.p1725_guildBoardInfos.data)))
		{
			List<core.guildBoardInfo.data> infos = value.infos;
			if (infos != null)
			{
				foreach (core.guildBoardInfo.data item in infos)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			ProtoWriter.AppendExtensionData(value, writer);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p1725_guildBoardInfos.data), value.GetType());
		}
	}

	private static client2game.s2c.p1725_guildBoardInfos.data Read(client2game.s2c.p1725_guildBoardInfos.data value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			int fieldNumber;
			switch (field)
			{
			case 1:
			{
				if (value == null)
				{
					client2game.s2c.p1725_guildBoardInfos.data created = new client2game.s2c.p1725_guildBoardInfos.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				// Board entries are appended to the instance's existing infos list in arrival
				// order.
				List<core.guildBoardInfo.data> list = value.infos;
				fieldNumber = reader.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					core.guildBoardInfo.data item = Read(default(core.guildBoardInfo.data), reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
				if (value == null)
				{
					client2game.s2c.p1725_guildBoardInfos.data created = new client2game.s2c.p1725_guildBoardInfos.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				reader.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			client2game.s2c.p1725_guildBoardInfos.data result = new client2game.s2c.p1725_guildBoardInfos.data();
			ProtoReader.NoteObject(result, reader);
			value = result;
		}
		return value;
	}

	/// <summary>
	/// Writes guildID as field 1, then each member as a framed field 2 entry in list order; the
	/// reader keeps that order because it appends in arrival order.
	/// </summary>
	private static void Write(client2game.s2c.p1732_guildMemberInfo.data value, ProtoWriter writer)
	{
		if (object.ReferenceEquals(value.GetType(), typeof(client2game.s2c.p1732_guildMemberInfo.data)))
		{
			int guildID = value.guildID;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(guildID, writer);
			List<core.guildMember.data> members = value.members;
			if (members != null)
			{
				foreach (core.guildMember.data item in members)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			ProtoWriter.AppendExtensionData(value, writer);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(client2game.s2c.p1732_guildMemberInfo.data), value.GetType());
		}
	}

	private static client2game.s2c.p1732_guildMemberInfo.data Read(client2game.s2c.p1732_guildMemberInfo.data value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			int fieldNumber;
			switch (field)
			{
			case 1:
				if (value == null)
				{
					client2game.s2c.p1732_guildMemberInfo.data created = new client2game.s2c.p1732_guildMemberInfo.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.guildID = reader.ReadInt32();
				break;
			case 2:
			{
				if (value == null)
				{
					client2game.s2c.p1732_guildMemberInfo.data created = new client2game.s2c.p1732_guildMemberInfo.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				// Members read here are added after any already in the list.
				List<core.guildMember.data> list = value.members;
				fieldNumber = reader.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					core.guildMember.data item = Read(default(core.guildMember.data), reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
				if (value == null)
				{
					client2game.s2c.p1732_guildMemberInfo.data created = new client2game.s2c.p1732_guildMemberInfo.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				reader.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			client2game.s2c.p1732_guildMemberInfo.data result = new client2game.s2c.p1732_guildMemberInfo.data();
			ProtoReader.NoteObject(result, reader);
			value = result;
		}
		return value;
	}

	/// <summary>
	/// Unlike the message types above, each int32 here is left out when it equals zero. Read only
	/// assigns fields it sees, so a missing field decodes as whatever a new instance starts with.
	/// </summary>
	private static void Write(core.arenaTarget.data value, ProtoWriter writer)
	{
		if (object.ReferenceEquals(value.GetType(), typeof(core.arenaTarget.data)))
		{
			int cid = value.cid;
			// Example: cid 0, isKilled 1, reportID 0 encodes as just 0x10 0x01, the header and
			// value for field 2.
			if (cid != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(cid, writer);
			}
			int isKilled = value.isKilled;
			if (isKilled != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(isKilled, writer);
			}
			int reportID = value.reportID;
			if (reportID != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(reportID, writer);
			}
			ProtoWriter.AppendExtensionData(value, writer);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(core.arenaTarget.data), value.GetType());
		}
	}

	/// <summary>
	/// Assigns only the fields present on the wire, which after the Write overload above are only
	/// the nonzero ones.
	/// </summary>
	private static core.arenaTarget.data Read(core.arenaTarget.data value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (value == null)
				{
					core.arenaTarget.data created = new core.arenaTarget.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.cid = reader.ReadInt32();
				break;
			case 2:
				if (value == null)
				{
					core.arenaTarget.data created = new core.arenaTarget.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				// isKilled is stored as the raw int32 read, with no range check.
				value.isKilled = reader.ReadInt32();
				break;
			case 3:
				if (value == null)
				{
					core.arenaTarget.data created = new core.arenaTarget.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.reportID = reader.ReadInt32();
				break;
			default:
				if (value == null)
				{
					core.arenaTarget.data created = new core.arenaTarget.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				reader.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			core.arenaTarget.data result = new core.arenaTarget.data();
			ProtoReader.NoteObject(result, reader);
			value = result;
		}
		return value;
	}

	/// <summary>
	/// Mixes zero-skipped scalars with two repeated int32 lists written unpacked, one header per
	/// element, and emits everything in field order 1 to 5, so layerID comes after both lists.
	/// </summary>
	private static void Write(core.dimingInfo.data value, ProtoWriter writer)
	{
		if (object.ReferenceEquals(value.GetType(), typeof(core.dimingInfo.data)))
		{
			int layer = value.layer;
			if (layer != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(layer, writer);
			}
			int activePos = value.activePos;
			if (activePos != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(activePos, writer);
			}
			// Example: pos [2, 7] writes 0x18 0x02 0x18 0x07, a field 3 tag before every item;
			// zeros inside a list are still written, and only the scalar fields skip zero.
			List<int> pos = value.pos;
			if (pos != null)
			{
				foreach (int item in pos)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}
			// randPos uses the same per-element layout under field 4; a null or empty list writes
			// nothing.
			List<int> randPos = value.randPos;
			if (randPos != null)
			{
				foreach (int item in randPos)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}
			// layerID is field 5 and is skipped at zero, like layer and activePos.
			int layerID = value.layerID;
			if (layerID != 0)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(layerID, writer);
			}
			// Unknown fields kept from a read are appended after field 5.
			ProtoWriter.AppendExtensionData(value, writer);
		}
		else
		{
			// Derived types are rejected here as in every other Write in this file.
			TypeModel.ThrowUnexpectedSubtype(typeof(core.dimingInfo.data), value.GetType());
		}
	}
}
