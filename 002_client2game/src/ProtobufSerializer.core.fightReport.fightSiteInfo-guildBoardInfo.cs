/*
 * Encodes and decodes five fight-report and guild-board message classes to and from the protobuf
 * wire format, using protobuf-net's low-level ProtoWriter and ProtoReader. Each Write overload
 * checks the exact runtime type and emits only fields with non-default values, in ascending
 * field-number order. It writes nested messages as length-delimited sub-items and ends with any
 * extension data kept from an earlier read. Each Read overload loops over field headers until the
 * reader reports none left, creates its target object the first time it needs one, and stores
 * unrecognized field numbers as extension data. The fightSiteInfo pair calls the fightSoldierInfo
 * pair for its soldiers, and the fightSoldierAttackInfo pair calls the fightAttackEffectInfo
 * overloads for its effect list.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
public sealed partial class ProtobufSerializer : TypeModel
{
/// <summary>
/// Writes only the fields of fightSiteInfo. When it is nested inside another message, the caller
/// wraps the call in StartSubItem/EndSubItem, as the soldiers loop below does for fightSoldierInfo.
/// </summary>
private static void Write(core.fightReport.fightSiteInfo _this, ProtoWriter writer)
{
	// Only the exact class is written: a derived instance is rejected through
	// ThrowUnexpectedSubtype rather than encoded with the base fields alone. _this must be
	// non-null, because GetType is called on it.
	if(_this.GetType() != typeof(core.fightReport.fightSiteInfo))
		TypeModel.ThrowUnexpectedSubtype(typeof(core.fightReport.fightSiteInfo), _this.GetType());
	// Zero is the protobuf int32 default, so it is left off the wire. On read, a missing field 1
	// leaves the target's cid untouched.
	int num = _this.cid;
	if(num != 0)
	{
		// Field 1 with Variant wire type gives the tag byte (1 << 3) | 0 = 0x08. WriteInt32 then
		// emits the value as a varint, so a negative number takes ten bytes.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
	}
	int num2 = _this.npcid;
	if(num2 != 0)
	{
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num2, writer);
	}
	// Null and empty strings are both skipped, so an empty name is never sent. The reader then
	// keeps whatever name the target already held.
	string text = _this.name;
	if(text != null && text != "")
	{
		ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
		ProtoWriter.WriteString(text, writer);
	}
	// Each soldier is written under its own field-4 header. A null list and an empty list both
	// write nothing, so the reader cannot tell them apart.
	List<core.fightReport.fightSoldierInfo> list = _this.soldiers;
	if(list != null)
	{
		List<core.fightReport.fightSoldierInfo>.Enumerator enumerator = list.GetEnumerator();
		while(enumerator.MoveNext())
		{
			core.fightReport.fightSoldierInfo current = enumerator.Current;
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			// StartSubItem and EndSubItem bracket the nested Write so each soldier is framed as a
			// length-delimited block. The fightSiteInfo Read opens that block with its own
			// StartSubItem.
			SubItemToken token = ProtoWriter.StartSubItem(current, writer);
			ProtobufSerializer.Write(current, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
	}
	// skillIds are written unpacked, with a header per element. For [3, 7] the bytes are 0x28 0x03
	// 0x28 0x07, where 0x28 is (5 << 3) | 0. Zero elements are written here, unlike the scalar
	// fields.
	List<int> list2 = _this.skillIds;
	if(list2 != null)
	{
		List<int>.Enumerator enumerator2 = list2.GetEnumerator();
		while(enumerator2.MoveNext())
		{
			int current2 = enumerator2.Current;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(current2, writer);
		}
	}
	// Fields 6 to 11 follow the same rule as fields 1 and 2: only non-zero values reach the wire.
	int num3 = _this.lv;
	if(num3 != 0)
	{
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num3, writer);
	}
	int num4 = _this.str;
	if(num4 != 0)
	{
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num4, writer);
	}
	int num5 = _this.agi;
	if(num5 != 0)
	{
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num5, writer);
	}
	int num6 = _this.sta;
	if(num6 != 0)
	{
		ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num6, writer);
	}
	int num7 = _this.inte;
	if(num7 != 0)
	{
		ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num7, writer);
	}
	int num8 = _this.classID;
	if(num8 != 0)
	{
		ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num8, writer);
	}
	// equipItemID uses the same unpacked layout as skillIds under field 12, with header byte (12
	// << 3) | 0 = 0x60.
	List<int> list3 = _this.equipItemID;
	if(list3 != null)
	{
		List<int>.Enumerator enumerator3 = list3.GetEnumerator();
		while(enumerator3.MoveNext())
		{
			int current3 = enumerator3.Current;
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteInt32(current3, writer);
		}
	}
	// Fields that an earlier Read did not recognize are written back after the known ones, so they
	// survive a read-then-write pass.
	ProtoWriter.AppendExtensionData(_this, writer);
}
/// <summary>
/// Reads into _this when one is given, otherwise into a new fightSiteInfo created when first
/// needed. Reading an empty message with a null _this still returns a new instance, never null.
/// </summary>
private static core.fightReport.fightSiteInfo Read(core.fightReport.fightSiteInfo _this, ProtoReader reader)
{
	int fieldNumber;
	// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
	// loop. Fields may arrive in any order, and when a scalar field repeats, the last value read
	// wins.
	while((fieldNumber = reader.ReadFieldHeader()) > 0)
	{
		if(fieldNumber != 1)
		{
			if(fieldNumber != 2)
			{
				if(fieldNumber != 3)
				{
					if(fieldNumber != 4)
					{
						if(fieldNumber != 5)
						{
							if(fieldNumber != 6)
							{
								if(fieldNumber != 7)
								{
									if(fieldNumber != 8)
									{
										if(fieldNumber != 9)
										{
											if(fieldNumber != 10)
											{
												if(fieldNumber != 11)
												{
													if(fieldNumber != 12)
													{
														// Any field number outside 1 to 12 lands here. It is
														// stored raw as extension data instead of being
														// dropped or raising an error.
														if(_this == null)
														{
															// NoteObject registers the new instance with the
															// reader before it is used. Every creation branch
															// below repeats this pair of steps.
															core.fightReport.fightSiteInfo fightSiteInfo = new core.fightReport.fightSiteInfo();
															ProtoReader.NoteObject(fightSiteInfo, reader);
															_this = fightSiteInfo;
														}
														reader.AppendExtensionData(_this);
													}
													else
													{
														if(_this == null)
														{
															core.fightReport.fightSiteInfo fightSiteInfo2 = new core.fightReport.fightSiteInfo();
															ProtoReader.NoteObject(fightSiteInfo2, reader);
															_this = fightSiteInfo2;
														}
														List<int> list = _this.equipItemID;
														if(list == null)
															list = new List<int>();
														// Both encodings of a repeated int32 are accepted. A
														// Variant wire type means unpacked form: the first
														// value is read, then TryReadFieldHeader consumes
														// the next header only when it is field 12 again, so
														// a run like 0x60 0x01 0x60 0x02 is read in one
														// pass. Otherwise the field is a packed block, read
														// until HasSubValue reports it exhausted.
														if(reader.WireType != WireType.String)
														{
															int fieldNumber2 = reader.FieldNumber;
															do
															{
																list.Add(reader.ReadInt32());
															}
															while(reader.TryReadFieldHeader(fieldNumber2));
														}
														else
														{
															// StartSubItem limits reading to the packed block's
															// length. EndSubItem, which must pair with it,
															// returns the reader to the enclosing message's
															// bounds.
															SubItemToken token = ProtoReader.StartSubItem(reader);
															while(ProtoReader.HasSubValue(WireType.Variant, reader))
																list.Add(reader.ReadInt32());
															ProtoReader.EndSubItem(token, reader);
														}
													}
												}
												else
												{
													if(_this == null)
													{
														core.fightReport.fightSiteInfo fightSiteInfo3 = new core.fightReport.fightSiteInfo();
														ProtoReader.NoteObject(fightSiteInfo3, reader);
														_this = fightSiteInfo3;
													}
													// classID and the other scalar members take the
													// decoded value directly. A zero sent on the wire is
													// assigned like any other value.
													_this.classID = reader.ReadInt32();
												}
											}
											else
											{
												if(_this == null)
												{
													core.fightReport.fightSiteInfo fightSiteInfo4 = new core.fightReport.fightSiteInfo();
													ProtoReader.NoteObject(fightSiteInfo4, reader);
													_this = fightSiteInfo4;
												}
												_this.inte = reader.ReadInt32();
											}
										}
										else
										{
											if(_this == null)
											{
												core.fightReport.fightSiteInfo fightSiteInfo5 = new core.fightReport.fightSiteInfo();
												ProtoReader.NoteObject(fightSiteInfo5, reader);
												_this = fightSiteInfo5;
											}
											_this.sta = reader.ReadInt32();
										}
									}
									else
									{
										if(_this == null)
										{
											core.fightReport.fightSiteInfo fightSiteInfo6 = new core.fightReport.fightSiteInfo();
											ProtoReader.NoteObject(fightSiteInfo6, reader);
											_this = fightSiteInfo6;
										}
										_this.agi = reader.ReadInt32();
									}
								}
								else
								{
									if(_this == null)
									{
										core.fightReport.fightSiteInfo fightSiteInfo7 = new core.fightReport.fightSiteInfo();
										ProtoReader.NoteObject(fightSiteInfo7, reader);
										_this = fightSiteInfo7;
									}
									_this.str = reader.ReadInt32();
								}
							}
							else
							{
								if(_this == null)
								{
									core.fightReport.fightSiteInfo fightSiteInfo8 = new core.fightReport.fightSiteInfo();
									ProtoReader.NoteObject(fightSiteInfo8, reader);
									_this = fightSiteInfo8;
								}
								_this.lv = reader.ReadInt32();
							}
						}
						else
						{
							if(_this == null)
							{
								core.fightReport.fightSiteInfo fightSiteInfo9 = new core.fightReport.fightSiteInfo();
								ProtoReader.NoteObject(fightSiteInfo9, reader);
								_this = fightSiteInfo9;
							}
							// Field 5 uses the same dual decoding as field 12: either unpacked
							// headers 0x28 or one packed block with header (5 << 3) | 2 = 0x2A.
							List<int> list2 = _this.skillIds;
							if(list2 == null)
								list2 = new List<int>();
							if(reader.WireType != WireType.String)
							{
								int fieldNumber3 = reader.FieldNumber;
								do
								{
									list2.Add(reader.ReadInt32());
								}
								while(reader.TryReadFieldHeader(fieldNumber3));
							}
							else
							{
								// In packed form, all skill ids share one length prefix, and
								// HasSubValue stops at that boundary rather than at the end of the
								// parent message.
								SubItemToken token2 = ProtoReader.StartSubItem(reader);
								while(ProtoReader.HasSubValue(WireType.Variant, reader))
									list2.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token2, reader);
							}
						}
					}
					else
					{
						if(_this == null)
						{
							core.fightReport.fightSiteInfo fightSiteInfo10 = new core.fightReport.fightSiteInfo();
							ProtoReader.NoteObject(fightSiteInfo10, reader);
							_this = fightSiteInfo10;
						}
						// Soldiers are always length-delimited sub-messages. fieldNumber3 holds 4,
						// so the do-while keeps consuming adjacent field-4 entries without
						// returning to the outer loop. A non-adjacent field-4 entry later in the
						// stream re-enters this branch.
						List<core.fightReport.fightSoldierInfo> list3 = _this.soldiers;
						if(list3 == null)
							list3 = new List<core.fightReport.fightSoldierInfo>();
						int fieldNumber3 = reader.FieldNumber;
						do
						{
							SubItemToken token3 = ProtoReader.StartSubItem(reader);
							// Passing null makes the fightSoldierInfo Read build a fresh object
							// for every entry, so no two list elements share an instance.
							core.fightReport.fightSoldierInfo soldier = ProtobufSerializer.Read((core.fightReport.fightSoldierInfo)null, reader);
							ProtoReader.EndSubItem(token3, reader);
							list3.Add(soldier);
						}
						while(reader.TryReadFieldHeader(fieldNumber3));
					}
				}
				else
				{
					if(_this == null)
					{
						core.fightReport.fightSiteInfo fightSiteInfo11 = new core.fightReport.fightSiteInfo();
						ProtoReader.NoteObject(fightSiteInfo11, reader);
						_this = fightSiteInfo11;
					}
					// Only a null result is ignored. Any string read, empty or not, replaces the
					// current name.
					string text = reader.ReadString();
					if(text != null)
						_this.name = text;
				}
			}
			else
			{
				if(_this == null)
				{
					core.fightReport.fightSiteInfo fightSiteInfo12 = new core.fightReport.fightSiteInfo();
					ProtoReader.NoteObject(fightSiteInfo12, reader);
					_this = fightSiteInfo12;
				}
				_this.npcid = reader.ReadInt32();
			}
		}
		else
		{
			if(_this == null)
			{
				core.fightReport.fightSiteInfo fightSiteInfo13 = new core.fightReport.fightSiteInfo();
				ProtoReader.NoteObject(fightSiteInfo13, reader);
				_this = fightSiteInfo13;
			}
			_this.cid = reader.ReadInt32();
		}
	}
	// Reached with a null _this only when the input held no fields at all. The result is a new
	// default instance.
	if(_this == null)
	{
		core.fightReport.fightSiteInfo fightSiteInfo14 = new core.fightReport.fightSiteInfo();
		ProtoReader.NoteObject(fightSiteInfo14, reader);
		_this = fightSiteInfo14;
	}
	return _this;
}
/// <summary>
/// Encodes fields 1 to 4 as non-zero int32 varints, then field 5 as one length-delimited
/// sub-message per effect, then the extension data. isDie is an int on the wire, so 0 is omitted
/// like the other scalars.
/// </summary>
private static void Write(core.fightReport.fightSoldierAttackInfo _this, ProtoWriter writer)
{
	if(_this.GetType() != typeof(core.fightReport.fightSoldierAttackInfo))
		TypeModel.ThrowUnexpectedSubtype(typeof(core.fightReport.fightSoldierAttackInfo), _this.GetType());
	int num = _this.gpos;
	if(num != 0)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
	}
	int num2 = _this.absorbHP;
	if(num2 != 0)
	{
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num2, writer);
	}
	int num3 = _this.reflectHurt;
	if(num3 != 0)
	{
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num3, writer);
	}
	int num4 = _this.isDie;
	if(num4 != 0)
	{
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num4, writer);
	}
	// Each effect is passed to the fightAttackEffectInfo Write between StartSubItem and
	// EndSubItem. The header byte for field 5 with String wire type is (5 << 3) | 2 = 0x2A.
	List<core.fightReport.fightAttackEffectInfo> list = _this.effectInfo;
	if(list != null)
	{
		List<core.fightReport.fightAttackEffectInfo>.Enumerator enumerator = list.GetEnumerator();
		while(enumerator.MoveNext())
		{
			core.fightReport.fightAttackEffectInfo current = enumerator.Current;
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(current, writer);
			ProtobufSerializer.Write(current, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
	}
	ProtoWriter.AppendExtensionData(_this, writer);
}
/// <summary>
/// Mirrors the Write above: fields 1 to 4 set int members, field 5 collects effects, and any other
/// field becomes extension data.
/// </summary>
private static core.fightReport.fightSoldierAttackInfo Read(core.fightReport.fightSoldierAttackInfo _this, ProtoReader reader)
{
	int fieldNumber;
	while((fieldNumber = reader.ReadFieldHeader()) > 0)
	{
		if(fieldNumber != 1)
		{
			if(fieldNumber != 2)
			{
				if(fieldNumber != 3)
				{
					if(fieldNumber != 4)
					{
						if(fieldNumber != 5)
						{
							if(_this == null)
							{
								core.fightReport.fightSoldierAttackInfo fightSoldierAttackInfo = new core.fightReport.fightSoldierAttackInfo();
								ProtoReader.NoteObject(fightSoldierAttackInfo, reader);
								_this = fightSoldierAttackInfo;
							}
							// Unknown numbers, including any above 5, are kept so that a later
							// Write of this object emits them again.
							reader.AppendExtensionData(_this);
						}
						else
						{
							if(_this == null)
							{
								core.fightReport.fightSoldierAttackInfo fightSoldierAttackInfo2 = new core.fightReport.fightSoldierAttackInfo();
								ProtoReader.NoteObject(fightSoldierAttackInfo2, reader);
								_this = fightSoldierAttackInfo2;
							}
							List<core.fightReport.fightAttackEffectInfo> list = _this.effectInfo;
							if(list == null)
								list = new List<core.fightReport.fightAttackEffectInfo>();
							// The loop takes every back-to-back field-5 entry. Each one is opened
							// as a sub-item, so the nested Read stops at that effect's length
							// instead of running into the next field.
							int fieldNumber2 = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								core.fightReport.fightAttackEffectInfo effect = ProtobufSerializer.Read((core.fightReport.fightAttackEffectInfo)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(effect);
							}
							while(reader.TryReadFieldHeader(fieldNumber2));
						}
					}
					else
					{
						if(_this == null)
						{
							core.fightReport.fightSoldierAttackInfo fightSoldierAttackInfo3 = new core.fightReport.fightSoldierAttackInfo();
							ProtoReader.NoteObject(fightSoldierAttackInfo3, reader);
							_this = fightSoldierAttackInfo3;
						}
						// isDie is read as a plain int, so any non-zero value is kept as is rather
						// than reduced to 0 or 1.
						_this.isDie = reader.ReadInt32();
					}
				}
				else
				{
					if(_this == null)
					{
						core.fightReport.fightSoldierAttackInfo fightSoldierAttackInfo4 = new core.fightReport.fightSoldierAttackInfo();
						ProtoReader.NoteObject(fightSoldierAttackInfo4, reader);
						_this = fightSoldierAttackInfo4;
					}
					_this.reflectHurt = reader.ReadInt32();
				}
			}
			else
			{
				if(_this == null)
				{
					core.fightReport.fightSoldierAttackInfo fightSoldierAttackInfo5 = new core.fightReport.fightSoldierAttackInfo();
					ProtoReader.NoteObject(fightSoldierAttackInfo5, reader);
					_this = fightSoldierAttackInfo5;
				}
				_this.absorbHP = reader.ReadInt32();
			}
		}
		else
		{
			if(_this == null)
			{
				core.fightReport.fightSoldierAttackInfo fightSoldierAttackInfo6 = new core.fightReport.fightSoldierAttackInfo();
				ProtoReader.NoteObject(fightSoldierAttackInfo6, reader);
				_this = fightSoldierAttackInfo6;
			}
			_this.gpos = reader.ReadInt32();
		}
	}
	if(_this == null)
	{
		core.fightReport.fightSoldierAttackInfo fightSoldierAttackInfo7 = new core.fightReport.fightSoldierAttackInfo();
		ProtoReader.NoteObject(fightSoldierAttackInfo7, reader);
		_this = fightSoldierAttackInfo7;
	}
	return _this;
}
/// <summary>
/// Writes two int fields, gpos (1) and stun (2), each omitted when zero. For example, gpos 3 with
/// stun 0 writes only 0x08 0x03.
/// </summary>
private static void Write(core.fightReport.fightSoldierBuffInfo _this, ProtoWriter writer)
{
	if(_this.GetType() != typeof(core.fightReport.fightSoldierBuffInfo))
		TypeModel.ThrowUnexpectedSubtype(typeof(core.fightReport.fightSoldierBuffInfo), _this.GetType());
	int num = _this.gpos;
	if(num != 0)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
	}
	int num2 = _this.stun;
	if(num2 != 0)
	{
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num2, writer);
	}
	ProtoWriter.AppendExtensionData(_this, writer);
}
/// <summary>
/// Reads gpos and stun and sends every other field number to extension data. If either field
/// repeats, the last occurrence wins.
/// </summary>
private static core.fightReport.fightSoldierBuffInfo Read(core.fightReport.fightSoldierBuffInfo _this, ProtoReader reader)
{
	int fieldNumber;
	while((fieldNumber = reader.ReadFieldHeader()) > 0)
	{
		if(fieldNumber != 1)
		{
			if(fieldNumber != 2)
			{
				if(_this == null)
				{
					core.fightReport.fightSoldierBuffInfo fightSoldierBuffInfo = new core.fightReport.fightSoldierBuffInfo();
					ProtoReader.NoteObject(fightSoldierBuffInfo, reader);
					_this = fightSoldierBuffInfo;
				}
				reader.AppendExtensionData(_this);
			}
			else
			{
				if(_this == null)
				{
					core.fightReport.fightSoldierBuffInfo fightSoldierBuffInfo2 = new core.fightReport.fightSoldierBuffInfo();
					ProtoReader.NoteObject(fightSoldierBuffInfo2, reader);
					_this = fightSoldierBuffInfo2;
				}
				_this.stun = reader.ReadInt32();
			}
		}
		else
		{
			if(_this == null)
			{
				core.fightReport.fightSoldierBuffInfo fightSoldierBuffInfo3 = new core.fightReport.fightSoldierBuffInfo();
				ProtoReader.NoteObject(fightSoldierBuffInfo3, reader);
				_this = fightSoldierBuffInfo3;
			}
			_this.gpos = reader.ReadInt32();
		}
	}
	if(_this == null)
	{
		core.fightReport.fightSoldierBuffInfo fightSoldierBuffInfo4 = new core.fightReport.fightSoldierBuffInfo();
		ProtoReader.NoteObject(fightSoldierBuffInfo4, reader);
		_this = fightSoldierBuffInfo4;
	}
	return _this;
}
/// <summary>
/// Writes eight int fields, sid through posX as fields 1 to 8, each omitted when zero. As an
/// element of fightSiteInfo's soldiers list, the result sits inside a sub-item.
/// </summary>
private static void Write(core.fightReport.fightSoldierInfo _this, ProtoWriter writer)
{
	if(_this.GetType() != typeof(core.fightReport.fightSoldierInfo))
		TypeModel.ThrowUnexpectedSubtype(typeof(core.fightReport.fightSoldierInfo), _this.GetType());
	int num = _this.sid;
	if(num != 0)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
	}
	int num2 = _this.pos;
	if(num2 != 0)
	{
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num2, writer);
	}
	int num3 = _this.lv;
	if(num3 != 0)
	{
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num3, writer);
	}
	int num4 = _this.gpos;
	if(num4 != 0)
	{
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num4, writer);
	}
	int num5 = _this.moveDir;
	if(num5 != 0)
	{
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num5, writer);
	}
	int num6 = _this.speed;
	if(num6 != 0)
	{
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num6, writer);
	}
	int num7 = _this.hp;
	if(num7 != 0)
	{
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num7, writer);
	}
	// A soldier at posX 0 sends no field 8, so the reader keeps the posX its target starts with.
	int num8 = _this.posX;
	if(num8 != 0)
	{
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num8, writer);
	}
	ProtoWriter.AppendExtensionData(_this, writer);
}
/// <summary>
/// When called from the fightSiteInfo Read, _this is null and the reader is bounded by the
/// soldier's sub-item. ReadFieldHeader therefore returns 0 at the end of that one soldier.
/// </summary>
private static core.fightReport.fightSoldierInfo Read(core.fightReport.fightSoldierInfo _this, ProtoReader reader)
{
	int fieldNumber;
	while((fieldNumber = reader.ReadFieldHeader()) > 0)
	{
		if(fieldNumber != 1)
		{
			if(fieldNumber != 2)
			{
				if(fieldNumber != 3)
				{
					if(fieldNumber != 4)
					{
						if(fieldNumber != 5)
						{
							if(fieldNumber != 6)
							{
								if(fieldNumber != 7)
								{
									if(fieldNumber != 8)
									{
										if(_this == null)
										{
											core.fightReport.fightSoldierInfo fightSoldierInfo = new core.fightReport.fightSoldierInfo();
											ProtoReader.NoteObject(fightSoldierInfo, reader);
											_this = fightSoldierInfo;
										}
										// Field numbers above 8 are kept as extension data on the
										// soldier rather than being dropped or raising an error.
										reader.AppendExtensionData(_this);
									}
									else
									{
										if(_this == null)
										{
											core.fightReport.fightSoldierInfo fightSoldierInfo2 = new core.fightReport.fightSoldierInfo();
											ProtoReader.NoteObject(fightSoldierInfo2, reader);
											_this = fightSoldierInfo2;
										}
										_this.posX = reader.ReadInt32();
									}
								}
								else
								{
									if(_this == null)
									{
										core.fightReport.fightSoldierInfo fightSoldierInfo3 = new core.fightReport.fightSoldierInfo();
										ProtoReader.NoteObject(fightSoldierInfo3, reader);
										_this = fightSoldierInfo3;
									}
									_this.hp = reader.ReadInt32();
								}
							}
							else
							{
								if(_this == null)
								{
									core.fightReport.fightSoldierInfo fightSoldierInfo4 = new core.fightReport.fightSoldierInfo();
									ProtoReader.NoteObject(fightSoldierInfo4, reader);
									_this = fightSoldierInfo4;
								}
								_this.speed = reader.ReadInt32();
							}
						}
						else
						{
							if(_this == null)
							{
								core.fightReport.fightSoldierInfo fightSoldierInfo5 = new core.fightReport.fightSoldierInfo();
								ProtoReader.NoteObject(fightSoldierInfo5, reader);
								_this = fightSoldierInfo5;
							}
							_this.moveDir = reader.ReadInt32();
						}
					}
					else
					{
						if(_this == null)
						{
							core.fightReport.fightSoldierInfo fightSoldierInfo6 = new core.fightReport.fightSoldierInfo();
							ProtoReader.NoteObject(fightSoldierInfo6, reader);
							_this = fightSoldierInfo6;
						}
						_this.gpos = reader.ReadInt32();
					}
				}
				else
				{
					if(_this == null)
					{
						core.fightReport.fightSoldierInfo fightSoldierInfo7 = new core.fightReport.fightSoldierInfo();
						ProtoReader.NoteObject(fightSoldierInfo7, reader);
						_this = fightSoldierInfo7;
					}
					_this.lv = reader.ReadInt32();
				}
			}
			else
			{
				if(_this == null)
				{
					core.fightReport.fightSoldierInfo fightSoldierInfo8 = new core.fightReport.fightSoldierInfo();
					ProtoReader.NoteObject(fightSoldierInfo8, reader);
					_this = fightSoldierInfo8;
				}
				_this.pos = reader.ReadInt32();
			}
		}
		else
		{
			if(_this == null)
			{
				core.fightReport.fightSoldierInfo fightSoldierInfo9 = new core.fightReport.fightSoldierInfo();
				ProtoReader.NoteObject(fightSoldierInfo9, reader);
				_this = fightSoldierInfo9;
			}
			_this.sid = reader.ReadInt32();
		}
	}
	// A soldier whose fields are all zero is an empty sub-item. The loop never runs, and this
	// creates the default soldier that the caller adds to the list.
	if(_this == null)
	{
		core.fightReport.fightSoldierInfo fightSoldierInfo10 = new core.fightReport.fightSoldierInfo();
		ProtoReader.NoteObject(fightSoldierInfo10, reader);
		_this = fightSoldierInfo10;
	}
	return _this;
}
/// <summary>
/// Writes four ints and two strings: msgID, time, type and sysValue as varints (fields 1, 2, 3, 5),
/// and name and content as length-delimited UTF-8 (fields 4, 6).
/// </summary>
private static void Write(core.guildBoardInfo.data _this, ProtoWriter writer)
{
	if(_this.GetType() != typeof(core.guildBoardInfo.data))
		TypeModel.ThrowUnexpectedSubtype(typeof(core.guildBoardInfo.data), _this.GetType());
	int num = _this.msgID;
	if(num != 0)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
	}
	int num2 = _this.time;
	if(num2 != 0)
	{
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num2, writer);
	}
	int num3 = _this.type;
	if(num3 != 0)
	{
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num3, writer);
	}
	// name (field 4, header 0x22) is written before sysValue so the fields stay in ascending
	// number order. A null or empty name is skipped.
	string text = _this.name;
	if(text != null && text != "")
	{
		ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
		ProtoWriter.WriteString(text, writer);
	}
	int num4 = _this.sysValue;
	if(num4 != 0)
	{
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num4, writer);
	}
	// content uses header byte (6 << 3) | 2 = 0x32 and is skipped when null or empty, like name.
	string text2 = _this.content;
	if(text2 != null && text2 != "")
	{
		ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
		ProtoWriter.WriteString(text2, writer);
	}
	ProtoWriter.AppendExtensionData(_this, writer);
}
/// <summary>
/// Reads a board entry. The two string fields ignore a null read result, and the int fields assign
/// the decoded value directly.
/// </summary>
private static core.guildBoardInfo.data Read(core.guildBoardInfo.data _this, ProtoReader reader)
{
	int fieldNumber;
	while((fieldNumber = reader.ReadFieldHeader()) > 0)
	{
		if(fieldNumber != 1)
		{
			if(fieldNumber != 2)
			{
				if(fieldNumber != 3)
				{
					if(fieldNumber != 4)
					{
						if(fieldNumber != 5)
						{
							if(fieldNumber != 6)
							{
								if(_this == null)
								{
									core.guildBoardInfo.data dataobj = new core.guildBoardInfo.data();
									ProtoReader.NoteObject(dataobj, reader);
									_this = dataobj;
								}
								// Field numbers above 6 are kept as extension data so a later
								// Write re-emits them.
								reader.AppendExtensionData(_this);
							}
							else
							{
								if(_this == null)
								{
									core.guildBoardInfo.data dataobj2 = new core.guildBoardInfo.data();
									ProtoReader.NoteObject(dataobj2, reader);
									_this = dataobj2;
								}
								// Any non-null string read replaces content, including an empty
								// one.
								string text = reader.ReadString();
								if(text != null)
									_this.content = text;
							}
						}
						else
						{
							if(_this == null)
							{
								core.guildBoardInfo.data dataobj3 = new core.guildBoardInfo.data();
								ProtoReader.NoteObject(dataobj3, reader);
								_this = dataobj3;
							}
							_this.sysValue = reader.ReadInt32();
						}
					}
					else
					{
						if(_this == null)
						{
							core.guildBoardInfo.data dataobj4 = new core.guildBoardInfo.data();
							ProtoReader.NoteObject(dataobj4, reader);
							_this = dataobj4;
						}
						string text2 = reader.ReadString();
						if(text2 != null)
							_this.name = text2;
					}
				}
				else
				{
					if(_this == null)
					{
						core.guildBoardInfo.data dataobj5 = new core.guildBoardInfo.data();
						ProtoReader.NoteObject(dataobj5, reader);
						_this = dataobj5;
					}
					_this.type = reader.ReadInt32();
				}
			}
			else
			{
				if(_this == null)
				{
					core.guildBoardInfo.data dataobj6 = new core.guildBoardInfo.data();
					ProtoReader.NoteObject(dataobj6, reader);
					_this = dataobj6;
				}
				_this.time = reader.ReadInt32();
			}
		}
		else
		{
			if(_this == null)
			{
				core.guildBoardInfo.data dataobj7 = new core.guildBoardInfo.data();
				ProtoReader.NoteObject(dataobj7, reader);
				_this = dataobj7;
			}
			_this.msgID = reader.ReadInt32();
		}
	}
	// Returns a default entry when the input had no fields and no target was supplied.
	if(_this == null)
	{
		core.guildBoardInfo.data dataobj8 = new core.guildBoardInfo.data();
		ProtoReader.NoteObject(dataobj8, reader);
		_this = dataobj8;
	}
	return _this;
}
}
