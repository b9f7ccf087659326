/*
 * Carries the server's reason code for a failed character creation as required integer field one.
 * Like the other integer fields here it is written unconditionally, so a reason of zero still
 * appears on the wire.
 */
namespace client2game.s2c {
	using ProtoBuf;
	public partial class p0116_createRoleFail {
	[global::ProtoBuf.ProtoContract()]
	public partial class data : ProtoBuf.IExtensible {
	  	private int _reason = default(int);
	  	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	  	public int reason {
	      get { return _reason; }
	      set { _reason = value; }
	    }
	  
	    private global::ProtoBuf.IExtension _pbn_extensionData;
	    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref _pbn_extensionData, createIfMissing); }
	}
	}
}
