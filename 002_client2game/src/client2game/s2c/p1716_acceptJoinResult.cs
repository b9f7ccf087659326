/*
 * Reports a pair of integers, cid and result, in the nested data class. Both are marked required,
 * so protobuf-net writes each of them on every send, zeros included.
 */
using ProtoBuf;
using System;

namespace client2game.s2c
{
	[global::ProtoBuf.ProtoContract(Name="p1716_acceptJoinResult")]
	[Serializable]
	public class p1716_acceptJoinResult
	{
		[global::ProtoBuf.ProtoContract(Name="data")]
		[Serializable]
		public class data : global::ProtoBuf.IExtensible
		{
			private int __pbn__cid;
			private int __pbn__result;

			[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="cid", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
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
			/// result travels as a raw integer. As a TwosComplement varint, a value from 0 to 127
			/// takes one byte, but a negative value such as -1 takes ten bytes on the wire.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="result", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
			public int result
			{
				get
				{
					return this.__pbn__result;
				}
				set
				{
					this.__pbn__result = value;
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
