/*
 * Holds one required integer cid in the nested data class, written on every send even when it is
 * 0.
 */
using ProtoBuf;
using System;

namespace client2game.s2c
{
	[global::ProtoBuf.ProtoContract(Name="p171B_delJoinRequest")]
	[Serializable]
	public class p171B_delJoinRequest
	{
		[global::ProtoBuf.ProtoContract(Name="data")]
		[Serializable]
		public class data : global::ProtoBuf.IExtensible
		{
			private int __pbn__cid;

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
			/// Fields the receiver does not recognise are kept in this extension object and written
			/// back if the message is serialized again. The object is created only when it is first
			/// needed.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;

			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}

	}

}
