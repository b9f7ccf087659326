/*
 * Converts server-to-client game messages between their in-memory objects and the protobuf wire
 * format, using one static Write and one static Read overload per message type. Each Write checks
 * that the object is exactly the expected type, emits its known fields in field-number order, then
 * re-emits any stored unknown fields. Each Read loops over field headers until the reader reports
 * the end of the current message, creates the target object lazily and registers it with the
 * reader, and stores unrecognised fields as extension data so they survive a later Write. Nested
 * messages are framed with StartSubItem/EndSubItem and delegate to the overload for their own
 * type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using client2game;
using core;
/*
    说明： protobuf  c#版本的反序列化，序列化的方法实现.
    说明： 字节流反序列化为对应的协议结构体， 内存对象
*/ 

public sealed partial class ProtobufSerializer : TypeModel
{
/// <summary>
/// Returns the object passed in, updated, or a new one when null is passed; a field that appears
/// again in the stream overwrites the earlier value, so the last occurrence of reason wins.
/// </summary>
private static client2game.s2c.p0116_createRoleFail.data Read(client2game.s2c.p0116_createRoleFail.data a, ProtoReader b)
    {
        int fieldNumber;
        // ReadFieldHeader returns zero or less at the end of the message or of the enclosing
        // sub-item, and that ends the loop; for example the bytes 08 07 give field 1 with reason 7
        // and then stop.
        while ((fieldNumber = b.ReadFieldHeader()) > 0) 
            switch (fieldNumber) 
            {
                case 1:
				{
					// The object is created only when the first field arrives, so a caller may
					// pass null and still get every field applied to one instance.
					if (a == null)
						{
							global::client2game.s2c.p0116_createRoleFail.data obj2 = new global::client2game.s2c.p0116_createRoleFail.data();
							// Registers the new instance with the reader straight after
							// construction and before any field is read into it, so that the
							// reader's reference tracking sees the object that is later filled.
							ProtoReader.NoteObject(obj2, b);
							a = obj2;
						}
						int num28 = b.ReadInt32();
						a.reason = num28;
					continue;
				}
                // Any field number other than 1 is not decoded here; AppendExtensionData stores
                // its raw bytes on the object through IExtensible, and the matching Write emits
                // them again.
                default:
				{
					if (a == null)
						{
							global::client2game.s2c.p0116_createRoleFail.data obj21 = new global::client2game.s2c.p0116_createRoleFail.data();
							ProtoReader.NoteObject(obj21, b);
							a = obj21;
						}
						b.AppendExtensionData((global::ProtoBuf.IExtensible) a);
					continue;
				}
            }
		// A message with no fields, such as a zero-length payload, never enters the loop, so this
		// step ensures the caller always gets a non-null object and never null.
		if (a == null)
		{
			global::client2game.s2c.p0116_createRoleFail.data obj28 = new global::client2game.s2c.p0116_createRoleFail.data();
			ProtoReader.NoteObject(obj28, b);
			a = obj28;
		}
		return a;
    }
/// <summary>
/// Writes reason as field 1 followed by any retained unknown fields; a must not be null, because
/// GetType on a null reference throws.
/// </summary>
private static void Write(client2game.s2c.p0117_beKick.data a, ProtoWriter b)
    {
        // Only the exact declared type is accepted; a derived instance causes
        // ThrowUnexpectedSubtype instead of silently dropping the fields of the subtype.
        if (((object) a).GetType() != typeof(global::client2game.s2c.p0117_beKick.data))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.s2c.p0117_beKick.data), ((object) a).GetType());
        int num = a.reason;
        // The int is written even when it is zero, so reason 0 still costs two bytes, 08 00; a
        // negative value goes out as a sign-extended ten-byte varint.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(num, b);
        // Unknown fields kept by Read are appended after the known ones, so a message that was
        // read and then written keeps the fields this code does not decode.
        ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) a, b);
    }
