/*
 * Carries a cid as required integer field one of a dismiss-member request. The serializer always
 * writes it, and a read without field one leaves cid at zero.
 */
namespace client2game.c2s {
	using ProtoBuf;
	public partial class p1726_dismissMember {
	[global::ProtoBuf.ProtoContract()]
	public partial class data : ProtoBuf.IExtensible {
	  	private int _cid = default(int);
	  	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	  	public int cid {
	      get { return _cid; }
	      set { _cid = value; }
	    }
	  
	    private global::ProtoBuf.IExtension _pbn_extensionData;
	    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref _pbn_extensionData, createIfMissing); }
	}
	}
}
