/*
 * Hand-written protobuf-net serialization for several game message classes: a Write overload emits
 * an object's fields to a ProtoWriter, and a Read overload rebuilds or merges an object from a
 * ProtoReader. Each Write first rejects derived types, then writes fields in ascending
 * field-number order, skipping zero ints and null references. Nested messages are written and read
 * between StartSubItem and EndSubItem, calling the Write or Read overload for the nested type.
 * Each Read loops over field headers, creates its target only when first needed, and stores
 * unknown fields as extension data. Write then appends that extension data after the known fields,
 * so unknown fields survive a read-then-write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel
{

	/// <summary>
	/// Decodes a dimingInfo.data message, merging into value when one is passed. Field numbers map
	/// as 1 layer, 2 activePos, 3 pos, 4 randPos and 5 layerID, all as 32-bit ints. A field that
	/// arrives twice keeps its last value, because each case simply overwrites it.
	/// </summary>
	private static core.dimingInfo.data Read(core.dimingInfo.data value, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns 0 at the end of the message or of the current sub-item, which
		// ends the loop; the same loop shape is used by every Read here.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			int fieldNumber;
			switch (field)
			{
			case 1:
				// The object is created only when the first field arrives, and NoteObject
				// registers it with the reader before any field is set. This null check repeats in
				// every case because any field number may come first.
				if (value == null)
				{
					core.dimingInfo.data created = new core.dimingInfo.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.layer = reader.ReadInt32();
				break;
			case 2:
				if (value == null)
				{
					core.dimingInfo.data created = new core.dimingInfo.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.activePos = reader.ReadInt32();
				break;
			case 3:
			{
				if (value == null)
				{
					core.dimingInfo.data created = new core.dimingInfo.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				// When value.pos already holds a list, the decoded ints are appended to it, so
				// merging into an existing object extends the list rather than replacing it.
				List<int> list = value.pos;
				if (list == null)
				{
					list = new List<int>();
				}
				// A repeated int may arrive unpacked or packed. Unpacked, each element carries its
				// own field-3 header: the do/while reads the current element, and
				// TryReadFieldHeader consumes the next header only if it is field 3 again. For
				// example, three headers for field 3 in a row give three list entries in one pass;
				// any other header is left for the outer loop.
				if (reader.WireType != WireType.String)
				{
					fieldNumber = reader.FieldNumber;
					do
					{
						list.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				// The packed form is a single length-delimited block of varints. HasSubValue stays
				// true until the block's end, and EndSubItem must receive this token to close the
				// block.
				SubItemToken token = ProtoReader.StartSubItem(reader);
				while (ProtoReader.HasSubValue(WireType.Variant, reader))
				{
					list.Add(reader.ReadInt32());
				}
				ProtoReader.EndSubItem(token, reader);
				break;
			}
			case 4:
			{
				if (value == null)
				{
					core.dimingInfo.data created = new core.dimingInfo.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				List<int> list = value.randPos;
				if (list == null)
				{
					list = new List<int>();
				}
				// Same two encodings as field 3, applied to randPos.
				if (reader.WireType != WireType.String)
				{
					fieldNumber = reader.FieldNumber;
					do
					{
						list.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				SubItemToken token2 = ProtoReader.StartSubItem(reader);
				while (ProtoReader.HasSubValue(WireType.Variant, reader))
				{
					list.Add(reader.ReadInt32());
				}
				ProtoReader.EndSubItem(token2, reader);
				break;
			}
			case 5:
				if (value == null)
				{
					core.dimingInfo.data created = new core.dimingInfo.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.layerID = reader.ReadInt32();
				break;
			// Unknown field numbers are kept on the object as extension data rather than dropped,
			// so the matching Write can emit them again.
			default:
				if (value == null)
				{
					core.dimingInfo.data created = new core.dimingInfo.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				reader.AppendExtensionData(value);
				break;
			}
		}
		// An empty message with no value passed still yields a new default object, so this method
		// never returns null.
		if (value == null)
		{
			core.dimingInfo.data result = new core.dimingInfo.data();
			ProtoReader.NoteObject(result, reader);
			value = result;
		}
		return value;
	}

	/// <summary>
	/// Encodes a fightReport.data message: int fields 1 (fightType) and 8 (flipTime), nested
	/// messages 2, 3, 5, 6 and 7, and repeated message 4 (flips).
	/// </summary>
	private static void Write(core.fightReport.data value, ProtoWriter writer)
	{
		// Only the exact type is written. A subclass instance goes to ThrowUnexpectedSubtype,
		// because this method knows only the base type's fields.
		if (object.ReferenceEquals(value.GetType(), typeof(core.fightReport.data)))
		{
			int fightType = value.fightType;
			// Zero is not written. A reader that sees no field 1 leaves fightType as it was, which
			// is 0 for a newly created object.
			if (fightType != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(fightType, writer);
			}
			core.fightReport.fightSiteInfo atk = value.atk;
			if (atk != null)
			{
				// Nested messages use the length-delimited wire type. StartSubItem opens the
				// nested block, the Write overload for fightSiteInfo fills it, and EndSubItem
				// closes it with the matching token.
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(atk, writer);
				Write(atk, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			// def uses the same fightSiteInfo type as atk; only the field number, 3 instead of 2,
			// tells the two apart on the wire.
			core.fightReport.fightSiteInfo def = value.def;
			if (def != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken token2 = ProtoWriter.StartSubItem(def, writer);
				Write(def, writer);
				ProtoWriter.EndSubItem(token2, writer);
			}
			List<core.fightReport.fightFlipInfo> flips = value.flips;
			if (flips != null)
			{
				// Each list element is written as its own field-4 entry, not packed. An empty list
				// writes nothing, which reads back the same as a null list.
				foreach (core.fightReport.fightFlipInfo item in flips)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					SubItemToken token3 = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(token3, writer);
				}
			}
			core.fightReport.fightResultInfo result = value.result;
			if (result != null)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				SubItemToken token4 = ProtoWriter.StartSubItem(result, writer);
				Write(result, writer);
				ProtoWriter.EndSubItem(token4, writer);
			}
			core.fightReport.fightResultRewardInfo reward = value.reward;
			if (reward != null)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				SubItemToken token5 = ProtoWriter.StartSubItem(reward, writer);
				Write(reward, writer);
				ProtoWriter.EndSubItem(token5, writer);
			}
			core.fightReport.fightDungeonIndugeInfo dungeonInduge = value.dungeonInduge;
			if (dungeonInduge != null)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
				SubItemToken token6 = ProtoWriter.StartSubItem(dungeonInduge, writer);
				Write(dungeonInduge, writer);
				ProtoWriter.EndSubItem(token6, writer);
			}
			// flipTime is written after the nested messages, in field-number order, and like the
			// other ints it is skipped when zero.
			int flipTime = value.flipTime;
			if (flipTime != 0)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
				ProtoWriter.WriteInt32(flipTime, writer);
			}
			// Extension data collected by Read is written after all known fields.
			ProtoWriter.AppendExtensionData(value, writer);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(core.fightReport.data), value.GetType());
		}
	}

	/// <summary>
	/// Decodes a fightReport.data message, mirroring the field numbers used by the Write above.
	/// </summary>
	private static core.fightReport.data Read(core.fightReport.data value, ProtoReader reader)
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
					core.fightReport.data created = new core.fightReport.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.fightType = reader.ReadInt32();
				break;
			case 2:
			{
				if (value == null)
				{
					core.fightReport.data created = new core.fightReport.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				// The current atk object is passed in so the nested reader can merge into it. Its
				// result is assigned back only when non-null, so a repeated field 2 merges into
				// the same object instead of replacing it.
				core.fightReport.fightSiteInfo existing = value.atk;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				core.fightReport.fightSiteInfo site = Read(existing, reader);
				ProtoReader.EndSubItem(token, reader);
				if (site != null)
				{
					value.atk = site;
				}
				break;
			}
			case 3:
			{
				if (value == null)
				{
					core.fightReport.data created = new core.fightReport.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				core.fightReport.fightSiteInfo existing = value.def;
				SubItemToken token2 = ProtoReader.StartSubItem(reader);
				core.fightReport.fightSiteInfo site = Read(existing, reader);
				ProtoReader.EndSubItem(token2, reader);
				if (site != null)
				{
					value.def = site;
				}
				break;
			}
			case 4:
			{
				if (value == null)
				{
					core.fightReport.data created = new core.fightReport.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				List<core.fightReport.fightFlipInfo> list = value.flips;
				if (list == null)
				{
					list = new List<core.fightReport.fightFlipInfo>();
				}
				// Repeated field 4: each element is read into a fresh object (default, not merged)
				// and appended. TryReadFieldHeader keeps consuming consecutive field-4 headers, so
				// a run of N flips is read in one pass.
				fieldNumber = reader.FieldNumber;
				do
				{
					SubItemToken token3 = ProtoReader.StartSubItem(reader);
					core.fightReport.fightFlipInfo flip = Read(default(core.fightReport.fightFlipInfo), reader);
					ProtoReader.EndSubItem(token3, reader);
					list.Add(flip);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			case 5:
			{
				if (value == null)
				{
					core.fightReport.data created = new core.fightReport.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				// Same merge pattern as atk and def, applied to the fightResultInfo in field 5.
				core.fightReport.fightResultInfo existing = value.result;
				SubItemToken token4 = ProtoReader.StartSubItem(reader);
				core.fightReport.fightResultInfo resultInfo = Read(existing, reader);
				ProtoReader.EndSubItem(token4, reader);
				if (resultInfo != null)
				{
					value.result = resultInfo;
				}
				break;
			}
			case 6:
			{
				if (value == null)
				{
					core.fightReport.data created = new core.fightReport.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				core.fightReport.fightResultRewardInfo existing = value.reward;
				SubItemToken token5 = ProtoReader.StartSubItem(reader);
				core.fightReport.fightResultRewardInfo rewardInfo = Read(existing, reader);
				ProtoReader.EndSubItem(token5, reader);
				if (rewardInfo != null)
				{
					value.reward = rewardInfo;
				}
				break;
			}
			case 7:
			{
				if (value == null)
				{
					core.fightReport.data created = new core.fightReport.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				core.fightReport.fightDungeonIndugeInfo existing = value.dungeonInduge;
				SubItemToken token6 = ProtoReader.StartSubItem(reader);
				core.fightReport.fightDungeonIndugeInfo dungeonInfo = Read(existing, reader);
				ProtoReader.EndSubItem(token6, reader);
				if (dungeonInfo != null)
				{
					value.dungeonInduge = dungeonInfo;
				}
				break;
			}
			case 8:
				if (value == null)
				{
					core.fightReport.data created = new core.fightReport.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				// Field 8 is a plain int; a later duplicate simply overwrites an earlier one.
				value.flipTime = reader.ReadInt32();
				break;
			default:
				if (value == null)
				{
					core.fightReport.data created = new core.fightReport.data();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				// Unknown fields are kept as extension data so Write can emit them again.
				reader.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			core.fightReport.data result = new core.fightReport.data();
			ProtoReader.NoteObject(result, reader);
			value = result;
		}
		return value;
	}

	/// <summary>
	/// Encodes fightAttackEffectInfo as five int fields, 1 through 5 (gpos, hurt, heal, isDie,
	/// specialEffect), each omitted when zero.
	/// </summary>
	private static void Write(core.fightReport.fightAttackEffectInfo value, ProtoWriter writer)
	{
		if (object.ReferenceEquals(value.GetType(), typeof(core.fightReport.fightAttackEffectInfo)))
		{
			int gpos = value.gpos;
			if (gpos != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(gpos, writer);
			}
			int hurt = value.hurt;
			if (hurt != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(hurt, writer);
			}
			int heal = value.heal;
			if (heal != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(heal, writer);
			}
			int isDie = value.isDie;
			if (isDie != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(isDie, writer);
			}
			int specialEffect = value.specialEffect;
			if (specialEffect != 0)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(specialEffect, writer);
			}
			ProtoWriter.AppendExtensionData(value, writer);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(core.fightReport.fightAttackEffectInfo), value.GetType());
		}
	}

	/// <summary>
	/// Decodes fightAttackEffectInfo. Absent fields keep their current values, so merging into an
	/// existing object changes only the fields present in the input.
	/// </summary>
	private static core.fightReport.fightAttackEffectInfo Read(core.fightReport.fightAttackEffectInfo value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (value == null)
				{
					core.fightReport.fightAttackEffectInfo created = new core.fightReport.fightAttackEffectInfo();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.gpos = reader.ReadInt32();
				break;
			case 2:
				if (value == null)
				{
					core.fightReport.fightAttackEffectInfo created = new core.fightReport.fightAttackEffectInfo();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.hurt = reader.ReadInt32();
				break;
			case 3:
				if (value == null)
				{
					core.fightReport.fightAttackEffectInfo created = new core.fightReport.fightAttackEffectInfo();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.heal = reader.ReadInt32();
				break;
			case 4:
				if (value == null)
				{
					core.fightReport.fightAttackEffectInfo created = new core.fightReport.fightAttackEffectInfo();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.isDie = reader.ReadInt32();
				break;
			case 5:
				if (value == null)
				{
					core.fightReport.fightAttackEffectInfo created = new core.fightReport.fightAttackEffectInfo();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.specialEffect = reader.ReadInt32();
				break;
			default:
				if (value == null)
				{
					core.fightReport.fightAttackEffectInfo created = new core.fightReport.fightAttackEffectInfo();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				reader.AppendExtensionData(value);
				break;
			}
		}
		// Returns a new default object for empty input when none was passed, as every Read here
		// does.
		if (value == null)
		{
			core.fightReport.fightAttackEffectInfo result = new core.fightReport.fightAttackEffectInfo();
			ProtoReader.NoteObject(result, reader);
			value = result;
		}
		return value;
	}

	/// <summary>
	/// Encodes fightDungeonIndugeInfo as four int fields: 1 dieCount, 2 soldierCount, 3 heroCount
	/// and 4 skillCount.
	/// </summary>
	private static void Write(core.fightReport.fightDungeonIndugeInfo value, ProtoWriter writer)
	{
		if (object.ReferenceEquals(value.GetType(), typeof(core.fightReport.fightDungeonIndugeInfo)))
		{
			int dieCount = value.dieCount;
			if (dieCount != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(dieCount, writer);
			}
			int soldierCount = value.soldierCount;
			if (soldierCount != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(soldierCount, writer);
			}
			int heroCount = value.heroCount;
			if (heroCount != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(heroCount, writer);
			}
			int skillCount = value.skillCount;
			if (skillCount != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(skillCount, writer);
			}
			ProtoWriter.AppendExtensionData(value, writer);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(core.fightReport.fightDungeonIndugeInfo), value.GetType());
		}
	}

	/// <summary>
	/// Decodes fightDungeonIndugeInfo with the same field numbers, lazily creating the object on
	/// the first field of any number.
	/// </summary>
	private static core.fightReport.fightDungeonIndugeInfo Read(core.fightReport.fightDungeonIndugeInfo value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (value == null)
				{
					core.fightReport.fightDungeonIndugeInfo created = new core.fightReport.fightDungeonIndugeInfo();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.dieCount = reader.ReadInt32();
				break;
			case 2:
				if (value == null)
				{
					core.fightReport.fightDungeonIndugeInfo created = new core.fightReport.fightDungeonIndugeInfo();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.soldierCount = reader.ReadInt32();
				break;
			case 3:
				if (value == null)
				{
					core.fightReport.fightDungeonIndugeInfo created = new core.fightReport.fightDungeonIndugeInfo();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.heroCount = reader.ReadInt32();
				break;
			case 4:
				if (value == null)
				{
					core.fightReport.fightDungeonIndugeInfo created = new core.fightReport.fightDungeonIndugeInfo();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.skillCount = reader.ReadInt32();
				break;
			default:
				if (value == null)
				{
					core.fightReport.fightDungeonIndugeInfo created = new core.fightReport.fightDungeonIndugeInfo();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				reader.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			core.fightReport.fightDungeonIndugeInfo result = new core.fightReport.fightDungeonIndugeInfo();
			ProtoReader.NoteObject(result, reader);
			value = result;
		}
		return value;
	}

	/// <summary>
	/// Encodes fightFlipInfo, mixing ints (fields 1, 4, 8 and 9), repeated messages (2, 3, 7 and
	/// 10) and single nested messages (5 and 6), written in ascending field order.
	/// </summary>
	private static void Write(core.fightReport.fightFlipInfo value, ProtoWriter writer)
	{
		if (object.ReferenceEquals(value.GetType(), typeof(core.fightReport.fightFlipInfo)))
		{
			int curTime = value.curTime;
			if (curTime != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(curTime, writer);
			}
			List<core.fightReport.fightMoveInfo> moveInfos = value.moveInfos;
			if (moveInfos != null)
			{
				// Each moveInfo is written as a separate field-2 entry wrapped in its own sub-item
				// token.
				foreach (core.fightReport.fightMoveInfo item in moveInfos)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			List<core.fightReport.fightSoldierBuffInfo> buffInfos = value.buffInfos;
			if (buffInfos != null)
			{
				// Buff infos follow the same per-element pattern under field 3.
				foreach (core.fightReport.fightSoldierBuffInfo item2 in buffInfos)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					SubItemToken token2 = ProtoWriter.StartSubItem(item2, writer);
					Write(item2, writer);
					ProtoWriter.EndSubItem(token2, writer);
				}
			}
			int isReflectHp = value.isReflectHp;
			if (isReflectHp != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(isReflectHp, writer);
			}
			// atkHeroInfo and defHeroInfo share the fightHeroAttack type and are told apart only
			// by field numbers 5 and 6.
			core.fightReport.fightHeroAttack atkHeroInfo = value.atkHeroInfo;
			if (atkHeroInfo != null)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				SubItemToken token3 = ProtoWriter.StartSubItem(atkHeroInfo, writer);
				Write(atkHeroInfo, writer);
				ProtoWriter.EndSubItem(token3, writer);
			}
			core.fightReport.fightHeroAttack defHeroInfo = value.defHeroInfo;
			if (defHeroInfo != null)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				SubItemToken token4 = ProtoWriter.StartSubItem(defHeroInfo, writer);
				Write(defHeroInfo, writer);
				ProtoWriter.EndSubItem(token4, writer);
			}
			List<core.fightReport.fightSoldierAttackInfo> attackInfos = value.attackInfos;
			if (attackInfos != null)
			{
				// Attack infos are written per element under field 7, after the two hero messages.
				foreach (core.fightReport.fightSoldierAttackInfo item3 in attackInfos)
				{
					ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
					SubItemToken token5 = ProtoWriter.StartSubItem(item3, writer);
					Write(item3, writer);
					ProtoWriter.EndSubItem(token5, writer);
				}
			}
			// The two HP percent ints, fields 8 and 9, are omitted when zero, like every int here.
			int atkHPPercent = value.atkHPPercent;
			if (atkHPPercent != 0)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
				ProtoWriter.WriteInt32(atkHPPercent, writer);
			}
			int defHPPercent = value.defHPPercent;
			if (defHPPercent != 0)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
				ProtoWriter.WriteInt32(defHPPercent, writer);
			}
			List<core.fightReport.fightSoldierInfo> newSoldier = value.newSoldier;
			if (newSoldier != null)
			{
				// New soldier entries use field 10, and each is written through the
				// fightSoldierInfo overload.
				foreach (core.fightReport.fightSoldierInfo item4 in newSoldier)
				{
					ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
					SubItemToken token6 = ProtoWriter.StartSubItem(item4, writer);
					Write(item4, writer);
					ProtoWriter.EndSubItem(token6, writer);
				}
			}
			// Extension data goes last, after field 10.
			ProtoWriter.AppendExtensionData(value, writer);
		}
		else
		{
			// Derived fightFlipInfo instances are rejected here rather than written with missing
			// fields.
			TypeModel.ThrowUnexpectedSubtype(typeof(core.fightReport.fightFlipInfo), value.GetType());
		}
	}
}