/// <summary>
/// Same lazy-create, decode, extension-data pattern as the other Read methods, with reason as the
/// only known field.
/// </summary>
private static client2game.s2c.p0117_beKick.data Read(client2game.s2c.p0117_beKick.data a, ProtoReader b)
    {
        int fieldNumber;
        while ((fieldNumber = b.ReadFieldHeader()) > 0) 
            switch (fieldNumber) 
            {
                case 1:
				{
					if (a == null)
						{
							global::client2game.s2c.p0117_beKick.data obj2 = new global::client2game.s2c.p0117_beKick.data();
							ProtoReader.NoteObject(obj2, b);
							a = obj2;
						}
						int num28 = b.ReadInt32();
						a.reason = num28;
					continue;
				}
                default:
				{
					if (a == null)
						{
							global::client2game.s2c.p0117_beKick.data obj21 = new global::client2game.s2c.p0117_beKick.data();
							ProtoReader.NoteObject(obj21, b);
							a = obj21;
						}
						b.AppendExtensionData((global::ProtoBuf.IExtensible) a);
					continue;
				}
            }
		if (a == null)
		{
			global::client2game.s2c.p0117_beKick.data obj28 = new global::client2game.s2c.p0117_beKick.data();
			ProtoReader.NoteObject(obj28, b);
			a = obj28;
		}
		return a;
    }
/// <summary>
/// Writes notifyID as field 1 and every element of params as field 2; a null params list writes no
/// field 2 at all, and an empty list does the same.
/// </summary>
private static void Write(client2game.s2c.p0121_notify.data a, ProtoWriter b)
    {
        if (((object) a).GetType() != typeof(global::client2game.s2c.p0121_notify.data))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.s2c.p0121_notify.data), ((object) a).GetType());
        int num = a.notifyID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(num, b);
        List<int> list = a.@params;
        if (list != null)
        {
            // Each element gets its own header rather than one packed block; for notifyID 5 and
            // params [3, 4] the output is 08 05 10 03 10 04.
            foreach (int num3 in list)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
                ProtoWriter.WriteInt32(num3, b);
            }
        }
        ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) a, b);
    }
/// <summary>
/// Accepts field 2 in both repeated encodings, so input from a writer that packs the ints and from
/// one that does not is read alike.
/// </summary>
private static client2game.s2c.p0121_notify.data Read(client2game.s2c.p0121_notify.data a, ProtoReader b)
    {
        int fieldNumber;
        while ((fieldNumber = b.ReadFieldHeader()) > 0)
        {
            int num5;
            switch (fieldNumber) 
            {
                case 1:
				{
					if (a == null)
						{
							global::client2game.s2c.p0121_notify.data obj2 = new global::client2game.s2c.p0121_notify.data();
							ProtoReader.NoteObject(obj2, b);
							a = obj2;
						}
						int num26 = b.ReadInt32();
						a.notifyID = num26;
					continue;
				}
                case 2:
				{
					if (a == null)
						{
							global::client2game.s2c.p0121_notify.data obj21 = new global::client2game.s2c.p0121_notify.data();
							ProtoReader.NoteObject(obj21, b);
							a = obj21;
						}
						// When params is null a fresh list is used for the values decoded below.
						List<int> list22 = a.@params;
						if (list22 == null)
							list22 = new List<int>();
						// The wire type of the current header decides the encoding: a
						// length-delimited header marks a packed block, and any other wire type
						// marks one value per header.
						if (b.WireType != WireType.String)
							{
								// Remembers the field number so that TryReadFieldHeader below
								// consumes further headers only while they repeat field 2; a
								// different field is left for the outer loop to read.
								num5 = b.FieldNumber;
							    do
								{
									int num7 = b.ReadInt32();
									list22.Add(num7);
								}
								while (b.TryReadFieldHeader(num5));
							}
							else
							{
								// Packed form: 12 02 03 04 is one length-delimited field 2 with a
								// two-byte body, read until HasSubValue finds no more bytes in the
								// sub-item, which yields 3 and 4.
								SubItemToken num6 = ProtoReader.StartSubItem(b);
						        while (ProtoReader.HasSubValue(WireType.Variant, b))
									{
										int num7 = b.ReadInt32();
										list22.Add(num7);
									}
								// EndSubItem must match the token from StartSubItem; it closes the
								// packed block so the outer loop resumes at the next field of this
								// message.
								ProtoReader.EndSubItem(num6, b);
							}
					continue;
				}
                default:
				{
					if (a == null)
						{
							global::client2game.s2c.p0121_notify.data obj29 = new global::client2game.s2c.p0121_notify.data();
							ProtoReader.NoteObject(obj29, b);
							a = obj29;
						}
						b.AppendExtensionData((global::ProtoBuf.IExtensible) a);
					continue;
				}
            }
		}
		if (a == null)
		{
			global::client2game.s2c.p0121_notify.data obj28 = new global::client2game.s2c.p0121_notify.data();
			ProtoReader.NoteObject(obj28, b);
			a = obj28;
		}
		return a;
    }
