/*
 * Holds three optional integers, cid, isKilled and reportID, in the nested data class. Each has
 * DefaultValue(0), so protobuf-net leaves zeros off the wire and a missing field reads back as 0.
 * A receiver therefore cannot tell a field that was never set from one set to 0.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace core
{
	[global::ProtoBuf.ProtoContract(Name="arenaTarget")]
	[Serializable]
	public class arenaTarget
	{
		[global::ProtoBuf.ProtoContract(Name="data")]
		[Serializable]
		public class data : global::ProtoBuf.IExtensible
		{
			private int __pbn__cid;
			private int __pbn__isKilled;
			private int __pbn__reportID;

			/// <summary>
			/// Example: cid 5 with the other two fields at 0 encodes as just the two bytes 0x08
			/// 0x05.
			/// </summary>
			[DefaultValue(0)]
			[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="cid", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
			public int cid
			{
				get
				{
					return this.__pbn__cid;
				}
				set
				{
					this.__pbn__cid = value;
				}
			}

			/// <summary>
			/// isKilled is an int, not a bool, so any nonzero value is written and kept as sent.
			/// </summary>
			[DefaultValue(0)]
			[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="isKilled", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
			public int isKilled
			{
				get
				{
					return this.__pbn__isKilled;
				}
				set
				{
					this.__pbn__isKilled = value;
				}
			}

			[DefaultValue(0)]
			[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="reportID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
			public int reportID
			{
				get
				{
					return this.__pbn__reportID;
				}
				set
				{
					this.__pbn__reportID = value;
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
