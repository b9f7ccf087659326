/*
 * Carries a client's answer to a join request: cid as field one and isAccept as field two, both
 * required integers. The serializer writes both in field order, while the reader accepts them in
 * any order and leaves a missing one at zero.
 */
namespace client2game.c2s {
	using ProtoBuf;
	public partial class p1715_acceptJoinGuild {
	[global::ProtoBuf.ProtoContract()]
	public partial class data : ProtoBuf.IExtensible {
	  	private int _cid = default(int);
	  	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	  	public int cid {
	      get { return _cid; }
	      set { _cid = value; }
	    }
	  
	  	private int _isAccept = default(int);
	  	[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"isAccept", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	  	public int isAccept {
	      get { return _isAccept; }
	      set { _isAccept = value; }
	    }
	  
	    private global::ProtoBuf.IExtension _pbn_extensionData;
	    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref _pbn_extensionData, createIfMissing); }
	}
	}
}