/// <summary>
/// Writes notifyID as field 1 and each string in params as a separate length-delimited field 2,
/// skipping field 2 entirely when the list is null.
/// </summary>
private static void Write(client2game.s2c.p0122_notify.data a, ProtoWriter b)
    {
        if (((object) a).GetType() != typeof(global::client2game.s2c.p0122_notify.data))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.s2c.p0122_notify.data), ((object) a).GetType());
        int num = a.notifyID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(num, b);
        List<string> list = a.@params;
        if (list != null)
        {
            foreach (string text in list)
            {
                // Each string is written with a length prefix under its own header; for params
                // ["ab"] the bytes after notifyID are 12 02 followed by the two characters as
                // UTF-8.
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                ProtoWriter.WriteString(text, b);
            }
        }
        ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) a, b);
    }
/// <summary>
/// Mirrors the int-list reader above but handles only one string per header, because protobuf has
/// no packed encoding for strings.
/// </summary>
private static client2game.s2c.p0122_notify.data Read(client2game.s2c.p0122_notify.data a, ProtoReader b)
    {
        int fieldNumber;
        while ((fieldNumber = b.ReadFieldHeader()) > 0)
        {
            int num5;
            switch (fieldNumber) 
            {
                case 1:
				{
					if (a == null)
						{
							global::client2game.s2c.p0122_notify.data obj2 = new global::client2game.s2c.p0122_notify.data();
							ProtoReader.NoteObject(obj2, b);
							a = obj2;
						}
						int num26 = b.ReadInt32();
						a.notifyID = num26;
					continue;
				}
                case 2:
				{
					if (a == null)
						{
							global::client2game.s2c.p0122_notify.data obj21 = new global::client2game.s2c.p0122_notify.data();
							ProtoReader.NoteObject(obj21, b);
							a = obj21;
						}
						List<string> list22 = a.@params;
						if (list22 == null)
							list22 = new List<string>();
						// The do-while reads the value whose header was already consumed, then
						// keeps going while the next header is again field 2; three consecutive
						// field 2 entries are read in a single pass through this case.
						num5 = b.FieldNumber;
						do
						{
							string text = b.ReadString();
							list22.Add(text);
						}
						while (b.TryReadFieldHeader(num5));
					continue;
				}
                default:
				{
					if (a == null)
						{
							global::client2game.s2c.p0122_notify.data obj29 = new global::client2game.s2c.p0122_notify.data();
							ProtoReader.NoteObject(obj29, b);
							a = obj29;
						}
						b.AppendExtensionData((global::ProtoBuf.IExtensible) a);
					continue;
				}
            }
		}
		if (a == null)
		{
			global::client2game.s2c.p0122_notify.data obj28 = new global::client2game.s2c.p0122_notify.data();
			ProtoReader.NoteObject(obj28, b);
			a = obj28;
		}
		return a;
    }
/// <summary>
/// Writes cmdRet as field 1 only when it is not null, so a null string and an absent field look the
/// same on the wire.
/// </summary>
private static void Write(client2game.s2c.p0126_cheatCmdRet.data a, ProtoWriter b)
    {
        if (((object) a).GetType() != typeof(global::client2game.s2c.p0126_cheatCmdRet.data))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.s2c.p0126_cheatCmdRet.data), ((object) a).GetType());
        string text = a.cmdRet;
        // Unlike the int fields elsewhere in this file, a null string writes nothing; an empty
        // string is still written, as 0A 00.
        if (text != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            ProtoWriter.WriteString(text, b);
        }
        ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) a, b);
    }
