public sealed partial class ProtobufSerializer : global::ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Writes field 1 as a varint, then any unknown fields kept from an earlier read. The value is
	/// written even when it is 0, so a round trip always carries the field. For id = 150 the bytes
	/// are 0x08 (field 1 shifted left three bits, wire type 0) followed by 0x96 0x01.
	/// </summary>
	private static void Write(global::client2game.s2c.p0707_questDone.data obj, global::ProtoBuf.ProtoWriter writer) {
		// This is an exact type check. A derived instance could carry members this method knows
		// nothing about, so ThrowUnexpectedSubtype raises an exception instead of writing only the
		// base fields.
		if (obj.GetType() != typeof(global::client2game.s2c.p0707_questDone.data)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.s2c.p0707_questDone.data), obj.GetType());
		}
		int id = obj.id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
		// Re-emits the unrecognized fields that Read stored through AppendExtensionData. They are
		// placed after the known fields, so a message can pass through this code without losing
		// data it does not understand.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads headers until ReadFieldHeader returns 0, which marks the end of the stream or of the
	/// enclosing length-limited sub-item. obj may be an existing instance to merge into. When it is
	/// null, an instance is created on the first field, and NoteObject registers it with the reader
	/// for reference tracking.
	/// </summary>
	private static global::client2game.s2c.p0707_questDone.data Read(global::client2game.s2c.p0707_questDone.data obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1:
				if (obj == null) {
					obj = new global::client2game.s2c.p0707_questDone.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				// A repeated field 1 simply overwrites the earlier value, so the last occurrence
				// in the stream wins.
				int number = reader.ReadInt32();
				obj.id = number;
				break;
			default:
				// Unknown field numbers are kept as extension data rather than skipped, which lets
				// Write send them back out unchanged.
				if (obj == null) {
					obj = new global::client2game.s2c.p0707_questDone.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		// An empty message with no fields still yields a new default instance, so this method
		// never returns null.
		if (obj == null) {
			obj = new global::client2game.s2c.p0707_questDone.data();
			global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Each list element becomes its own field-1 entry with wire type String (length-delimited). A
	/// null list and an empty list both write nothing, so the two look the same after a round trip.
	/// </summary>
	private static void Write(global::client2game.s2c.p0708_questRefresh.data obj, global::ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::client2game.s2c.p0708_questRefresh.data)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.s2c.p0708_questRefresh.data), obj.GetType());
		}
		global::System.Collections.Generic.List<global::core.questInfo.data> questInfo = obj.questInfo;
		if (questInfo != null) {
			foreach (global::core.questInfo.data current in questInfo) {
				// The header byte is 0x0A: field 1 shifted left three bits, OR wire type 2.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				// StartSubItem and EndSubItem bracket the nested message so the writer can put its
				// byte length in front of it. Each token must go back to its matching EndSubItem,
				// in order.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
				// Delegates to the Write overload for core.questInfo.data in this partial class.
				Write(current, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads repeated questInfo elements under field 1. Unknown fields go to extension data, as in
	/// the other Read methods.
	/// </summary>
	private static global::client2game.s2c.p0708_questRefresh.data Read(global::client2game.s2c.p0708_questRefresh.data obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1:
				if (obj == null) {
					obj = new global::client2game.s2c.p0708_questRefresh.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				// When obj already holds a list, new elements are appended after the existing
				// ones, so reading into an existing object extends the list rather than replacing
				// it.
				global::System.Collections.Generic.List<global::core.questInfo.data> list = obj.questInfo;
				if (list == null) {
					list = new global::System.Collections.Generic.List<global::core.questInfo.data>();
				}
				// Saves the field number so the do/while can consume a run of consecutive field-1
				// entries in one pass. TryReadFieldHeader only advances when the next header has
				// this same number. Otherwise it leaves the header for the outer while loop.
				int fieldNumber = reader.FieldNumber;
				do {
					global::System.Collections.Generic.List<global::core.questInfo.data> target = list;
					// Each element is length-prefixed. StartSubItem limits the reader to that
					// length, so the nested Read's own loop ends at the element boundary, and
					// EndSubItem moves the reader past it.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Called with null, so there is no existing element to merge into.
					global::core.questInfo.data item = Read((global::core.questInfo.data)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				} while (reader.TryReadFieldHeader(fieldNumber));
				break;
			default:
				if (obj == null) {
					obj = new global::client2game.s2c.p0708_questRefresh.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null) {
			obj = new global::client2game.s2c.p0708_questRefresh.data();
			global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// IDs are written unpacked, with one 0x08 header and one varint per ID. For the list [3, 7]
	/// the bytes are 08 03 08 07. Read below accepts both this form and the packed form.
	/// </summary>
	private static void Write(global::client2game.s2c.p0712_dayAcceptQuest.data obj, global::ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::client2game.s2c.p0712_dayAcceptQuest.data)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.s2c.p0712_dayAcceptQuest.data), obj.GetType());
		}
		global::System.Collections.Generic.List<int> accQuestIDs = obj.accQuestIDs;
		if (accQuestIDs != null) {
			foreach (int current in accQuestIDs) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(current, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static global::client2game.s2c.p0712_dayAcceptQuest.data Read(global::client2game.s2c.p0712_dayAcceptQuest.data obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1:
				if (obj == null) {
					obj = new global::client2game.s2c.p0712_dayAcceptQuest.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				// When obj already has a list, values are appended to it in stream order.
				global::System.Collections.Generic.List<int> list = obj.accQuestIDs;
				if (list == null) {
					list = new global::System.Collections.Generic.List<int>();
				}
				// Unpacked entries arrive with wire type Varint, each with its own header. A
				// String wire type means the packed form, where all values share one
				// length-prefixed block.
				if (reader.WireType != global::ProtoBuf.WireType.String) {
					int fieldNumber = reader.FieldNumber;
					do {
						// For 08 03 08 07, the first 03 is read here. TryReadFieldHeader then
						// matches the next 08, so 07 is added in the same loop.
						list.Add(reader.ReadInt32());
					} while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				// Packed input 0A 02 03 07 means field 1, length 2, values 3 and 7. HasSubValue
				// stays true until those 2 bytes are used up, so both values are added before
				// EndSubItem closes the block.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
				while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
					list.Add(reader.ReadInt32());
				}
				global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
				break;
			default:
				if (obj == null) {
					obj = new global::client2game.s2c.p0712_dayAcceptQuest.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null) {
			obj = new global::client2game.s2c.p0712_dayAcceptQuest.data();
			global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Same layout as the accepted-ID list: one varint field-1 entry per value, with list order
	/// preserved on the wire.
	/// </summary>
	private static void Write(global::client2game.s2c.p0802_dailyRefreshValue.data obj, global::ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::client2game.s2c.p0802_dailyRefreshValue.data)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.s2c.p0802_dailyRefreshValue.data), obj.GetType());
		}
		global::System.Collections.Generic.List<int> values = obj.values;
		if (values != null) {
			foreach (int current in values) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(current, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static global::client2game.s2c.p0802_dailyRefreshValue.data Read(global::client2game.s2c.p0802_dailyRefreshValue.data obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1:
				if (obj == null) {
					obj = new global::client2game.s2c.p0802_dailyRefreshValue.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				// Values are appended after any already on obj's list, so reading twice into one
				// instance concatenates the two streams.
				global::System.Collections.Generic.List<int> list = obj.values;
				if (list == null) {
					list = new global::System.Collections.Generic.List<int>();
				}
				// Both encodings are accepted here, as for the accepted IDs: repeated varint
				// headers or a single packed block with wire type String.
				if (reader.WireType != global::ProtoBuf.WireType.String) {
					int fieldNumber = reader.FieldNumber;
					do {
						list.Add(reader.ReadInt32());
					} while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
				while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
					// Reads varints until the packed block's declared length is consumed. A block
					// of length 0 adds nothing.
					list.Add(reader.ReadInt32());
				}
				global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
				break;
			default:
				if (obj == null) {
					obj = new global::client2game.s2c.p0802_dailyRefreshValue.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null) {
			obj = new global::client2game.s2c.p0802_dailyRefreshValue.data();
			global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes two varint fields, index as field 1 and value as field 2, even when either is zero.
	/// </summary>
	private static void Write(global::client2game.s2c.p0804_dailyValue.data obj, global::ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::client2game.s2c.p0804_dailyValue.data)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.s2c.p0804_dailyValue.data), obj.GetType());
		}
		int index = obj.index;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(index, writer);
		int value = obj.value;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		// A negative int32 is sign-extended to 64 bits before varint encoding, so -1 takes ten
		// bytes here.
		global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Fields may arrive in any order. A field missing from the stream leaves that member as obj
	/// already had it, or as the constructor set it on a new instance.
	/// </summary>
	private static global::client2game.s2c.p0804_dailyValue.data Read(global::client2game.s2c.p0804_dailyValue.data obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1:
				if (obj == null) {
					obj = new global::client2game.s2c.p0804_dailyValue.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				int number = reader.ReadInt32();
				obj.index = number;
				break;
			case 2:
				if (obj == null) {
					obj = new global::client2game.s2c.p0804_dailyValue.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				// This reuses the number declared in case 1. All sections of a C# switch share one
				// scope, so the variable can only be declared once.
				number = reader.ReadInt32();
				obj.value = number;
				break;
			default:
				if (obj == null) {
					obj = new global::client2game.s2c.p0804_dailyValue.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null) {
			obj = new global::client2game.s2c.p0804_dailyValue.data();
			global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes eight varint fields numbered 1 to 8: str, agi, sta, inte, then strFix, agiFix,
	/// staFix, inteFix. On the wire the numbers identify the members, not their position, so Read
	/// matches each one by number.
	/// </summary>
	private static void Write(global::client2game.s2c.p0902_alchemyInfo.data obj, global::ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::client2game.s2c.p0902_alchemyInfo.data)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.s2c.p0902_alchemyInfo.data), obj.GetType());
		}
		int str = obj.str;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(str, writer);
		int agi = obj.agi;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(agi, writer);
		int sta = obj.sta;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(sta, writer);
		int inte = obj.inte;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(inte, writer);
		int strFix = obj.strFix;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(strFix, writer);
		int agiFix = obj.agiFix;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(agiFix, writer);
		int staFix = obj.staFix;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(staFix, writer);
		int inteFix = obj.inteFix;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(inteFix, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Each case assigns one member. A field repeated in the stream overwrites the earlier value,
	/// and fields above 8 go to extension data.
	/// </summary>
	private static global::client2game.s2c.p0902_alchemyInfo.data Read(global::client2game.s2c.p0902_alchemyInfo.data obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1:
				if (obj == null) {
					obj = new global::client2game.s2c.p0902_alchemyInfo.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				int number = reader.ReadInt32();
				obj.str = number;
				break;
			case 2:
				if (obj == null) {
					obj = new global::client2game.s2c.p0902_alchemyInfo.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				number = reader.ReadInt32();
				obj.agi = number;
				break;
			case 3:
				if (obj == null) {
					obj = new global::client2game.s2c.p0902_alchemyInfo.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				number = reader.ReadInt32();
				obj.sta = number;
				break;
			case 4:
				if (obj == null) {
					obj = new global::client2game.s2c.p0902_alchemyInfo.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				number = reader.ReadInt32();
				obj.inte = number;
				break;
			case 5:
				if (obj == null) {
					obj = new global::client2game.s2c.p0902_alchemyInfo.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				number = reader.ReadInt32();
				obj.strFix = number;
				break;
			case 6:
				if (obj == null) {
					obj = new global::client2game.s2c.p0902_alchemyInfo.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				number = reader.ReadInt32();
				obj.agiFix = number;
				break;
			case 7:
				if (obj == null) {
					obj = new global::client2game.s2c.p0902_alchemyInfo.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				number = reader.ReadInt32();
				obj.staFix = number;
				break;
			case 8:
				if (obj == null) {
					obj = new global::client2game.s2c.p0902_alchemyInfo.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				number = reader.ReadInt32();
				obj.inteFix = number;
				break;
			// Field numbers outside 1 to 8 end up here, including any a newer sender adds, and are
			// kept for re-emission by Write.
			default:
				if (obj == null) {
					obj = new global::client2game.s2c.p0902_alchemyInfo.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null) {
			obj = new global::client2game.s2c.p0902_alchemyInfo.data();
			global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Uses the four *Fix members of alchemyInfo but numbers them 1 to 4. Bytes from this message
	/// read as alchemyInfo would therefore land in str, agi, sta and inte instead.
	/// </summary>
	private static void Write(global::client2game.s2c.p0904_refreshChange.data obj, global::ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::client2game.s2c.p0904_refreshChange.data)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.s2c.p0904_refreshChange.data), obj.GetType());
		}
		int strFix = obj.strFix;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(strFix, writer);
		int agiFix = obj.agiFix;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(agiFix, writer);
		int staFix = obj.staFix;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(staFix, writer);
		int inteFix = obj.inteFix;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(inteFix, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads fields 1 to 4 into the *Fix members. Any other field number is kept as extension data.
	/// </summary>
	private static global::client2game.s2c.p0904_refreshChange.data Read(global::client2game.s2c.p0904_refreshChange.data obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1:
				if (obj == null) {
					obj = new global::client2game.s2c.p0904_refreshChange.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				int number = reader.ReadInt32();
				obj.strFix = number;
				break;
			case 2:
				if (obj == null) {
					obj = new global::client2game.s2c.p0904_refreshChange.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				number = reader.ReadInt32();
				obj.agiFix = number;
				break;
			case 3:
				if (obj == null) {
					obj = new global::client2game.s2c.p0904_refreshChange.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				number = reader.ReadInt32();
				obj.staFix = number;
				break;
			case 4:
				if (obj == null) {
					obj = new global::client2game.s2c.p0904_refreshChange.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				number = reader.ReadInt32();
				obj.inteFix = number;
				break;
			default:
				if (obj == null) {
					obj = new global::client2game.s2c.p0904_refreshChange.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null) {
			obj = new global::client2game.s2c.p0904_refreshChange.data();
			global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Numbers str, agi, sta and inte as fields 1 to 4, the same numbers alchemyInfo uses for them.
	/// An alchemyInfo reader given these bytes would fill only those four and leave the *Fix
	/// members untouched.
	/// </summary>
	private static void Write(global::client2game.s2c.p0907_newAlchemy.data obj, global::ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::client2game.s2c.p0907_newAlchemy.data)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.s2c.p0907_newAlchemy.data), obj.GetType());
		}
		int str = obj.str;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(str, writer);
		int agi = obj.agi;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(agi, writer);
		int sta = obj.sta;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(sta, writer);
		int inte = obj.inte;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(inte, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads fields 1 to 4 into str, agi, sta and inte. If several copies of one field appear, the
	/// last one wins.
	/// </summary>
	private static global::client2game.s2c.p0907_newAlchemy.data Read(global::client2game.s2c.p0907_newAlchemy.data obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1:
				if (obj == null) {
					obj = new global::client2game.s2c.p0907_newAlchemy.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				int number = reader.ReadInt32();
				obj.str = number;
				break;
			case 2:
				if (obj == null) {
					obj = new global::client2game.s2c.p0907_newAlchemy.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				number = reader.ReadInt32();
				obj.agi = number;
				break;
			case 3:
				if (obj == null) {
					obj = new global::client2game.s2c.p0907_newAlchemy.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				number = reader.ReadInt32();
				obj.sta = number;
				break;
			case 4:
				if (obj == null) {
					obj = new global::client2game.s2c.p0907_newAlchemy.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				number = reader.ReadInt32();
				obj.inte = number;
				break;
			default:
				if (obj == null) {
					obj = new global::client2game.s2c.p0907_newAlchemy.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null) {
			obj = new global::client2game.s2c.p0907_newAlchemy.data();
			global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes time first as varint field 1, then each shop item as a length-delimited field 2 with
	/// header byte 0x12 ((2 &lt;&lt; 3) | 2). A null item list writes no field-2 entries.
	/// </summary>
	private static void Write(global::client2game.s2c.p1002_shopInfo.data obj, global::ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::client2game.s2c.p1002_shopInfo.data)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.s2c.p1002_shopInfo.data), obj.GetType());
		}
		int time = obj.time;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(time, writer);
		global::System.Collections.Generic.List<global::core.shopItemInfo.data> shopItemInfo = obj.shopItemInfo;
		if (shopItemInfo != null) {
			foreach (global::core.shopItemInfo.data current in shopItemInfo) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
				// Delegates to the Write overload for core.shopItemInfo.data in this partial
				// class. The surrounding sub-item gives the nested bytes their length prefix.
				Write(current, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static global::client2game.s2c.p1002_shopInfo.data Read(global::client2game.s2c.p1002_shopInfo.data obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1:
				if (obj == null) {
					obj = new global::client2game.s2c.p1002_shopInfo.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				// time is a plain int32 varint. A repeated field 1 overwrites the earlier value.
				int number = reader.ReadInt32();
				obj.time = number;
				break;
			case 2:
				if (obj == null) {
					obj = new global::client2game.s2c.p1002_shopInfo.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				// When obj already holds a list, the decoded items are added after its current
				// entries.
				global::System.Collections.Generic.List<global::core.shopItemInfo.data> list = obj.shopItemInfo;
				if (list == null) {
					list = new global::System.Collections.Generic.List<global::core.shopItemInfo.data>();
				}
				// number, declared in case 1 for time, is reused here to hold the field number for
				// the TryReadFieldHeader loop, so consecutive field-2 entries are read together.
				number = reader.FieldNumber;
				do {
					global::System.Collections.Generic.List<global::core.shopItemInfo.data> target = list;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Each item is decoded inside its own length limit, so a malformed item cannot
					// read past its declared size into the next field.
					global::core.shopItemInfo.data item = Read((global::core.shopItemInfo.data)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				} while (reader.TryReadFieldHeader(number));
				break;
			default:
				if (obj == null) {
					obj = new global::client2game.s2c.p1002_shopInfo.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null) {
			obj = new global::client2game.s2c.p1002_shopInfo.data();
			global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// id is always written. payload is written only when it is non-null, so null and absent look
	/// the same on the wire, while an empty string still writes 0x12 0x00.
	/// </summary>
	private static void Write(global::client2game.s2c.p1012_payload.data obj, global::ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::client2game.s2c.p1012_payload.data)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::client2game.s2c.p1012_payload.data), obj.GetType());
		}
		int id = obj.id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
		string payload = obj.payload;
		if (payload != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			// The string is written length-prefixed in UTF-8, so the length byte counts encoded
			// bytes rather than characters.
			global::ProtoBuf.ProtoWriter.WriteString(payload, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads id from field 1 and payload from field 2. Any other field is kept as extension data
	/// for Write to re-emit.
	/// </summary>
	private static global::client2game.s2c.p1012_payload.data Read(global::client2game.s2c.p1012_payload.data obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1:
				if (obj == null) {
					obj = new global::client2game.s2c.p1012_payload.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				int number = reader.ReadInt32();
				obj.id = number;
				break;
			case 2:
				if (obj == null) {
					obj = new global::client2game.s2c.p1012_payload.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				string text = reader.ReadString();
				// A null result leaves any payload already on obj in place, and an empty string
				// replaces it.
				if (text != null) {
					obj.payload = text;
				}
				break;
			default:
				if (obj == null) {
					obj = new global::client2game.s2c.p1012_payload.data();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		// With no fields read, a default instance is returned, so callers get an object even for a
		// zero-length message.
		if (obj == null) {
			obj = new global::client2game.s2c.p1012_payload.data();
			global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
}
