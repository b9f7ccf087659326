/*
 * Carries the server's result code for entering the game as required integer field one. The
 * serializer writes it on every message, and a read without field one leaves ret at zero.
 */
namespace client2game.s2c {
	using ProtoBuf;
	public partial class p0115_enterGameRet {
	[global::ProtoBuf.ProtoContract()]
	public partial class data : ProtoBuf.IExtensible {
	  	private int _ret = default(int);
	  	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	  	public int ret {
	      get { return _ret; }
	      set { _ret = value; }
	    }
	  
	    private global::ProtoBuf.IExtension _pbn_extensionData;
	    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref _pbn_extensionData, createIfMissing); }
	}
	}
}