/// <summary>
/// Reads cmdRet from field 1 and keeps all other fields as extension data; a repeated field 1
/// replaces the earlier string.
/// </summary>
private static client2game.s2c.p0126_cheatCmdRet.data Read(client2game.s2c.p0126_cheatCmdRet.data a, ProtoReader b)
    {
        int fieldNumber;
        while ((fieldNumber = b.ReadFieldHeader()) > 0) 
            switch (fieldNumber) 
            {
                case 1:
				{
					if (a == null)
						{
							global::client2game.s2c.p0126_cheatCmdRet.data obj2 = new global::client2game.s2c.p0126_cheatCmdRet.data();
							ProtoReader.NoteObject(obj2, b);
							a = obj2;
						}
						string text28 = b.ReadString();
						// The assignment happens only for a non-null result, so a null read leaves
						// any value already on the object unchanged.
						if (text28 != null)
							a.cmdRet = text28;
					continue;
				}
                default:
				{
					if (a == null)
						{
							global::client2game.s2c.p0126_cheatCmdRet.data obj21 = new global::client2game.s2c.p0126_cheatCmdRet.data();
							ProtoReader.NoteObject(obj21, b);
							a = obj21;
						}
						b.AppendExtensionData((global::ProtoBuf.IExtensible) a);
					continue;
				}
            }
		if (a == null)
		{
			global::client2game.s2c.p0126_cheatCmdRet.data obj28 = new global::client2game.s2c.p0126_cheatCmdRet.data();
			ProtoReader.NoteObject(obj28, b);
			a = obj28;
		}
		return a;
    }
/// <summary>
/// Writes the nested base-info message as field 1 and isFirst as field 2; the nested message is
/// written by the Write overload for core.roleBaseInfo.data.
/// </summary>
private static void Write(client2game.s2c.p0132_playerBaseInfo.data a, ProtoWriter b)
    {
        if (((object) a).GetType() != typeof(global::client2game.s2c.p0132_playerBaseInfo.data))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.s2c.p0132_playerBaseInfo.data), ((object) a).GetType());
        core.roleBaseInfo.data data = a.playerBaseInfo;
        if (data != null)
        {
            // A nested message is written as a length-delimited field: the header 0A, then a
            // length prefix, then the bytes produced between StartSubItem and EndSubItem.
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            SubItemToken token = ProtoWriter.StartSubItem(data, b);
            Write(data, b);
            ProtoWriter.EndSubItem(token, b);
        }
        // isFirst is written even when playerBaseInfo was null and skipped, so the message always
        // carries field 2.
        int num = a.isFirst;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(num, b);
        ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) a, b);
    }
/// <summary>
/// Reads field 1 as a nested message and field 2 as isFirst; field 1 may appear more than once and
/// each occurrence is decoded into the same nested object.
/// </summary>
private static client2game.s2c.p0132_playerBaseInfo.data Read(client2game.s2c.p0132_playerBaseInfo.data a, ProtoReader b)
    {
        int fieldNumber;
        while ((fieldNumber = b.ReadFieldHeader()) > 0) 
            switch (fieldNumber) 
            {
                case 1:
				{
					if (a == null)
						{
							global::client2game.s2c.p0132_playerBaseInfo.data obj2 = new global::client2game.s2c.p0132_playerBaseInfo.data();
							ProtoReader.NoteObject(obj2, b);
							a = obj2;
						}
						// The existing nested object is passed to the inner Read, so a second
						// field 1 merges into it instead of replacing it, and the inner Read
						// creates one only when it is null.
						core.roleBaseInfo.data playerBaseInfo22 = a.playerBaseInfo;
						// StartSubItem limits the inner Read to the length prefix of this field,
						// which is why the inner loop stops at the end of the nested bytes and not
						// at the end of the outer message.
						SubItemToken token = ProtoReader.StartSubItem(b);
						core.roleBaseInfo.data playerBaseInfo23 = Read(playerBaseInfo22, b);
						ProtoReader.EndSubItem(token, b);
						core.roleBaseInfo.data playerBaseInfo = playerBaseInfo23;
						// The inner Read is given the existing object or creates one, so the
						// result is stored back onto a here.
						if (playerBaseInfo != null)
							a.playerBaseInfo = playerBaseInfo;
					continue;
				}
                case 2:
				{
					if (a == null)
						{
							global::client2game.s2c.p0132_playerBaseInfo.data obj21 = new global::client2game.s2c.p0132_playerBaseInfo.data();
							ProtoReader.NoteObject(obj21, b);
							a = obj21;
						}
						int num27 = b.ReadInt32();
						a.isFirst = num27;
					continue;
				}
                default:
				{
					if (a == null)
						{
							global::client2game.s2c.p0132_playerBaseInfo.data obj28 = new global::client2game.s2c.p0132_playerBaseInfo.data();
							ProtoReader.NoteObject(obj28, b);
							a = obj28;
						}
						b.AppendExtensionData((global::ProtoBuf.IExtensible) a);
					continue;
				}
            }
		if (a == null)
		{
			global::client2game.s2c.p0132_playerBaseInfo.data obj29 = new global::client2game.s2c.p0132_playerBaseInfo.data();
			ProtoReader.NoteObject(obj29, b);
			a = obj29;
		}
		return a;
    }
