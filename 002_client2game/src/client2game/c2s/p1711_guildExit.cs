/*
 * Declares no fields for leaving a guild, so the body holds only any unknown fields kept in the
 * extension slot.
 */
namespace client2game.c2s {
	using ProtoBuf;
	public partial class p1711_guildExit {
	[global::ProtoBuf.ProtoContract()]
	public partial class data : ProtoBuf.IExtensible {
	    private global::ProtoBuf.IExtension _pbn_extensionData;
	    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref _pbn_extensionData, createIfMissing); }
	}
	}
}
