/*
 * Carries a guild board post: a required integer curMsgID as field one and optional string content
 * as field two. The serializer writes curMsgID every time and content only when it is non-null, so
 * an empty string is sent but a null is not.
 */
namespace client2game.c2s {
	using ProtoBuf;
	public partial class p1723_sendGuildBoard {
	[global::ProtoBuf.ProtoContract()]
	public partial class data : ProtoBuf.IExtensible {
	  	private int _curMsgID = default(int);
	  	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"curMsgID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	  	public int curMsgID {
	      get { return _curMsgID; }
	      set { _curMsgID = value; }
	    }
	  
	  	private string _content = default(string);
	  	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public string content {
	      get { return _content; }
	      set { _content = value; }
	    }
	  
	    private global::ProtoBuf.IExtension _pbn_extensionData;
	    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref _pbn_extensionData, createIfMissing); }
	}
	}
}