/// <summary>
/// Writes gold as field 1 and gem as field 2, both always present, even at zero; for gold 100 and
/// gem 0 the bytes are 08 64 10 00.
/// </summary>
private static void Write(client2game.s2c.p0133_playerMoney.data a, ProtoWriter b)
    {
        if (((object) a).GetType() != typeof(global::client2game.s2c.p0133_playerMoney.data))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.s2c.p0133_playerMoney.data), ((object) a).GetType());
        int num = a.gold;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(num, b);
        int num2 = a.gem;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(num2, b);
        ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) a, b);
    }
/// <summary>
/// One scratch int serves both cases because each case reads and stores its value before
/// continuing; fields may arrive in any order and each is matched by number.
/// </summary>
private static client2game.s2c.p0133_playerMoney.data Read(client2game.s2c.p0133_playerMoney.data a, ProtoReader b)
    {
        int fieldNumber;
        while ((fieldNumber = b.ReadFieldHeader()) > 0)
        {
            int num5;
            switch (fieldNumber) 
            {
                case 1:
				{
					if (a == null)
						{
							global::client2game.s2c.p0133_playerMoney.data obj2 = new global::client2game.s2c.p0133_playerMoney.data();
							ProtoReader.NoteObject(obj2, b);
							a = obj2;
						}
						num5 = b.ReadInt32();
						a.gold = num5;
					continue;
				}
                case 2:
				{
					if (a == null)
						{
							global::client2game.s2c.p0133_playerMoney.data obj21 = new global::client2game.s2c.p0133_playerMoney.data();
							ProtoReader.NoteObject(obj21, b);
							a = obj21;
						}
						num5 = b.ReadInt32();
						a.gem = num5;
					continue;
				}
                default:
				{
					if (a == null)
						{
							global::client2game.s2c.p0133_playerMoney.data obj29 = new global::client2game.s2c.p0133_playerMoney.data();
							ProtoReader.NoteObject(obj29, b);
							a = obj29;
						}
						b.AppendExtensionData((global::ProtoBuf.IExtensible) a);
					continue;
				}
            }
		}
		if (a == null)
		{
			global::client2game.s2c.p0133_playerMoney.data obj28 = new global::client2game.s2c.p0133_playerMoney.data();
			ProtoReader.NoteObject(obj28, b);
			a = obj28;
		}
		return a;
    }
/// <summary>
/// Writes exp as field 1 and lv as field 2, both always present, then any retained unknown fields.
/// </summary>
private static void Write(client2game.s2c.p0134_playerExp.data a, ProtoWriter b)
    {
        if (((object) a).GetType() != typeof(global::client2game.s2c.p0134_playerExp.data))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.s2c.p0134_playerExp.data), ((object) a).GetType());
        int num = a.exp;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(num, b);
        int num2 = a.lv;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(num2, b);
        ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) a, b);
    }
/// <summary>
/// Reads exp and lv by field number; a missing field leaves whatever value the object already
/// holds, or its initial value on a newly created object.
/// </summary>
private static client2game.s2c.p0134_playerExp.data Read(client2game.s2c.p0134_playerExp.data a, ProtoReader b)
    {
        int fieldNumber;
        while ((fieldNumber = b.ReadFieldHeader()) > 0)
        {
            int num5;
            switch (fieldNumber) 
            {
                case 1:
				{
					if (a == null)
						{
							global::client2game.s2c.p0134_playerExp.data obj2 = new global::client2game.s2c.p0134_playerExp.data();
							ProtoReader.NoteObject(obj2, b);
							a = obj2;
						}
						num5 = b.ReadInt32();
						a.exp = num5;
					continue;
				}
                case 2:
				{
					if (a == null)
						{
							global::client2game.s2c.p0134_playerExp.data obj21 = new global::client2game.s2c.p0134_playerExp.data();
							ProtoReader.NoteObject(obj21, b);
							a = obj21;
						}
						num5 = b.ReadInt32();
						a.lv = num5;
					continue;
				}
                default:
				{
					if (a == null)
						{
							global::client2game.s2c.p0134_playerExp.data obj29 = new global::client2game.s2c.p0134_playerExp.data();
							ProtoReader.NoteObject(obj29, b);
							a = obj29;
						}
						b.AppendExtensionData((global::ProtoBuf.IExtensible) a);
					continue;
				}
            }
		}
		if (a == null)
		{
			global::client2game.s2c.p0134_playerExp.data obj28 = new global::client2game.s2c.p0134_playerExp.data();
			ProtoReader.NoteObject(obj28, b);
			a = obj28;
		}
		return a;
    }
