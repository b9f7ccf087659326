/*
 * Carries a required integer guildID and a repeated list of core.guildMember.data entries in the
 * nested data class. guildID is sent even when it is 0, while an empty members list contributes no
 * bytes. A message with no members therefore still decodes with guildID set and an empty list.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace client2game.s2c
{
	[global::ProtoBuf.ProtoContract(Name="p1732_guildMemberInfo")]
	[Serializable]
	public class p1732_guildMemberInfo
	{
		[global::ProtoBuf.ProtoContract(Name="data")]
		[Serializable]
		public class data : global::ProtoBuf.IExtensible
		{
			private int __pbn__guildID;
			/// <summary>
			/// Created at construction and never replaced, so reading members never yields null.
			/// </summary>
			private readonly System.Collections.Generic.List<core.guildMember.data> __pbn__members = new System.Collections.Generic.List<core.guildMember.data>();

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

			[global::ProtoBuf.ProtoMember(2, DataFormat=global::ProtoBuf.DataFormat.Default, Name="members")]
			public System.Collections.Generic.List<core.guildMember.data> members
			{
				get
				{
					return this.__pbn__members;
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
