/*
 * Carries a server-to-client message pairing an integer cid with an optional name string. Both sit
 * in the nested data class that protobuf-net serializes, as field 1 and field 2.
 */
using ProtoBuf;
using System;

namespace client2game.s2c
{
	[global::ProtoBuf.ProtoContract(Name="p1713_guildNewMaster")]
	[Serializable]
	public class p1713_guildNewMaster
	{
		[global::ProtoBuf.ProtoContract(Name="data")]
		[Serializable]
		public class data : global::ProtoBuf.IExtensible
		{
			private int __pbn__cid;
			private string __pbn__name;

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
			/// Optional with no default value: a null name is left off the wire and reads back as
			/// null, while a non-null name is written as a length-prefixed UTF-8 string.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="name", DataFormat=global::ProtoBuf.DataFormat.Default)]
			public string name
			{
				get
				{
					return this.__pbn__name;
				}
				set
				{
					this.__pbn__name = value;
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