/// <summary>
/// Writes curPoint as field 1 and leftRefreshTime as field 2, both always present, with negative
/// values taking ten bytes each as sign-extended varints.
/// </summary>
private static void Write(client2game.s2c.p0136_playerPowerPoint.data a, ProtoWriter b)
    {
        if (((object) a).GetType() != typeof(global::client2game.s2c.p0136_playerPowerPoint.data))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.s2c.p0136_playerPowerPoint.data), ((object) a).GetType());
        int num = a.curPoint;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(num, b);
        int num2 = a.leftRefreshTime;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(num2, b);
        ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) a, b);
    }
/// <summary>
/// Reads curPoint and leftRefreshTime by field number and keeps any other field as extension data
/// for the next Write.
/// </summary>
private static client2game.s2c.p0136_playerPowerPoint.data Read(client2game.s2c.p0136_playerPowerPoint.data a, ProtoReader b)
    {
        int fieldNumber;
        while ((fieldNumber = b.ReadFieldHeader()) > 0)
        {
            int num5;
            switch (fieldNumber) 
            {
                case 1:
				{
					if (a == null)
						{
							global::client2game.s2c.p0136_playerPowerPoint.data obj2 = new global::client2game.s2c.p0136_playerPowerPoint.data();
							ProtoReader.NoteObject(obj2, b);
							a = obj2;
						}
						num5 = b.ReadInt32();
						a.curPoint = num5;
					continue;
				}
                case 2:
				{
					if (a == null)
						{
							global::client2game.s2c.p0136_playerPowerPoint.data obj21 = new global::client2game.s2c.p0136_playerPowerPoint.data();
							ProtoReader.NoteObject(obj21, b);
							a = obj21;
						}
						num5 = b.ReadInt32();
						a.leftRefreshTime = num5;
					continue;
				}
                default:
				{
					if (a == null)
						{
							global::client2game.s2c.p0136_playerPowerPoint.data obj29 = new global::client2game.s2c.p0136_playerPowerPoint.data();
							ProtoReader.NoteObject(obj29, b);
							a = obj29;
						}
						b.AppendExtensionData((global::ProtoBuf.IExtensible) a);
					continue;
				}
            }
		}
		if (a == null)
		{
			global::client2game.s2c.p0136_playerPowerPoint.data obj28 = new global::client2game.s2c.p0136_playerPowerPoint.data();
			ProtoReader.NoteObject(obj28, b);
			a = obj28;
		}
		return a;
    }
/// <summary>
/// Writes m1 to m4 as fields 1 to 4 in order, each always present; four zero values produce 08 00
/// 10 00 18 00 20 00.
/// </summary>
private static void Write(client2game.s2c.p0137_playerMaterial.data a, ProtoWriter b)
    {
        if (((object) a).GetType() != typeof(global::client2game.s2c.p0137_playerMaterial.data))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.s2c.p0137_playerMaterial.data), ((object) a).GetType());
        int num = a.m1;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(num, b);
        int num2 = a.m2;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(num2, b);
        int num3 = a.m3;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteInt32(num3, b);
        int num4 = a.m4;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
        ProtoWriter.WriteInt32(num4, b);
        ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) a, b);
    }
