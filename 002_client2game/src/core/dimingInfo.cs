/*
 * Holds three optional integers, layer, activePos and layerID, and two repeated integer lists, pos
 * and randPos, all in the nested data class. Scalars equal to 0 are omitted on the wire and read
 * back as 0. The lists are read-only and filled in place, so they are never null, and nothing here
 * ties their lengths to each other or to the scalars.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace core
{
	[global::ProtoBuf.ProtoContract(Name="dimingInfo")]
	[Serializable]
	public class dimingInfo
	{
		[global::ProtoBuf.ProtoContract(Name="data")]
		[Serializable]
		public class data : global::ProtoBuf.IExtensible
		{
			private int __pbn__layer;
			private int __pbn__activePos;
			private readonly System.Collections.Generic.List<int> __pbn__pos = new System.Collections.Generic.List<int>();
			private readonly System.Collections.Generic.List<int> __pbn__randPos = new System.Collections.Generic.List<int>();
			private int __pbn__layerID;

			[DefaultValue(0)]
			[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="layer", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
			public int layer
			{
				get
				{
					return this.__pbn__layer;
				}
				set
				{
					this.__pbn__layer = value;
				}
			}

			[DefaultValue(0)]
			[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="activePos", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
			public int activePos
			{
				get
				{
					return this.__pbn__activePos;
				}
				set
				{
					this.__pbn__activePos = value;
				}
			}

			/// <summary>
			/// Not packed: each element is written as its own field-3 entry, so pos [3, 7] encodes
			/// as 0x18 0x03 0x18 0x07.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, Name="pos", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
			public System.Collections.Generic.List<int> pos
			{
				get
				{
					return this.__pbn__pos;
				}
			}

			/// <summary>
			/// Uses the same unpacked encoding under field 4 with tag byte 0x20; an empty list
			/// writes nothing.
			/// </summary>
			[global::ProtoBuf.ProtoMember(4, Name="randPos", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
			public System.Collections.Generic.List<int> randPos
			{
				get
				{
					return this.__pbn__randPos;
				}
			}

			/// <summary>
			/// layerID is field 5 although it is declared after the lists, because field numbers,
			/// not declaration order, set the wire layout.
			/// </summary>
			[DefaultValue(0)]
			[global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="layerID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
			public int layerID
			{
				get
				{
					return this.__pbn__layerID;
				}
				set
				{
					this.__pbn__layerID = value;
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
