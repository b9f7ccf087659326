/*
 * Carries a single required integer for a guild donation as field one. The serializer always
 * writes it, so a donation of zero still sends its tag and its value.
 */
namespace client2game.c2s {
	using ProtoBuf;
	public partial class p1708_guildDonate {
	[global::ProtoBuf.ProtoContract()]
	public partial class data : ProtoBuf.IExtensible {
	  	private int _value = default(int);
	  	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	  	public int value {
	      get { return _value; }
	      set { _value = value; }
	    }
	  
	    private global::ProtoBuf.IExtension _pbn_extensionData;
	    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref _pbn_extensionData, createIfMissing); }
	}
	}
}