/// <summary>
/// Each of the four known fields has its own case, so they may arrive in any order; a field number
/// from 5 upward goes to extension data.
/// </summary>
private static client2game.s2c.p0137_playerMaterial.data Read(client2game.s2c.p0137_playerMaterial.data a, ProtoReader b)
    {
        int fieldNumber;
        while ((fieldNumber = b.ReadFieldHeader()) > 0)
        {
            int num5;
            switch (fieldNumber) 
            {
                case 1:
				{
					if (a == null)
						{
							global::client2game.s2c.p0137_playerMaterial.data obj2 = new global::client2game.s2c.p0137_playerMaterial.data();
							ProtoReader.NoteObject(obj2, b);
							a = obj2;
						}
						num5 = b.ReadInt32();
						a.m1 = num5;
					continue;
				}
                case 2:
				{
					if (a == null)
						{
							global::client2game.s2c.p0137_playerMaterial.data obj21 = new global::client2game.s2c.p0137_playerMaterial.data();
							ProtoReader.NoteObject(obj21, b);
							a = obj21;
						}
						num5 = b.ReadInt32();
						a.m2 = num5;
					continue;
				}
                case 3:
				{
					if (a == null)
						{
							global::client2game.s2c.p0137_playerMaterial.data obj22 = new global::client2game.s2c.p0137_playerMaterial.data();
							ProtoReader.NoteObject(obj22, b);
							a = obj22;
						}
						num5 = b.ReadInt32();
						a.m3 = num5;
					continue;
				}
                case 4:
				{
					if (a == null)
						{
							global::client2game.s2c.p0137_playerMaterial.data obj23 = new global::client2game.s2c.p0137_playerMaterial.data();
							ProtoReader.NoteObject(obj23, b);
							a = obj23;
						}
						num5 = b.ReadInt32();
						a.m4 = num5;
					continue;
				}
                default:
				{
					if (a == null)
						{
							global::client2game.s2c.p0137_playerMaterial.data obj29 = new global::client2game.s2c.p0137_playerMaterial.data();
							ProtoReader.NoteObject(obj29, b);
							a = obj29;
						}
						b.AppendExtensionData((global::ProtoBuf.IExtensible) a);
					continue;
				}
            }
		}
		if (a == null)
		{
			global::client2game.s2c.p0137_playerMaterial.data obj28 = new global::client2game.s2c.p0137_playerMaterial.data();
			ProtoReader.NoteObject(obj28, b);
			a = obj28;
		}
		return a;
    }
/// <summary>
/// Writes point as field 1, always present, followed by retained unknown fields.
/// </summary>
private static void Write(client2game.s2c.p0138_skillPoint.data a, ProtoWriter b)
    {
        if (((object) a).GetType() != typeof(global::client2game.s2c.p0138_skillPoint.data))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.s2c.p0138_skillPoint.data), ((object) a).GetType());
        int num = a.point;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(num, b);
        ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) a, b);
    }
/// <summary>
/// Reads point from field 1; every other field number is stored as extension data.
/// </summary>
private static client2game.s2c.p0138_skillPoint.data Read(client2game.s2c.p0138_skillPoint.data a, ProtoReader b)
    {
        int fieldNumber;
        while ((fieldNumber = b.ReadFieldHeader()) > 0) 
            switch (fieldNumber) 
            {
                case 1:
				{
					if (a == null)
						{
							global::client2game.s2c.p0138_skillPoint.data obj2 = new global::client2game.s2c.p0138_skillPoint.data();
							ProtoReader.NoteObject(obj2, b);
							a = obj2;
						}
						int num28 = b.ReadInt32();
						a.point = num28;
					continue;
				}
                default:
				{
					if (a == null)
						{
							global::client2game.s2c.p0138_skillPoint.data obj21 = new global::client2game.s2c.p0138_skillPoint.data();
							ProtoReader.NoteObject(obj21, b);
							a = obj21;
						}
						b.AppendExtensionData((global::ProtoBuf.IExtensible) a);
					continue;
				}
            }
		if (a == null)
		{
			global::client2game.s2c.p0138_skillPoint.data obj28 = new global::client2game.s2c.p0138_skillPoint.data();
			ProtoReader.NoteObject(obj28, b);
			a = obj28;
		}
		return a;
    }
/// <summary>
/// Writes the nested report as field 1 when it is not null, using the Write overload for
/// core.fightReport.data inside a length-delimited sub-item, then the retained unknown fields.
/// </summary>
private static void Write(client2game.s2c.p0211_fightReportInfo.data a, ProtoWriter b)
    {
        if (((object) a).GetType() != typeof(global::client2game.s2c.p0211_fightReportInfo.data))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.s2c.p0211_fightReportInfo.data), ((object) a).GetType());
        core.fightReport.data data = a.report;
        if (data != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            SubItemToken token = ProtoWriter.StartSubItem(data, b);
            Write(data, b);
            ProtoWriter.EndSubItem(token, b);
        }
        ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) a, b);
    }
