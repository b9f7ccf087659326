/*
 * Declares no fields: sending it is the whole request, and reading it only gathers unknown fields
 * into the extension slot.
 */
namespace client2game.c2s {
	using ProtoBuf;
	public partial class p1718_askJoinRequest {
	[global::ProtoBuf.ProtoContract()]
	public partial class data : ProtoBuf.IExtensible {
	    private global::ProtoBuf.IExtension _pbn_extensionData;
	    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref _pbn_extensionData, createIfMissing); }
	}
	}
}
