/*
 * Reads and writes the message types above directly against protobuf-net's ProtoReader and
 * ProtoWriter, as a TypeModel subclass with one private static Write and Read overload per
 * message. Each Write rejects subclasses, writes the declared fields in field-number order, then
 * appends the object's kept unknown fields. Each Read loops over field headers until the reader
 * returns zero, dispatches on the field number, creates the target lazily on the first field and
 * sends any other field number to extension data. An empty message still yields a fresh object, so
 * Read never returns null.
 */
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
public sealed partial class ProtobufSerializer : TypeModel {
	/// <summary>
	/// Fills obj, or a new instance when obj is null, from the fields of one guildCreate message.
	/// Fields may arrive in any order and may repeat, and each occurrence overwrites the last:
	/// bytes that carry field 4 twice, first 3 and then 7, leave joinLv at 7.
	/// </summary>
	private static global::client2game.c2s.p1705_guildCreate.data Read(global::client2game.c2s.p1705_guildCreate.data obj, global::ProtoBuf.ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns zero at the end of the message or of the enclosing sub-item, and
		// that zero ends the loop.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							// Any field number other than one to four is kept in the object's
							// extension data instead of being skipped.
							if (obj == null)
							{
								obj = new global::client2game.c2s.p1705_guildCreate.data();
								// NoteObject registers the new instance with the reader as soon as
								// it exists, before any of its fields are set.
								global::ProtoBuf.ProtoReader.NoteObject(obj, source);
							}
							source.AppendExtensionData(obj);
						}
						else
						{
							if (obj == null)
							{
								obj = new global::client2game.c2s.p1705_guildCreate.data();
								global::ProtoBuf.ProtoReader.NoteObject(obj, source);
							}
							obj.joinLv = source.ReadInt32();
						}
					}
					else
					{
						if (obj == null)
						{
							obj = new global::client2game.c2s.p1705_guildCreate.data();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						obj.joinType = source.ReadInt32();
					}
				}
				else
				{
					if (obj == null)
					{
						obj = new global::client2game.c2s.p1705_guildCreate.data();
						global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					// A null string leaves the previous description in place instead of clearing
					// it.
					string s = source.ReadString();
					if (s != null)
					{
						obj.description = s;
					}
				}
			}
			else
			{
				if (obj == null)
				{
					obj = new global::client2game.c2s.p1705_guildCreate.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				string s2 = source.ReadString();
				if (s2 != null)
				{
					obj.name = s2;
				}
			}
		}
		// Reached with obj still null only when the message had no fields at all, such as zero
		// input bytes. The result is then a new object with name and description null and both
		// integers zero.
		if (obj == null)
		{
			obj = new global::client2game.c2s.p1705_guildCreate.data();
			global::ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// Writes joinType as field 1 and joinLv as field 2, both as varints and with no check for
	/// zero, since both are required. For joinType 2 and joinLv 30 the output is the bytes 08 02 10
	/// 1E, followed by any kept unknown fields.
	/// </summary>
	private static void Write(global::client2game.c2s.p1707_guildEdit.data data, global::ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted: the class is not sealed, so a derived instance throws
		// here instead of being written as its base type. A null data throws at GetType before
		// anything is written.
		if (data.GetType() != typeof(global::client2game.c2s.p1707_guildEdit.data))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.c2s.p1707_guildEdit.data), data.GetType());
		}
		int num = data.joinType;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		int num2 = data.joinLv;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		// Appends the unknown fields that Read kept in extension data, after the declared fields.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(data, dest);
	}
	/// <summary>
	/// Follows the same scheme as the guildCreate reader, with field 1 going to joinType and field
	/// 2 to joinLv. A message that holds only field 2 leaves joinType at zero.
	/// </summary>
	private static global::client2game.c2s.p1707_guildEdit.data Read(global::client2game.c2s.p1707_guildEdit.data obj, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (obj == null)
					{
						obj = new global::client2game.c2s.p1707_guildEdit.data();
						global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						obj = new global::client2game.c2s.p1707_guildEdit.data();
						global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					obj.joinLv = source.ReadInt32();
				}
			}
			else
			{
				if (obj == null)
				{
					obj = new global::client2game.c2s.p1707_guildEdit.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				obj.joinType = source.ReadInt32();
			}
		}
		if (obj == null)
		{
			obj = new global::client2game.c2s.p1707_guildEdit.data();
			global::ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// Writes value as field 1. A negative value uses the ten-byte two's-complement varint form, so
	/// a donation of -1 costs eleven bytes, while 100 costs two (08 64).
	/// </summary>
	private static void Write(global::client2game.c2s.p1708_guildDonate.data data, global::ProtoBuf.ProtoWriter dest)
	{
		if (data.GetType() != typeof(global::client2game.c2s.p1708_guildDonate.data))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.c2s.p1708_guildDonate.data), data.GetType());
		}
		int num = data.value;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(data, dest);
	}
	/// <summary>
	/// Maps field 1 to value and stores every other field number as extension data. When field 1
	/// appears more than once, the last copy wins.
	/// </summary>
	private static global::client2game.c2s.p1708_guildDonate.data Read(global::client2game.c2s.p1708_guildDonate.data obj, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					obj = new global::client2game.c2s.p1708_guildDonate.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				source.AppendExtensionData(obj);
			}
			else
			{
				if (obj == null)
				{
					obj = new global::client2game.c2s.p1708_guildDonate.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				obj.value = source.ReadInt32();
			}
		}
		if (obj == null)
		{
			obj = new global::client2game.c2s.p1708_guildDonate.data();
			global::ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// Writes description as length-delimited field 1 only when it is non-null. For "ab" that is 0A
	/// 02 followed by the two UTF-8 bytes; for null only the extension data is written.
	/// </summary>
	private static void Write(global::client2game.c2s.p1710_guildEditDescription.data data, global::ProtoBuf.ProtoWriter dest)
	{
		if (data.GetType() != typeof(global::client2game.c2s.p1710_guildEditDescription.data))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.c2s.p1710_guildEditDescription.data), data.GetType());
		}
		if (data.description != null)
		{
			string description = data.description;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(description, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(data, dest);
	}
	/// <summary>
	/// Reads field 1 as a string. A null result leaves description unchanged, so when an existing
	/// obj is passed in, its earlier text is kept.
	/// </summary>
	private static global::client2game.c2s.p1710_guildEditDescription.data Read(global::client2game.c2s.p1710_guildEditDescription.data obj, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					obj = new global::client2game.c2s.p1710_guildEditDescription.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				source.AppendExtensionData(obj);
			}
			else
			{
				if (obj == null)
				{
					obj = new global::client2game.c2s.p1710_guildEditDescription.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				string s = source.ReadString();
				if (s != null)
				{
					obj.description = s;
				}
			}
		}
		if (obj == null)
		{
			obj = new global::client2game.c2s.p1710_guildEditDescription.data();
			global::ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// Has no declared fields, so the output is only the unknown fields the instance carries. An
	/// instance with no extension data writes nothing.
	/// </summary>
	private static void Write(global::client2game.c2s.p1711_guildExit.data data, global::ProtoBuf.ProtoWriter dest)
	{
		if (data.GetType() != typeof(global::client2game.c2s.p1711_guildExit.data))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.c2s.p1711_guildExit.data), data.GetType());
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(data, dest);
	}
	/// <summary>
	/// Every field header is unknown here, so each one goes straight to extension data. An empty
	/// input still returns a new instance.
	/// </summary>
	private static global::client2game.c2s.p1711_guildExit.data Read(global::client2game.c2s.p1711_guildExit.data obj, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new global::client2game.c2s.p1711_guildExit.data();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			source.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			obj = new global::client2game.c2s.p1711_guildExit.data();
			global::ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// Writes guildID as field 1 unconditionally, so a guildID of 0 still produces 08 00.
	/// </summary>
	private static void Write(global::client2game.c2s.p1714_requestJoinGuild.data data, global::ProtoBuf.ProtoWriter dest)
	{
		if (data.GetType() != typeof(global::client2game.c2s.p1714_requestJoinGuild.data))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.c2s.p1714_requestJoinGuild.data), data.GetType());
		}
		int num = data.guildID;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(data, dest);
	}
	/// <summary>
	/// Maps field 1 to guildID. If the bytes carry field 1 twice, 5 and then 9, guildID ends as 9.
	/// </summary>
	private static global::client2game.c2s.p1714_requestJoinGuild.data Read(global::client2game.c2s.p1714_requestJoinGuild.data obj, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					obj = new global::client2game.c2s.p1714_requestJoinGuild.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				source.AppendExtensionData(obj);
			}
			else
			{
				if (obj == null)
				{
					obj = new global::client2game.c2s.p1714_requestJoinGuild.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				obj.guildID = source.ReadInt32();
			}
		}
		if (obj == null)
		{
			obj = new global::client2game.c2s.p1714_requestJoinGuild.data();
			global::ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// Writes cid and then isAccept as fields 1 and 2, in that order. For cid 300 and isAccept 1
	/// the bytes are 08 AC 02 10 01, because 300 needs a two-byte varint.
	/// </summary>
	private static void Write(global::client2game.c2s.p1715_acceptJoinGuild.data data, global::ProtoBuf.ProtoWriter dest)
	{
		if (data.GetType() != typeof(global::client2game.c2s.p1715_acceptJoinGuild.data))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.c2s.p1715_acceptJoinGuild.data), data.GetType());
		}
		int num = data.cid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		int num2 = data.isAccept;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(data, dest);
	}
	/// <summary>
	/// Accepts the two fields in either order, so the bytes 10 01 08 05 give isAccept 1 and cid 5.
	/// </summary>
	private static global::client2game.c2s.p1715_acceptJoinGuild.data Read(global::client2game.c2s.p1715_acceptJoinGuild.data obj, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (obj == null)
					{
						obj = new global::client2game.c2s.p1715_acceptJoinGuild.data();
						global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						obj = new global::client2game.c2s.p1715_acceptJoinGuild.data();
						global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					obj.isAccept = source.ReadInt32();
				}
			}
			else
			{
				if (obj == null)
				{
					obj = new global::client2game.c2s.p1715_acceptJoinGuild.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				obj.cid = source.ReadInt32();
			}
		}
		if (obj == null)
		{
			obj = new global::client2game.c2s.p1715_acceptJoinGuild.data();
			global::ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// Writes nothing of its own, but the type check still runs first, so a derived instance throws
	/// even though no fields would be written.
	/// </summary>
	private static void Write(global::client2game.c2s.p1718_askJoinRequest.data data, global::ProtoBuf.ProtoWriter dest)
	{
		if (data.GetType() != typeof(global::client2game.c2s.p1718_askJoinRequest.data))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.c2s.p1718_askJoinRequest.data), data.GetType());
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(data, dest);
	}
	/// <summary>
	/// Sends every field it meets to extension data, and builds a new instance either on the first
	/// field or at the end.
	/// </summary>
	private static global::client2game.c2s.p1718_askJoinRequest.data Read(global::client2game.c2s.p1718_askJoinRequest.data obj, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new global::client2game.c2s.p1718_askJoinRequest.data();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			source.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			obj = new global::client2game.c2s.p1718_askJoinRequest.data();
			global::ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// Writes startIndex as field 1 with WriteInt32. 127 fits in one value byte (08 7F), while 128
	/// needs two (08 80 01).
	/// </summary>
	private static void Write(global::client2game.c2s.p1720_searchGuildBySort.data data, global::ProtoBuf.ProtoWriter dest)
	{
		if (data.GetType() != typeof(global::client2game.c2s.p1720_searchGuildBySort.data))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.c2s.p1720_searchGuildBySort.data), data.GetType());
		}
		int num = data.startIndex;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(data, dest);
	}
	/// <summary>
	/// Maps field 1 to startIndex. When the field is absent, startIndex stays at zero, the same
	/// value a sent zero gives.
	/// </summary>
	private static global::client2game.c2s.p1720_searchGuildBySort.data Read(global::client2game.c2s.p1720_searchGuildBySort.data obj, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					obj = new global::client2game.c2s.p1720_searchGuildBySort.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				source.AppendExtensionData(obj);
			}
			else
			{
				if (obj == null)
				{
					obj = new global::client2game.c2s.p1720_searchGuildBySort.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				obj.startIndex = source.ReadInt32();
			}
		}
		if (obj == null)
		{
			obj = new global::client2game.c2s.p1720_searchGuildBySort.data();
			global::ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// Writes guildName only when it is non-null. An empty string is still written, as 0A 00, so on
	/// the wire an empty name and a null name stay distinct.
	/// </summary>
	private static void Write(global::client2game.c2s.p1721_searchGuild.data data, global::ProtoBuf.ProtoWriter dest)
	{
		if (data.GetType() != typeof(global::client2game.c2s.p1721_searchGuild.data))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.c2s.p1721_searchGuild.data), data.GetType());
		}
		if (data.guildName != null)
		{
			string guildName = data.guildName;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(guildName, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(data, dest);
	}
	/// <summary>
	/// Maps field 1 to guildName and skips null strings. Any other field number is kept as
	/// extension data.
	/// </summary>
	private static global::client2game.c2s.p1721_searchGuild.data Read(global::client2game.c2s.p1721_searchGuild.data obj, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					obj = new global::client2game.c2s.p1721_searchGuild.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				source.AppendExtensionData(obj);
			}
			else
			{
				if (obj == null)
				{
					obj = new global::client2game.c2s.p1721_searchGuild.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				string s = source.ReadString();
				if (s != null)
				{
					obj.guildName = s;
				}
			}
		}
		if (obj == null)
		{
			obj = new global::client2game.c2s.p1721_searchGuild.data();
			global::ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// Writes curMsgID as field 1 on every call, then content as field 2 only when it is non-null.
	/// For curMsgID 3 and content "hi" the bytes are 08 03 12 02 followed by the two UTF-8 bytes.
	/// </summary>
	private static void Write(global::client2game.c2s.p1723_sendGuildBoard.data data, global::ProtoBuf.ProtoWriter dest)
	{
		if (data.GetType() != typeof(global::client2game.c2s.p1723_sendGuildBoard.data))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.c2s.p1723_sendGuildBoard.data), data.GetType());
		}
		int num = data.curMsgID;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		if (data.content != null)
		{
			string content = data.content;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(content, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(data, dest);
	}
	/// <summary>
	/// Dispatches field 1 to curMsgID and field 2 to content. content keeps its previous value when
	/// the reader yields null.
	/// </summary>
	private static global::client2game.c2s.p1723_sendGuildBoard.data Read(global::client2game.c2s.p1723_sendGuildBoard.data obj, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (obj == null)
					{
						obj = new global::client2game.c2s.p1723_sendGuildBoard.data();
						global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						obj = new global::client2game.c2s.p1723_sendGuildBoard.data();
						global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					string s = source.ReadString();
					if (s != null)
					{
						obj.content = s;
					}
				}
			}
			else
			{
				if (obj == null)
				{
					obj = new global::client2game.c2s.p1723_sendGuildBoard.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				obj.curMsgID = source.ReadInt32();
			}
		}
		if (obj == null)
		{
			obj = new global::client2game.c2s.p1723_sendGuildBoard.data();
			global::ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// Writes cid as field 1 with no range check, so any int, including zero or a negative one,
	/// goes out as it is.
	/// </summary>
	private static void Write(global::client2game.c2s.p1726_dismissMember.data data, global::ProtoBuf.ProtoWriter dest)
	{
		if (data.GetType() != typeof(global::client2game.c2s.p1726_dismissMember.data))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.c2s.p1726_dismissMember.data), data.GetType());
		}
		int num = data.cid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(data, dest);
	}
	/// <summary>
	/// Maps field 1 to cid. A message holding only unknown fields still returns an object, with cid
	/// zero and those fields kept.
	/// </summary>
	private static global::client2game.c2s.p1726_dismissMember.data Read(global::client2game.c2s.p1726_dismissMember.data obj, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					obj = new global::client2game.c2s.p1726_dismissMember.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				source.AppendExtensionData(obj);
			}
			else
			{
				if (obj == null)
				{
					obj = new global::client2game.c2s.p1726_dismissMember.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				obj.cid = source.ReadInt32();
			}
		}
		if (obj == null)
		{
			obj = new global::client2game.c2s.p1726_dismissMember.data();
			global::ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// Writes guildID as field 1, producing the same bytes as the p1714_requestJoinGuild writer for
	/// an equal ID.
	/// </summary>
	private static void Write(global::client2game.c2s.p1731_askGuildMember.data data, global::ProtoBuf.ProtoWriter dest)
	{
		if (data.GetType() != typeof(global::client2game.c2s.p1731_askGuildMember.data))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.c2s.p1731_askGuildMember.data), data.GetType());
		}
		int num = data.guildID;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(data, dest);
	}
	/// <summary>
	/// Maps field 1 to guildID with the same lazy creation as every reader here. For example, the
	/// bytes 08 0A give guildID 10.
	/// </summary>
	private static global::client2game.c2s.p1731_askGuildMember.data Read(global::client2game.c2s.p1731_askGuildMember.data obj, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					obj = new global::client2game.c2s.p1731_askGuildMember.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				source.AppendExtensionData(obj);
			}
			else
			{
				if (obj == null)
				{
					obj = new global::client2game.c2s.p1731_askGuildMember.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				obj.guildID = source.ReadInt32();
			}
		}
		if (obj == null)
		{
			obj = new global::client2game.c2s.p1731_askGuildMember.data();
			global::ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// Writes each role as its own field 1 entry: a length-delimited header, then a sub-item
	/// holding the element's fields from the roleShortInfo Write overload. An empty list writes no
	/// field 1 at all, so it reads back the same as an absent list.
	/// </summary>
	private static void Write(global::client2game.s2c.p0112_roleList.data data, global::ProtoBuf.ProtoWriter dest)
	{
		if (data.GetType() != typeof(global::client2game.s2c.p0112_roleList.data))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.s2c.p0112_roleList.data), data.GetType());
		}
		if (data.roleList != null)
		{
			List<global::core.roleShortInfo.data> roleList = data.roleList;
			foreach (global::core.roleShortInfo.data current in roleList)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				// StartSubItem and EndSubItem must pair around the element's fields so that the
				// writer can fill in that element's byte length before the next entry.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
				Write(current, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(data, dest);
	}
	/// <summary>
	/// Appends to obj.roleList instead of replacing it, so reading into an existing obj adds to the
	/// roles it already holds.
	/// </summary>
	private static global::client2game.s2c.p0112_roleList.data Read(global::client2game.s2c.p0112_roleList.data obj, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					obj = new global::client2game.s2c.p0112_roleList.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				source.AppendExtensionData(obj);
			}
			else
			{
				if (obj == null)
				{
					obj = new global::client2game.s2c.p0112_roleList.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				List<global::core.roleShortInfo.data> roleList = obj.roleList;
				if (roleList == null)
				{
					roleList = new List<global::core.roleShortInfo.data>();
				}
				// Remembers the current field number so the inner loop can take each following
				// field 1 entry directly, without going back through the outer dispatch.
				int fieldNumber = source.FieldNumber;
				// TryReadFieldHeader consumes the next header only when it is field 1 again;
				// otherwise it leaves that header for the outer loop. For three consecutive roles
				// the do-while runs three times.
				do
				{
					List<global::core.roleShortInfo.data> list = roleList;
					// Limits the nested read to this entry's length prefix, so the element reader
					// stops at the entry's end and the outer message resumes after it.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// Passes null as the target, so no earlier element is reused for this entry.
					global::core.roleShortInfo.data item = Read((global::core.roleShortInfo.data)null, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					list.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
			}
		}
		if (obj == null)
		{
			obj = new global::client2game.s2c.p0112_roleList.data();
			global::ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// Writes ret as field 1 on every call, so the output always carries an explicit result, zero
	/// included.
	/// </summary>
	private static void Write(global::client2game.s2c.p0115_enterGameRet.data data, global::ProtoBuf.ProtoWriter dest)
	{
		if (data.GetType() != typeof(global::client2game.s2c.p0115_enterGameRet.data))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.s2c.p0115_enterGameRet.data), data.GetType());
		}
		int num = data.ret;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(data, dest);
	}
	/// <summary>
	/// Maps field 1 to ret. A missing field 1 reads as zero, which cannot be told apart from a sent
	/// zero once the object is built.
	/// </summary>
	private static global::client2game.s2c.p0115_enterGameRet.data Read(global::client2game.s2c.p0115_enterGameRet.data obj, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					obj = new global::client2game.s2c.p0115_enterGameRet.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				source.AppendExtensionData(obj);
			}
			else
			{
				if (obj == null)
				{
					obj = new global::client2game.s2c.p0115_enterGameRet.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				obj.ret = source.ReadInt32();
			}
		}
		if (obj == null)
		{
			obj = new global::client2game.s2c.p0115_enterGameRet.data();
			global::ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// Writes reason as field 1 and then the kept unknown fields. A reason of 2 gives 08 02 before
	/// any extension bytes.
	/// </summary>
	private static void Write(global::client2game.s2c.p0116_createRoleFail.data data, global::ProtoBuf.ProtoWriter dest)
	{
		if (data.GetType() != typeof(global::client2game.s2c.p0116_createRoleFail.data))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.s2c.p0116_createRoleFail.data), data.GetType());
		}
		int num = data.reason;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(data, dest);
	}
}