/// <summary>
/// Reads field 1 as a nested report message; as with the player base info, a repeated field 1 is
/// decoded into the report object that already exists.
/// </summary>
private static client2game.s2c.p0211_fightReportInfo.data Read(client2game.s2c.p0211_fightReportInfo.data a, ProtoReader b)
    {
        int fieldNumber;
        while ((fieldNumber = b.ReadFieldHeader()) > 0) 
            switch (fieldNumber) 
            {
                case 1:
				{
					if (a == null)
						{
							global::client2game.s2c.p0211_fightReportInfo.data obj2 = new global::client2game.s2c.p0211_fightReportInfo.data();
							ProtoReader.NoteObject(obj2, b);
							a = obj2;
						}
						// Passing the current report lets the inner Read fill it in place, and the
						// sub-item token bounds that read to this field's length prefix.
						core.fightReport.data report22 = a.report;
						SubItemToken token = ProtoReader.StartSubItem(b);
						core.fightReport.data report23 = Read(report22, b);
						ProtoReader.EndSubItem(token, b);
						core.fightReport.data report = report23;
						// The assignment is skipped only if the inner Read yields null, which
						// leaves any report already on a in place.
						if (report != null)
							a.report = report;
					continue;
				}
                default:
				{
					if (a == null)
						{
							global::client2game.s2c.p0211_fightReportInfo.data obj21 = new global::client2game.s2c.p0211_fightReportInfo.data();
							ProtoReader.NoteObject(obj21, b);
							a = obj21;
						}
						b.AppendExtensionData((global::ProtoBuf.IExtensible) a);
					continue;
				}
            }
		if (a == null)
		{
			global::client2game.s2c.p0211_fightReportInfo.data obj28 = new global::client2game.s2c.p0211_fightReportInfo.data();
			ProtoReader.NoteObject(obj28, b);
			a = obj28;
		}
		return a;
    }
/// <summary>
/// The message has no known fields, so Write emits only the unknown fields kept from an earlier
/// Read, and nothing at all for a newly created object.
/// </summary>
private static void Write(client2game.s2c.p0212_fightNotFind.data a, ProtoWriter b)
    {
        if (((object) a).GetType() != typeof(global::client2game.s2c.p0212_fightNotFind.data))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.s2c.p0212_fightNotFind.data), ((object) a).GetType());
        ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) a, b);
    }
/// <summary>
/// With no known fields, every field number falls to the default case and is kept as extension
/// data; an empty payload still returns a new object.
/// </summary>
private static client2game.s2c.p0212_fightNotFind.data Read(client2game.s2c.p0212_fightNotFind.data a, ProtoReader b)
    {
        int fieldNumber;
        while ((fieldNumber = b.ReadFieldHeader()) > 0) 
            switch (fieldNumber) 
            {
                default:
				{
					if (a == null)
						{
							global::client2game.s2c.p0212_fightNotFind.data obj2 = new global::client2game.s2c.p0212_fightNotFind.data();
							ProtoReader.NoteObject(obj2, b);
							a = obj2;
						}
						b.AppendExtensionData((global::ProtoBuf.IExtensible) a);
					continue;
				}
            }
		if (a == null)
		{
			global::client2game.s2c.p0212_fightNotFind.data obj28 = new global::client2game.s2c.p0212_fightNotFind.data();
			ProtoReader.NoteObject(obj28, b);
			a = obj28;
		}
		return a;
    }
/// <summary>
/// Writes mainId as field 1 and paragonId as field 2, both always present even at zero, so the
/// smallest encoding is 08 00 10 00.
/// </summary>
private static void Write(client2game.s2c.p0232_fbInfo.data a, ProtoWriter b)
    {
        if (((object) a).GetType() != typeof(global::client2game.s2c.p0232_fbInfo.data))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.s2c.p0232_fbInfo.data), ((object) a).GetType());
        int num = a.mainId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(num, b);
        int num2 = a.paragonId;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(num2, b);
        // Retained unknown fields go last, after both known fields, as in every Write in this
        // class.
        ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) a, b);
    }
}
