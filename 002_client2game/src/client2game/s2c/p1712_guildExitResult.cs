/*
 * Carries one server-to-client message whose only payload is an integer cid. The outer class holds
 * nothing; protobuf-net serializes the nested data class.
 */
using ProtoBuf;
using System;

namespace client2game.s2c
{
	[global::ProtoBuf.ProtoContract(Name="p1712_guildExitResult")]
	[Serializable]
	public class p1712_guildExitResult
	{
		[global::ProtoBuf.ProtoContract(Name="data")]
		[Serializable]
		public class data : global::ProtoBuf.IExtensible
		{
			private int __pbn__cid;

			/// <summary>
			/// IsRequired=true makes protobuf-net write cid on every send, even when it is 0.
			/// </summary>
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

			private global::ProtoBuf.IExtension extensionObject;

			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}

	}

}
