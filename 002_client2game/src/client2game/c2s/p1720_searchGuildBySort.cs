/*
 * Carries startIndex, a required integer, as field one of a guild search request. A negative value
 * is still written as a varint, which takes ten bytes on the wire rather than one.
 */
namespace client2game.c2s {
	using ProtoBuf;
	public partial class p1720_searchGuildBySort {
	[global::ProtoBuf.ProtoContract()]
	public partial class data : ProtoBuf.IExtensible {
	  	private int _startIndex = default(int);
	  	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"startIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	  	public int startIndex {
	      get { return _startIndex; }
	      set { _startIndex = value; }
	    }
	  
	    private global::ProtoBuf.IExtension _pbn_extensionData;
	    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref _pbn_extensionData, createIfMissing); }
	}
	}
}
