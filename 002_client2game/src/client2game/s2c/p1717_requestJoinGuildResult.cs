/*
 * Carries four integers, guildID, joinType, joinLv and numberCnt, as fields 1 to 4 of the nested
 * data class. All four are required, so protobuf-net emits every one of them on each send, zeros
 * included. The message therefore always carries the full set rather than only the values that
 * changed.
 */
using ProtoBuf;
using System;

namespace client2game.s2c
{
	[global::ProtoBuf.ProtoContract(Name="p1717_requestJoinGuildResult")]
	[Serializable]
	public class p1717_requestJoinGuildResult
	{
		[global::ProtoBuf.ProtoContract(Name="data")]
		[Serializable]
		public class data : global::ProtoBuf.IExtensible
		{
			private int __pbn__guildID;
			private int __pbn__joinType;
			private int __pbn__joinLv;
			private int __pbn__numberCnt;

			/// <summary>
			/// Example: guildID 300 encodes as the tag byte 0x08 followed by the two-byte varint
			/// 0xAC 0x02, because 300 is larger than 127 and needs a second 7-bit group.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="guildID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
			public int guildID
			{
				get
				{
					return this.__pbn__guildID;
				}
				set
				{
					this.__pbn__guildID = value;
				}
			}

			[global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="joinType", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
			public int joinType
			{
				get
				{
					return this.__pbn__joinType;
				}
				set
				{
					this.__pbn__joinType = value;
				}
			}

			[global::ProtoBuf.ProtoMember(3, IsRequired=true, Name="joinLv", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
			public int joinLv
			{
				get
				{
					return this.__pbn__joinLv;
				}
				set
				{
					this.__pbn__joinLv = value;
				}
			}

			/// <summary>
			/// numberCnt is a raw integer with no range check here, so any int, negative values
			/// included, round-trips unchanged.
			/// </summary>
			[global::ProtoBuf.ProtoMember(4, IsRequired=true, Name="numberCnt", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
			public int numberCnt
			{
				get
				{
					return this.__pbn__numberCnt;
				}
				set
				{
					this.__pbn__numberCnt = value;
				}
			}

			private global::ProtoBuf.IExtension extensionObject;

			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}

	}

}
