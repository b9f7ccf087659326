/*
 * Carries a single core.guildJoinRequest.data entry as an optional embedded message in the nested
 * data class.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace client2game.s2c
{
	[global::ProtoBuf.ProtoContract(Name="p171A_addJoinRequest")]
	[Serializable]
	public class p171A_addJoinRequest
	{
		[global::ProtoBuf.ProtoContract(Name="data")]
		[Serializable]
		public class data : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Starts as null, and with DefaultValue(null) a null info is not written. A receiver
			/// must therefore check info for null before reading its members.
			/// </summary>
			private core.guildJoinRequest.data __pbn__info = null;

			[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="info", DataFormat=global::ProtoBuf.DataFormat.Default)]
			[DefaultValue(null)]
			public core.guildJoinRequest.data info
			{
				get
				{
					return this.__pbn__info;
				}
				set
				{
					this.__pbn__info = value;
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
