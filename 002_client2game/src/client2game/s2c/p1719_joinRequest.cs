/*
 * Carries a list of core.guildJoinRequest.data entries in the nested data class, sent as repeated
 * field 1.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace client2game.s2c
{
	[global::ProtoBuf.ProtoContract(Name="p1719_joinRequest")]
	[Serializable]
	public class p1719_joinRequest
	{
		[global::ProtoBuf.ProtoContract(Name="data")]
		[Serializable]
		public class data : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Created once and read-only, with no setter: protobuf-net appends decoded entries to
			/// this same list. The list is therefore never null, and an empty list sends no bytes
			/// and reads back empty.
			/// </summary>
			private readonly System.Collections.Generic.List<core.guildJoinRequest.data> __pbn__infos = new System.Collections.Generic.List<core.guildJoinRequest.data>();

			[global::ProtoBuf.ProtoMember(1, DataFormat=global::ProtoBuf.DataFormat.Default, Name="infos")]
			public System.Collections.Generic.List<core.guildJoinRequest.data> infos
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
