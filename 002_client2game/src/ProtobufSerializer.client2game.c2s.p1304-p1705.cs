/*
 * Converts the client's request messages to and from protobuf bytes through per-type Write and
 * Read methods on a protobuf-net TypeModel. Each Write first rejects subclasses, then emits the
 * known fields in ascending field number, and finally replays unknown fields kept in the
 * instance's extension object. Each Read loops over field headers until the reader returns 0,
 * sends known numbers to the matching setter and stores the rest as extension data. Read merges
 * into an instance it is given, or creates one and registers it through NoteObject, so the result
 * is never null. The field numbers and wire types here must agree with the ProtoMember attributes
 * on each data class.
 */
using System;
using ProtoBuf.Meta;
public sealed partial class ProtobufSerializer : TypeModel
{
	/// <summary>
	/// Reads fields 1, 2 and 3 into layer, pos and costType, and stores any other number as
	/// extension data. The bytes 08 02 10 07 18 01 give layer 2, pos 7 and costType 1. Fields may
	/// come in any order. A repeated field keeps its last value. A missing field keeps the supplied
	/// instance's value, or 0 on a new object, since nothing checks that the required fields
	/// arrived.
	/// </summary>
	private static client2game.c2s.p1304_diming.data Read(client2game.c2s.p1304_diming.data client2game_c2s_p1304_diming_data__instance, ProtoBuf.ProtoReader reader)
	{
		int num;
		// ReadFieldHeader returns the number of the next field and 0 once the message ends; valid
		// field numbers start at 1, so 0 is a safe stop value.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			// The nested tests dispatch on the field number: 1 is handled in the outermost else, 2
			// and 3 further in, and anything else falls through to the innermost branch.
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						// Unknown field: the instance must exist before AppendExtensionData can
						// attach the raw field to it, so a null argument is replaced by a new
						// object here.
						if (client2game_c2s_p1304_diming_data__instance == null)
						{
							client2game.c2s.p1304_diming.data data = new client2game.c2s.p1304_diming.data();
							// NoteObject tells the reader about the object it has just created,
							// before any field is stored on it; every creation point in these
							// methods does the same.
							ProtoBuf.ProtoReader.NoteObject(data, reader);
							client2game_c2s_p1304_diming_data__instance = data;
						}
						// The whole field, header and payload, is kept on the instance's extension
						// object, so a later Write can emit it again unchanged.
						reader.AppendExtensionData(client2game_c2s_p1304_diming_data__instance);
					}
					else
					{
						// Each branch creates the instance on demand, so a null argument becomes
						// exactly one object, made when the first field arrives.
						if (client2game_c2s_p1304_diming_data__instance == null)
						{
							client2game.c2s.p1304_diming.data data2 = new client2game.c2s.p1304_diming.data();
							ProtoBuf.ProtoReader.NoteObject(data2, reader);
							client2game_c2s_p1304_diming_data__instance = data2;
						}
						// ReadInt32 decodes the varint payload; under TwosComplement a ten-byte
						// varint comes back as a negative int.
						int value = reader.ReadInt32();
						client2game_c2s_p1304_diming_data__instance.costType = value;
					}
				}
				else
				{
					if (client2game_c2s_p1304_diming_data__instance == null)
					{
						client2game.c2s.p1304_diming.data data3 = new client2game.c2s.p1304_diming.data();
						ProtoBuf.ProtoReader.NoteObject(data3, reader);
						client2game_c2s_p1304_diming_data__instance = data3;
					}
					// pos may arrive before or after field 1; the order in the stream does not
					// change the result.
					int value = reader.ReadInt32();
					client2game_c2s_p1304_diming_data__instance.pos = value;
				}
			}
			else
			{
				if (client2game_c2s_p1304_diming_data__instance == null)
				{
					client2game.c2s.p1304_diming.data data4 = new client2game.c2s.p1304_diming.data();
					ProtoBuf.ProtoReader.NoteObject(data4, reader);
					client2game_c2s_p1304_diming_data__instance = data4;
				}
				int value = reader.ReadInt32();
				client2game_c2s_p1304_diming_data__instance.layer = value;
			}
		}
		// Reached after the loop: with a null argument and an empty message, the caller still gets
		// a fresh object with all three fields 0 rather than null.
		if (client2game_c2s_p1304_diming_data__instance == null)
		{
			client2game.c2s.p1304_diming.data data5 = new client2game.c2s.p1304_diming.data();
			ProtoBuf.ProtoReader.NoteObject(data5, reader);
			client2game_c2s_p1304_diming_data__instance = data5;
		}
		return client2game_c2s_p1304_diming_data__instance;
	}

	/// <summary>
	/// Writes nothing of its own because the message has no fields; the output is only the unknown
	/// fields the instance collected on an earlier Read, and zero bytes for a new instance.
	/// </summary>
	private static void Write(client2game.c2s.p1401_askArenaAllInfo.data client2game_c2s_p1401_askArenaAllInfo_date__instance, ProtoBuf.ProtoWriter writer)
	{
		// Exact type check: a subclass of data could carry members this method does not write, so
		// ThrowUnexpectedSubtype throws before anything reaches the writer.
		if (client2game_c2s_p1401_askArenaAllInfo_date__instance.GetType() != typeof(client2game.c2s.p1401_askArenaAllInfo.data))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p1401_askArenaAllInfo.data), client2game_c2s_p1401_askArenaAllInfo_date__instance.GetType());
		}
		// Replays the extension object's stored fields after the declared ones, which lets fields
		// this class does not declare survive a Read followed by a Write.
		ProtoBuf.ProtoWriter.AppendExtensionData(client2game_c2s_p1401_askArenaAllInfo_date__instance, writer);
	}

	/// <summary>
	/// Every field number is unknown to this message, so the loop keeps each field as extension
	/// data; an instance passed in gains those fields on top of any it already held.
	/// </summary>
	private static client2game.c2s.p1401_askArenaAllInfo.data Read(client2game.c2s.p1401_askArenaAllInfo.data client2game_c2s_p1401_askArenaAllInfo_date__instance, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (client2game_c2s_p1401_askArenaAllInfo_date__instance == null)
			{
				client2game.c2s.p1401_askArenaAllInfo.data data = new client2game.c2s.p1401_askArenaAllInfo.data();
				ProtoBuf.ProtoReader.NoteObject(data, reader);
				client2game_c2s_p1401_askArenaAllInfo_date__instance = data;
			}
			reader.AppendExtensionData(client2game_c2s_p1401_askArenaAllInfo_date__instance);
		}
		// With a null argument and no fields at all, a new empty object is created so the method
		// never returns null.
		if (client2game_c2s_p1401_askArenaAllInfo_date__instance == null)
		{
			client2game.c2s.p1401_askArenaAllInfo.data data2 = new client2game.c2s.p1401_askArenaAllInfo.data();
			ProtoBuf.ProtoReader.NoteObject(data2, reader);
			client2game_c2s_p1401_askArenaAllInfo_date__instance = data2;
		}
		return client2game_c2s_p1401_askArenaAllInfo_date__instance;
	}

	/// <summary>
	/// Same shape as the other field-less writers: a type check, then only the stored unknown
	/// fields.
	/// </summary>
	private static void Write(client2game.c2s.p1403_askArenaTargetInfo.data client2game_c2s_p1403_askArenaTargetInfo_date__instance, ProtoBuf.ProtoWriter writer)
	{
		// Throws on any subclass of data, since only the exact type's layout is known here.
		if (client2game_c2s_p1403_askArenaTargetInfo_date__instance.GetType() != typeof(client2game.c2s.p1403_askArenaTargetInfo.data))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p1403_askArenaTargetInfo.data), client2game_c2s_p1403_askArenaTargetInfo_date__instance.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(client2game_c2s_p1403_askArenaTargetInfo_date__instance, writer);
	}

	/// <summary>
	/// Consumes every field as extension data, because this message declares none; the
	/// end-of-message 0 from ReadFieldHeader stops the loop.
	/// </summary>
	private static client2game.c2s.p1403_askArenaTargetInfo.data Read(client2game.c2s.p1403_askArenaTargetInfo.data client2game_c2s_p1403_askArenaTargetInfo_date__instance, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (client2game_c2s_p1403_askArenaTargetInfo_date__instance == null)
			{
				client2game.c2s.p1403_askArenaTargetInfo.data data = new client2game.c2s.p1403_askArenaTargetInfo.data();
				ProtoBuf.ProtoReader.NoteObject(data, reader);
				client2game_c2s_p1403_askArenaTargetInfo_date__instance = data;
			}
			reader.AppendExtensionData(client2game_c2s_p1403_askArenaTargetInfo_date__instance);
		}
		// An empty message with a null argument still yields a new instance, registered through
		// NoteObject like the others.
		if (client2game_c2s_p1403_askArenaTargetInfo_date__instance == null)
		{
			client2game.c2s.p1403_askArenaTargetInfo.data data2 = new client2game.c2s.p1403_askArenaTargetInfo.data();
			ProtoBuf.ProtoReader.NoteObject(data2, reader);
			client2game_c2s_p1403_askArenaTargetInfo_date__instance = data2;
		}
		return client2game_c2s_p1403_askArenaTargetInfo_date__instance;
	}

	/// <summary>
	/// Writes isUseMoney as field 1 with wire type Varint, then any stored unknown fields. Being
	/// required, the field is written even when 0: 1 gives 08 01 and 0 gives 08 00.
	/// </summary>
	private static void Write(client2game.c2s.p1405_askRefreshSelectedTarget.data client2game_c2s_p1405_askRefreshSelectedTarget_date__instance, ProtoBuf.ProtoWriter writer)
	{
		if (client2game_c2s_p1405_askRefreshSelectedTarget_date__instance.GetType() != typeof(client2game.c2s.p1405_askRefreshSelectedTarget.data))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p1405_askRefreshSelectedTarget.data), client2game_c2s_p1405_askRefreshSelectedTarget_date__instance.GetType());
		}
		int num = client2game_c2s_p1405_askRefreshSelectedTarget_date__instance.isUseMoney;
		// The header byte is the field number shifted left by three plus the wire type: (1 << 3) |
		// 0 = 8.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		// WriteInt32 uses the plain varint form, so a negative isUseMoney takes ten bytes rather
		// than being ZigZag-encoded.
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(client2game_c2s_p1405_askRefreshSelectedTarget_date__instance, writer);
	}

	/// <summary>
	/// Field 1 goes to isUseMoney and other numbers become extension data. A second field 1 in the
	/// same message overwrites the first.
	/// </summary>
	private static client2game.c2s.p1405_askRefreshSelectedTarget.data Read(client2game.c2s.p1405_askRefreshSelectedTarget.data client2game_c2s_p1405_askRefreshSelectedTarget_date__instance, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				// Unknown numbers take this branch and are preserved on the instance instead of
				// being dropped.
				if (client2game_c2s_p1405_askRefreshSelectedTarget_date__instance == null)
				{
					client2game.c2s.p1405_askRefreshSelectedTarget.data data = new client2game.c2s.p1405_askRefreshSelectedTarget.data();
					ProtoBuf.ProtoReader.NoteObject(data, reader);
					client2game_c2s_p1405_askRefreshSelectedTarget_date__instance = data;
				}
				reader.AppendExtensionData(client2game_c2s_p1405_askRefreshSelectedTarget_date__instance);
			}
			else
			{
				if (client2game_c2s_p1405_askRefreshSelectedTarget_date__instance == null)
				{
					client2game.c2s.p1405_askRefreshSelectedTarget.data data2 = new client2game.c2s.p1405_askRefreshSelectedTarget.data();
					ProtoBuf.ProtoReader.NoteObject(data2, reader);
					client2game_c2s_p1405_askRefreshSelectedTarget_date__instance = data2;
				}
				int value = reader.ReadInt32();
				client2game_c2s_p1405_askRefreshSelectedTarget_date__instance.isUseMoney = value;
			}
		}
		// Fallback for an empty message with null input: isUseMoney on the returned object stays
		// 0.
		if (client2game_c2s_p1405_askRefreshSelectedTarget_date__instance == null)
		{
			client2game.c2s.p1405_askRefreshSelectedTarget.data data3 = new client2game.c2s.p1405_askRefreshSelectedTarget.data();
			ProtoBuf.ProtoReader.NoteObject(data3, reader);
			client2game_c2s_p1405_askRefreshSelectedTarget_date__instance = data3;
		}
		return client2game_c2s_p1405_askRefreshSelectedTarget_date__instance;
	}

	/// <summary>
	/// Writes pos as field 1 and then cid as field 2, both as varints, then any unknown fields.
	/// With pos 3 and cid 1001 the output is 08 03 10 E9 07, because 1001 needs two varint bytes.
	/// </summary>
	private static void Write(client2game.c2s.p1407_arenaFightSelected.data client2game_c2s_p1407_arenaFightSelected_date__instance, ProtoBuf.ProtoWriter writer)
	{
		if (client2game_c2s_p1407_arenaFightSelected_date__instance.GetType() != typeof(client2game.c2s.p1407_arenaFightSelected.data))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p1407_arenaFightSelected.data), client2game_c2s_p1407_arenaFightSelected_date__instance.GetType());
		}
		int num = client2game_c2s_p1407_arenaFightSelected_date__instance.pos;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		// Field 2 with wire type Varint gives the header byte 0x10; writing pos before cid keeps
		// ascending field order.
		int num2 = client2game_c2s_p1407_arenaFightSelected_date__instance.cid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(client2game_c2s_p1407_arenaFightSelected_date__instance, writer);
	}

	/// <summary>
	/// Routes field 1 to pos and field 2 to cid, whatever order they arrive in; anything else
	/// becomes extension data. A field the sender left out keeps the supplied instance's value, or
	/// 0 on a new object.
	/// </summary>
	private static client2game.c2s.p1407_arenaFightSelected.data Read(client2game.c2s.p1407_arenaFightSelected.data client2game_c2s_p1407_arenaFightSelected_date__instance, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (client2game_c2s_p1407_arenaFightSelected_date__instance == null)
					{
						client2game.c2s.p1407_arenaFightSelected.data data = new client2game.c2s.p1407_arenaFightSelected.data();
						ProtoBuf.ProtoReader.NoteObject(data, reader);
						client2game_c2s_p1407_arenaFightSelected_date__instance = data;
					}
					reader.AppendExtensionData(client2game_c2s_p1407_arenaFightSelected_date__instance);
				}
				else
				{
					if (client2game_c2s_p1407_arenaFightSelected_date__instance == null)
					{
						client2game.c2s.p1407_arenaFightSelected.data data2 = new client2game.c2s.p1407_arenaFightSelected.data();
						ProtoBuf.ProtoReader.NoteObject(data2, reader);
						client2game_c2s_p1407_arenaFightSelected_date__instance = data2;
					}
					// cid is read as a plain varint int, the same form Write uses for it.
					int value = reader.ReadInt32();
					client2game_c2s_p1407_arenaFightSelected_date__instance.cid = value;
				}
			}
			else
			{
				if (client2game_c2s_p1407_arenaFightSelected_date__instance == null)
				{
					client2game.c2s.p1407_arenaFightSelected.data data3 = new client2game.c2s.p1407_arenaFightSelected.data();
					ProtoBuf.ProtoReader.NoteObject(data3, reader);
					client2game_c2s_p1407_arenaFightSelected_date__instance = data3;
				}
				int value = reader.ReadInt32();
				client2game_c2s_p1407_arenaFightSelected_date__instance.pos = value;
			}
		}
		// Guarantees a non-null result even when no field was read.
		if (client2game_c2s_p1407_arenaFightSelected_date__instance == null)
		{
			client2game.c2s.p1407_arenaFightSelected.data data4 = new client2game.c2s.p1407_arenaFightSelected.data();
			ProtoBuf.ProtoReader.NoteObject(data4, reader);
			client2game_c2s_p1407_arenaFightSelected_date__instance = data4;
		}
		return client2game_c2s_p1407_arenaFightSelected_date__instance;
	}

	/// <summary>
	/// Writes cid as required varint field 1, so a cid of 0 still produces 08 00, followed by any
	/// unknown fields kept from a Read.
	/// </summary>
	private static void Write(client2game.c2s.p1408_arenaFightbeatback.data client2game_c2s_p1408_arenaFightbeatback_date__instance, ProtoBuf.ProtoWriter writer)
	{
		// Rejects subclasses before writing, as every Write here does.
		if (client2game_c2s_p1408_arenaFightbeatback_date__instance.GetType() != typeof(client2game.c2s.p1408_arenaFightbeatback.data))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p1408_arenaFightbeatback.data), client2game_c2s_p1408_arenaFightbeatback_date__instance.GetType());
		}
		int num = client2game_c2s_p1408_arenaFightbeatback_date__instance.cid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(client2game_c2s_p1408_arenaFightbeatback_date__instance, writer);
	}

	/// <summary>
	/// Field 1 sets cid; every other number is stored as extension data and written back by the
	/// matching Write. A missing field 1 leaves cid at its prior value.
	/// </summary>
	private static client2game.c2s.p1408_arenaFightbeatback.data Read(client2game.c2s.p1408_arenaFightbeatback.data client2game_c2s_p1408_arenaFightbeatback_date__instance, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (client2game_c2s_p1408_arenaFightbeatback_date__instance == null)
				{
					client2game.c2s.p1408_arenaFightbeatback.data data = new client2game.c2s.p1408_arenaFightbeatback.data();
					ProtoBuf.ProtoReader.NoteObject(data, reader);
					client2game_c2s_p1408_arenaFightbeatback_date__instance = data;
				}
				reader.AppendExtensionData(client2game_c2s_p1408_arenaFightbeatback_date__instance);
			}
			else
			{
				if (client2game_c2s_p1408_arenaFightbeatback_date__instance == null)
				{
					client2game.c2s.p1408_arenaFightbeatback.data data2 = new client2game.c2s.p1408_arenaFightbeatback.data();
					ProtoBuf.ProtoReader.NoteObject(data2, reader);
					client2game_c2s_p1408_arenaFightbeatback_date__instance = data2;
				}
				int value = reader.ReadInt32();
				client2game_c2s_p1408_arenaFightbeatback_date__instance.cid = value;
			}
		}
		// No fields read and no instance given: return a new object with cid 0.
		if (client2game_c2s_p1408_arenaFightbeatback_date__instance == null)
		{
			client2game.c2s.p1408_arenaFightbeatback.data data3 = new client2game.c2s.p1408_arenaFightbeatback.data();
			ProtoBuf.ProtoReader.NoteObject(data3, reader);
			client2game_c2s_p1408_arenaFightbeatback_date__instance = data3;
		}
		return client2game_c2s_p1408_arenaFightbeatback_date__instance;
	}

	/// <summary>
	/// Writes cid as varint field 1 and then the stored unknown fields; a cid of 200 becomes 08 C8
	/// 01.
	/// </summary>
	private static void Write(client2game.c2s.p1415_askPlayerFightInfo.data client2game_c2s_p1415_askPlayerFightInfo_date__instance, ProtoBuf.ProtoWriter writer)
	{
		if (client2game_c2s_p1415_askPlayerFightInfo_date__instance.GetType() != typeof(client2game.c2s.p1415_askPlayerFightInfo.data))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p1415_askPlayerFightInfo.data), client2game_c2s_p1415_askPlayerFightInfo_date__instance.GetType());
		}
		int num = client2game_c2s_p1415_askPlayerFightInfo_date__instance.cid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(client2game_c2s_p1415_askPlayerFightInfo_date__instance, writer);
	}

	/// <summary>
	/// Reads field 1 into cid and keeps other fields as extension data; the returned instance is
	/// the one passed in when it was non-null, otherwise a new one.
	/// </summary>
	private static client2game.c2s.p1415_askPlayerFightInfo.data Read(client2game.c2s.p1415_askPlayerFightInfo.data client2game_c2s_p1415_askPlayerFightInfo_date__instance, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (client2game_c2s_p1415_askPlayerFightInfo_date__instance == null)
				{
					client2game.c2s.p1415_askPlayerFightInfo.data data = new client2game.c2s.p1415_askPlayerFightInfo.data();
					ProtoBuf.ProtoReader.NoteObject(data, reader);
					client2game_c2s_p1415_askPlayerFightInfo_date__instance = data;
				}
				reader.AppendExtensionData(client2game_c2s_p1415_askPlayerFightInfo_date__instance);
			}
			else
			{
				if (client2game_c2s_p1415_askPlayerFightInfo_date__instance == null)
				{
					client2game.c2s.p1415_askPlayerFightInfo.data data2 = new client2game.c2s.p1415_askPlayerFightInfo.data();
					ProtoBuf.ProtoReader.NoteObject(data2, reader);
					client2game_c2s_p1415_askPlayerFightInfo_date__instance = data2;
				}
				int value = reader.ReadInt32();
				client2game_c2s_p1415_askPlayerFightInfo_date__instance.cid = value;
			}
		}
		// Covers the empty-message case with null input.
		if (client2game_c2s_p1415_askPlayerFightInfo_date__instance == null)
		{
			client2game.c2s.p1415_askPlayerFightInfo.data data3 = new client2game.c2s.p1415_askPlayerFightInfo.data();
			ProtoBuf.ProtoReader.NoteObject(data3, reader);
			client2game_c2s_p1415_askPlayerFightInfo_date__instance = data3;
		}
		return client2game_c2s_p1415_askPlayerFightInfo_date__instance;
	}

	/// <summary>
	/// Writes rank as required varint field 1, then the unknown fields; a rank of 0 is written as
	/// 08 00, not omitted.
	/// </summary>
	private static void Write(client2game.c2s.p1423_askAchiveReward_Rank.data client2game_c2s_p1423_askAchiveReward_Rank_date__instance, ProtoBuf.ProtoWriter writer)
	{
		if (client2game_c2s_p1423_askAchiveReward_Rank_date__instance.GetType() != typeof(client2game.c2s.p1423_askAchiveReward_Rank.data))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p1423_askAchiveReward_Rank.data), client2game_c2s_p1423_askAchiveReward_Rank_date__instance.GetType());
		}
		int num = client2game_c2s_p1423_askAchiveReward_Rank_date__instance.rank;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(client2game_c2s_p1423_askAchiveReward_Rank_date__instance, writer);
	}

	/// <summary>
	/// Field 1 sets rank and other fields go to extension data. Nothing checks that field 1 was
	/// present, so a message without it yields rank 0 on a new object.
	/// </summary>
	private static client2game.c2s.p1423_askAchiveReward_Rank.data Read(client2game.c2s.p1423_askAchiveReward_Rank.data client2game_c2s_p1423_askAchiveReward_Rank_date__instance, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				// Unknown field numbers still force the instance into existence, so the stored
				// data has somewhere to live.
				if (client2game_c2s_p1423_askAchiveReward_Rank_date__instance == null)
				{
					client2game.c2s.p1423_askAchiveReward_Rank.data data = new client2game.c2s.p1423_askAchiveReward_Rank.data();
					ProtoBuf.ProtoReader.NoteObject(data, reader);
					client2game_c2s_p1423_askAchiveReward_Rank_date__instance = data;
				}
				reader.AppendExtensionData(client2game_c2s_p1423_askAchiveReward_Rank_date__instance);
			}
			else
			{
				if (client2game_c2s_p1423_askAchiveReward_Rank_date__instance == null)
				{
					client2game.c2s.p1423_askAchiveReward_Rank.data data2 = new client2game.c2s.p1423_askAchiveReward_Rank.data();
					ProtoBuf.ProtoReader.NoteObject(data2, reader);
					client2game_c2s_p1423_askAchiveReward_Rank_date__instance = data2;
				}
				int value = reader.ReadInt32();
				client2game_c2s_p1423_askAchiveReward_Rank_date__instance.rank = value;
			}
		}
		if (client2game_c2s_p1423_askAchiveReward_Rank_date__instance == null)
		{
			client2game.c2s.p1423_askAchiveReward_Rank.data data3 = new client2game.c2s.p1423_askAchiveReward_Rank.data();
			ProtoBuf.ProtoReader.NoteObject(data3, reader);
			client2game_c2s_p1423_askAchiveReward_Rank_date__instance = data3;
		}
		return client2game_c2s_p1423_askAchiveReward_Rank_date__instance;
	}

	/// <summary>
	/// Writes sort as varint field 1, followed by the stored unknown fields; a sort of 3 becomes 08
	/// 03.
	/// </summary>
	private static void Write(client2game.c2s.p1424_askAchiveReward_Integral.data client2game_c2s_p1424_askAchiveReward_Integral_date__instance, ProtoBuf.ProtoWriter writer)
	{
		if (client2game_c2s_p1424_askAchiveReward_Integral_date__instance.GetType() != typeof(client2game.c2s.p1424_askAchiveReward_Integral.data))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p1424_askAchiveReward_Integral.data), client2game_c2s_p1424_askAchiveReward_Integral_date__instance.GetType());
		}
		// sort is required, so no default-value test skips it.
		int num = client2game_c2s_p1424_askAchiveReward_Integral_date__instance.sort;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		// AppendExtensionData adds nothing when the instance never stored unknown fields.
		ProtoBuf.ProtoWriter.AppendExtensionData(client2game_c2s_p1424_askAchiveReward_Integral_date__instance, writer);
	}

	/// <summary>
	/// Field 1 fills sort and anything else is kept as extension data; when the same field is read
	/// twice, the last value stays.
	/// </summary>
	private static client2game.c2s.p1424_askAchiveReward_Integral.data Read(client2game.c2s.p1424_askAchiveReward_Integral.data client2game_c2s_p1424_askAchiveReward_Integral_date__instance, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (client2game_c2s_p1424_askAchiveReward_Integral_date__instance == null)
				{
					client2game.c2s.p1424_askAchiveReward_Integral.data data = new client2game.c2s.p1424_askAchiveReward_Integral.data();
					ProtoBuf.ProtoReader.NoteObject(data, reader);
					client2game_c2s_p1424_askAchiveReward_Integral_date__instance = data;
				}
				reader.AppendExtensionData(client2game_c2s_p1424_askAchiveReward_Integral_date__instance);
			}
			else
			{
				if (client2game_c2s_p1424_askAchiveReward_Integral_date__instance == null)
				{
					client2game.c2s.p1424_askAchiveReward_Integral.data data2 = new client2game.c2s.p1424_askAchiveReward_Integral.data();
					ProtoBuf.ProtoReader.NoteObject(data2, reader);
					client2game_c2s_p1424_askAchiveReward_Integral_date__instance = data2;
				}
				int value = reader.ReadInt32();
				client2game_c2s_p1424_askAchiveReward_Integral_date__instance.sort = value;
			}
		}
		if (client2game_c2s_p1424_askAchiveReward_Integral_date__instance == null)
		{
			client2game.c2s.p1424_askAchiveReward_Integral.data data3 = new client2game.c2s.p1424_askAchiveReward_Integral.data();
			ProtoBuf.ProtoReader.NoteObject(data3, reader);
			client2game_c2s_p1424_askAchiveReward_Integral_date__instance = data3;
		}
		return client2game_c2s_p1424_askAchiveReward_Integral_date__instance;
	}

	/// <summary>
	/// Writes rptID as varint field 1, then the unknown fields; an rptID of 300 becomes 08 AC 02,
	/// because values of 128 and up need a continuation byte.
	/// </summary>
	private static void Write(client2game.c2s.p1431_askArenaFightReport.data client2game_c2s_p1431_askArenaFightReport_date__instance, ProtoBuf.ProtoWriter writer)
	{
		if (client2game_c2s_p1431_askArenaFightReport_date__instance.GetType() != typeof(client2game.c2s.p1431_askArenaFightReport.data))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p1431_askArenaFightReport.data), client2game_c2s_p1431_askArenaFightReport_date__instance.GetType());
		}
		int num = client2game_c2s_p1431_askArenaFightReport_date__instance.rptID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(client2game_c2s_p1431_askArenaFightReport_date__instance, writer);
	}

	/// <summary>
	/// Field 1 sets rptID; other numbers are preserved as extension data rather than skipped.
	/// </summary>
	private static client2game.c2s.p1431_askArenaFightReport.data Read(client2game.c2s.p1431_askArenaFightReport.data client2game_c2s_p1431_askArenaFightReport_date__instance, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (client2game_c2s_p1431_askArenaFightReport_date__instance == null)
				{
					client2game.c2s.p1431_askArenaFightReport.data data = new client2game.c2s.p1431_askArenaFightReport.data();
					ProtoBuf.ProtoReader.NoteObject(data, reader);
					client2game_c2s_p1431_askArenaFightReport_date__instance = data;
				}
				reader.AppendExtensionData(client2game_c2s_p1431_askArenaFightReport_date__instance);
			}
			else
			{
				if (client2game_c2s_p1431_askArenaFightReport_date__instance == null)
				{
					client2game.c2s.p1431_askArenaFightReport.data data2 = new client2game.c2s.p1431_askArenaFightReport.data();
					ProtoBuf.ProtoReader.NoteObject(data2, reader);
					client2game_c2s_p1431_askArenaFightReport_date__instance = data2;
				}
				int value = reader.ReadInt32();
				client2game_c2s_p1431_askArenaFightReport_date__instance.rptID = value;
			}
		}
		// Empty input with a null argument returns a new object with rptID 0.
		if (client2game_c2s_p1431_askArenaFightReport_date__instance == null)
		{
			client2game.c2s.p1431_askArenaFightReport.data data3 = new client2game.c2s.p1431_askArenaFightReport.data();
			ProtoBuf.ProtoReader.NoteObject(data3, reader);
			client2game_c2s_p1431_askArenaFightReport_date__instance = data3;
		}
		return client2game_c2s_p1431_askArenaFightReport_date__instance;
	}

	/// <summary>
	/// The message has no fields, so after the subtype check only stored unknown fields are
	/// written.
	/// </summary>
	private static void Write(client2game.c2s.p1432_askArenaSort.data client2game_c2s_p1432_askArenaSort_date__instance, ProtoBuf.ProtoWriter writer)
	{
		if (client2game_c2s_p1432_askArenaSort_date__instance.GetType() != typeof(client2game.c2s.p1432_askArenaSort.data))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p1432_askArenaSort.data), client2game_c2s_p1432_askArenaSort_date__instance.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(client2game_c2s_p1432_askArenaSort_date__instance, writer);
	}

	/// <summary>
	/// Keeps every incoming field as extension data and returns the given or a newly created
	/// instance, never null.
	/// </summary>
	private static client2game.c2s.p1432_askArenaSort.data Read(client2game.c2s.p1432_askArenaSort.data client2game_c2s_p1432_askArenaSort_date__instance, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (client2game_c2s_p1432_askArenaSort_date__instance == null)
			{
				client2game.c2s.p1432_askArenaSort.data data = new client2game.c2s.p1432_askArenaSort.data();
				ProtoBuf.ProtoReader.NoteObject(data, reader);
				client2game_c2s_p1432_askArenaSort_date__instance = data;
			}
			reader.AppendExtensionData(client2game_c2s_p1432_askArenaSort_date__instance);
		}
		if (client2game_c2s_p1432_askArenaSort_date__instance == null)
		{
			client2game.c2s.p1432_askArenaSort.data data2 = new client2game.c2s.p1432_askArenaSort.data();
			ProtoBuf.ProtoReader.NoteObject(data2, reader);
			client2game_c2s_p1432_askArenaSort_date__instance = data2;
		}
		return client2game_c2s_p1432_askArenaSort_date__instance;
	}

	/// <summary>
	/// Writes assistType as varint field 1 and assistData as length-delimited field 2, then the
	/// unknown fields. The assistData getter turns null into an empty string, so text is never null
	/// here and field 2 is always written: an empty string gives 12 00, and 'abc' gives 12 03 61 62
	/// 63.
	/// </summary>
	private static void Write(client2game.c2s.p1501_setAssistClientData.data client2game_c2s_p1501_setAssistClientData_date__instance, ProtoBuf.ProtoWriter writer)
	{
		if (client2game_c2s_p1501_setAssistClientData_date__instance.GetType() != typeof(client2game.c2s.p1501_setAssistClientData.data))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p1501_setAssistClientData.data), client2game_c2s_p1501_setAssistClientData_date__instance.GetType());
		}
		int num = client2game_c2s_p1501_setAssistClientData_date__instance.assistType;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		string text = client2game_c2s_p1501_setAssistClientData_date__instance.assistData;
		if (text != null)
		{
			// WireType.String is the length-delimited type: WriteString emits the UTF-8 byte count
			// as a varint and then the bytes, so the length of non-ASCII text counts bytes, not
			// characters.
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(client2game_c2s_p1501_setAssistClientData_date__instance, writer);
	}

	/// <summary>
	/// Field 1 sets assistType and field 2 sets assistData; any other number becomes extension
	/// data. A message without field 2 leaves assistData as it was, which reads as an empty string
	/// on a new object.
	/// </summary>
	private static client2game.c2s.p1501_setAssistClientData.data Read(client2game.c2s.p1501_setAssistClientData.data client2game_c2s_p1501_setAssistClientData_date__instance, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (client2game_c2s_p1501_setAssistClientData_date__instance == null)
					{
						client2game.c2s.p1501_setAssistClientData.data data = new client2game.c2s.p1501_setAssistClientData.data();
						ProtoBuf.ProtoReader.NoteObject(data, reader);
						client2game_c2s_p1501_setAssistClientData_date__instance = data;
					}
					reader.AppendExtensionData(client2game_c2s_p1501_setAssistClientData_date__instance);
				}
				else
				{
					if (client2game_c2s_p1501_setAssistClientData_date__instance == null)
					{
						client2game.c2s.p1501_setAssistClientData.data data2 = new client2game.c2s.p1501_setAssistClientData.data();
						ProtoBuf.ProtoReader.NoteObject(data2, reader);
						client2game_c2s_p1501_setAssistClientData_date__instance = data2;
					}
					// ReadString decodes the length-prefixed UTF-8 bytes, and only a non-null
					// result replaces assistData.
					string text = reader.ReadString();
					if (text != null)
					{
						client2game_c2s_p1501_setAssistClientData_date__instance.assistData = text;
					}
				}
			}
			else
			{
				if (client2game_c2s_p1501_setAssistClientData_date__instance == null)
				{
					client2game.c2s.p1501_setAssistClientData.data data3 = new client2game.c2s.p1501_setAssistClientData.data();
					ProtoBuf.ProtoReader.NoteObject(data3, reader);
					client2game_c2s_p1501_setAssistClientData_date__instance = data3;
				}
				int value = reader.ReadInt32();
				client2game_c2s_p1501_setAssistClientData_date__instance.assistType = value;
			}
		}
		// With no fields and a null argument, the new object has assistType 0 and an assistData
		// that reads as an empty string.
		if (client2game_c2s_p1501_setAssistClientData_date__instance == null)
		{
			client2game.c2s.p1501_setAssistClientData.data data4 = new client2game.c2s.p1501_setAssistClientData.data();
			ProtoBuf.ProtoReader.NoteObject(data4, reader);
			client2game_c2s_p1501_setAssistClientData_date__instance = data4;
		}
		return client2game_c2s_p1501_setAssistClientData_date__instance;
	}

	/// <summary>
	/// Writes assistType as required varint field 1, so a value of 0 still costs two bytes, 08 00,
	/// followed by any stored unknown fields.
	/// </summary>
	private static void Write(client2game.c2s.p1502_getAssistClientData.data client2game_c2s_p1502_getAssistClientData_date__instance, ProtoBuf.ProtoWriter writer)
	{
		if (client2game_c2s_p1502_getAssistClientData_date__instance.GetType() != typeof(client2game.c2s.p1502_getAssistClientData.data))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p1502_getAssistClientData.data), client2game_c2s_p1502_getAssistClientData_date__instance.GetType());
		}
		int num = client2game_c2s_p1502_getAssistClientData_date__instance.assistType;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(client2game_c2s_p1502_getAssistClientData_date__instance, writer);
	}

	/// <summary>
	/// Field 1 fills assistType; other numbers are kept as extension data, so a later Write emits
	/// them after field 1.
	/// </summary>
	private static client2game.c2s.p1502_getAssistClientData.data Read(client2game.c2s.p1502_getAssistClientData.data client2game_c2s_p1502_getAssistClientData_date__instance, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (client2game_c2s_p1502_getAssistClientData_date__instance == null)
				{
					client2game.c2s.p1502_getAssistClientData.data data = new client2game.c2s.p1502_getAssistClientData.data();
					ProtoBuf.ProtoReader.NoteObject(data, reader);
					client2game_c2s_p1502_getAssistClientData_date__instance = data;
				}
				reader.AppendExtensionData(client2game_c2s_p1502_getAssistClientData_date__instance);
			}
			else
			{
				if (client2game_c2s_p1502_getAssistClientData_date__instance == null)
				{
					client2game.c2s.p1502_getAssistClientData.data data2 = new client2game.c2s.p1502_getAssistClientData.data();
					ProtoBuf.ProtoReader.NoteObject(data2, reader);
					client2game_c2s_p1502_getAssistClientData_date__instance = data2;
				}
				int value = reader.ReadInt32();
				client2game_c2s_p1502_getAssistClientData_date__instance.assistType = value;
			}
		}
		if (client2game_c2s_p1502_getAssistClientData_date__instance == null)
		{
			client2game.c2s.p1502_getAssistClientData.data data3 = new client2game.c2s.p1502_getAssistClientData.data();
			ProtoBuf.ProtoReader.NoteObject(data3, reader);
			client2game_c2s_p1502_getAssistClientData_date__instance = data3;
		}
		return client2game_c2s_p1502_getAssistClientData_date__instance;
	}

	/// <summary>
	/// No declared fields: after rejecting subclasses, it writes only the stored unknown fields,
	/// and nothing for a new instance.
	/// </summary>
	private static void Write(client2game.c2s.p1601_askLoginReward.data client2game_c2s_p1601_askLoginReward_date__instance, ProtoBuf.ProtoWriter writer)
	{
		if (client2game_c2s_p1601_askLoginReward_date__instance.GetType() != typeof(client2game.c2s.p1601_askLoginReward.data))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p1601_askLoginReward.data), client2game_c2s_p1601_askLoginReward_date__instance.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(client2game_c2s_p1601_askLoginReward_date__instance, writer);
	}

	/// <summary>
	/// Stores each incoming field as extension data and always returns an instance, creating one
	/// when none was supplied.
	/// </summary>
	private static client2game.c2s.p1601_askLoginReward.data Read(client2game.c2s.p1601_askLoginReward.data client2game_c2s_p1601_askLoginReward_date__instance, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (client2game_c2s_p1601_askLoginReward_date__instance == null)
			{
				client2game.c2s.p1601_askLoginReward.data data = new client2game.c2s.p1601_askLoginReward.data();
				ProtoBuf.ProtoReader.NoteObject(data, reader);
				client2game_c2s_p1601_askLoginReward_date__instance = data;
			}
			reader.AppendExtensionData(client2game_c2s_p1601_askLoginReward_date__instance);
		}
		if (client2game_c2s_p1601_askLoginReward_date__instance == null)
		{
			client2game.c2s.p1601_askLoginReward.data data2 = new client2game.c2s.p1601_askLoginReward.data();
			ProtoBuf.ProtoReader.NoteObject(data2, reader);
			client2game_c2s_p1601_askLoginReward_date__instance = data2;
		}
		return client2game_c2s_p1601_askLoginReward_date__instance;
	}

	/// <summary>
	/// Writes level as required varint field 1, then the unknown fields; a level of 20 becomes 08
	/// 14, and a negative level takes ten bytes.
	/// </summary>
	private static void Write(client2game.c2s.p1603_achieveLoginReward.data client2game_c2s_p1603_achieveLoginReward_date__instance, ProtoBuf.ProtoWriter writer)
	{
		if (client2game_c2s_p1603_achieveLoginReward_date__instance.GetType() != typeof(client2game.c2s.p1603_achieveLoginReward.data))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p1603_achieveLoginReward.data), client2game_c2s_p1603_achieveLoginReward_date__instance.GetType());
		}
		int num = client2game_c2s_p1603_achieveLoginReward_date__instance.level;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(client2game_c2s_p1603_achieveLoginReward_date__instance, writer);
	}

	/// <summary>
	/// Field 1 sets level and any other number is kept as extension data. A repeated field 1 keeps
	/// its last value; a missing one leaves level unchanged.
	/// </summary>
	private static client2game.c2s.p1603_achieveLoginReward.data Read(client2game.c2s.p1603_achieveLoginReward.data client2game_c2s_p1603_achieveLoginReward_date__instance, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (client2game_c2s_p1603_achieveLoginReward_date__instance == null)
				{
					client2game.c2s.p1603_achieveLoginReward.data data = new client2game.c2s.p1603_achieveLoginReward.data();
					ProtoBuf.ProtoReader.NoteObject(data, reader);
					client2game_c2s_p1603_achieveLoginReward_date__instance = data;
				}
				reader.AppendExtensionData(client2game_c2s_p1603_achieveLoginReward_date__instance);
			}
			else
			{
				if (client2game_c2s_p1603_achieveLoginReward_date__instance == null)
				{
					client2game.c2s.p1603_achieveLoginReward.data data2 = new client2game.c2s.p1603_achieveLoginReward.data();
					ProtoBuf.ProtoReader.NoteObject(data2, reader);
					client2game_c2s_p1603_achieveLoginReward_date__instance = data2;
				}
				// The varint payload is narrowed to int, so the ten-byte encoding of a negative
				// level reads back as that negative number.
				int value = reader.ReadInt32();
				client2game_c2s_p1603_achieveLoginReward_date__instance.level = value;
			}
		}
		if (client2game_c2s_p1603_achieveLoginReward_date__instance == null)
		{
			client2game.c2s.p1603_achieveLoginReward.data data3 = new client2game.c2s.p1603_achieveLoginReward.data();
			ProtoBuf.ProtoReader.NoteObject(data3, reader);
			client2game_c2s_p1603_achieveLoginReward_date__instance = data3;
		}
		return client2game_c2s_p1603_achieveLoginReward_date__instance;
	}

	/// <summary>
	/// Field-less message: only the stored unknown fields are written after the subtype check.
	/// </summary>
	private static void Write(client2game.c2s.p1701_askGuildInfo.data client2game_c2s_p1701_askGuildInfo_date__instance, ProtoBuf.ProtoWriter writer)
	{
		if (client2game_c2s_p1701_askGuildInfo_date__instance.GetType() != typeof(client2game.c2s.p1701_askGuildInfo.data))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p1701_askGuildInfo.data), client2game_c2s_p1701_askGuildInfo_date__instance.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(client2game_c2s_p1701_askGuildInfo_date__instance, writer);
	}

	/// <summary>
	/// Every field is unknown here and goes to extension data; the method returns the supplied
	/// instance or a new one, never null.
	/// </summary>
	private static client2game.c2s.p1701_askGuildInfo.data Read(client2game.c2s.p1701_askGuildInfo.data client2game_c2s_p1701_askGuildInfo_date__instance, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (client2game_c2s_p1701_askGuildInfo_date__instance == null)
			{
				client2game.c2s.p1701_askGuildInfo.data data = new client2game.c2s.p1701_askGuildInfo.data();
				ProtoBuf.ProtoReader.NoteObject(data, reader);
				client2game_c2s_p1701_askGuildInfo_date__instance = data;
			}
			reader.AppendExtensionData(client2game_c2s_p1701_askGuildInfo_date__instance);
		}
		if (client2game_c2s_p1701_askGuildInfo_date__instance == null)
		{
			client2game.c2s.p1701_askGuildInfo.data data2 = new client2game.c2s.p1701_askGuildInfo.data();
			ProtoBuf.ProtoReader.NoteObject(data2, reader);
			client2game_c2s_p1701_askGuildInfo_date__instance = data2;
		}
		return client2game_c2s_p1701_askGuildInfo_date__instance;
	}

	/// <summary>
	/// Writes name and description as length-delimited fields 1 and 2, then joinType and joinLv as
	/// varint fields 3 and 4, then the unknown fields. The string getters map null to an empty
	/// string, so fields 1 and 2 are always present. For name 'ab', no description, joinType 1 and
	/// joinLv 10, the bytes are 0A 02 61 62 12 00 18 01 20 0A.
	/// </summary>
	private static void Write(client2game.c2s.p1705_guildCreate.data client2game_c2s_p1705_guildCreate_date__instance, ProtoBuf.ProtoWriter writer)
	{
		if (client2game_c2s_p1705_guildCreate_date__instance.GetType() != typeof(client2game.c2s.p1705_guildCreate.data))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(client2game.c2s.p1705_guildCreate.data), client2game_c2s_p1705_guildCreate_date__instance.GetType());
		}
		string text = client2game_c2s_p1705_guildCreate_date__instance.name;
		if (text != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text, writer);
		}
		string text2 = client2game_c2s_p1705_guildCreate_date__instance.description;
		if (text2 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text2, writer);
		}
		// joinType and joinLv are required, so both are written even when 0, each as one header
		// byte followed by a varint.
		int num = client2game_c2s_p1705_guildCreate_date__instance.joinType;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		int num2 = client2game_c2s_p1705_guildCreate_date__instance.joinLv;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
		// Unknown fields go last, after field 4, as in every Write here.
		ProtoBuf.ProtoWriter.AppendExtensionData(client2game_c2s_p1705_guildCreate_date__instance, writer);
	}
}
