/*
 * Carries only a repeated field 1 of core.guildBoardInfo.data entries, held in the nested data
 * class.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace client2game.s2c
{
	[global::ProtoBuf.ProtoContract(Name="p1725_guildBoardInfos")]
	[Serializable]
	public class p1725_guildBoardInfos
	{
		[global::ProtoBuf.ProtoContract(Name="data")]
		[Serializable]
		public class data : global::ProtoBuf.IExtensible
		{
			private readonly System.Collections.Generic.List<core.guildBoardInfo.data> __pbn__infos = new System.Collections.Generic.List<core.guildBoardInfo.data>();

			/// <summary>
			/// No setter exists, so callers build the message by adding to infos. On read,
			/// protobuf-net fills the same list, which keeps entries in the order they arrived.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, DataFormat=global::ProtoBuf.DataFormat.Default, Name="infos")]
			public System.Collections.Generic.List<core.guildBoardInfo.data> infos
			{
				get
				{
					return this.__pbn__infos;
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
