/*
 * Pairs a required integer startIndex with a repeated list of core.guildInfo.data entries in the
 * nested data class. When the list is empty it adds no bytes, so only startIndex is sent, even if
 * startIndex is 0.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace client2game.s2c
{
	[global::ProtoBuf.ProtoContract(Name="p1722_searchGuildResult")]
	[Serializable]
	public class p1722_searchGuildResult
	{
		[global::ProtoBuf.ProtoContract(Name="data")]
		[Serializable]
		public class data : global::ProtoBuf.IExtensible
		{
			private int __pbn__startIndex;
			/// <summary>
			/// Read-only list filled in place by protobuf-net. Each field-2 entry received is
			/// appended in arrival order, so a list index follows wire order.
			/// </summary>
			private readonly System.Collections.Generic.List<core.guildInfo.data> __pbn__guildInfo = new System.Collections.Generic.List<core.guildInfo.data>();

			[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="startIndex", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
			public int startIndex
			{
				get
				{
					return this.__pbn__startIndex;
				}
				set
				{
					this.__pbn__startIndex = value;
				}
			}

			[global::ProtoBuf.ProtoMember(2, DataFormat=global::ProtoBuf.DataFormat.Default, Name="guildInfo")]
			public System.Collections.Generic.List<core.guildInfo.data> guildInfo
			{
				get
				{
					return this.__pbn__guildInfo;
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
