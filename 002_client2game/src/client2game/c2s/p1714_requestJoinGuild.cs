/*
 * Carries the ID of the guild a client asks to join, as required integer field one. The serializer
 * always writes it, and reading a message without it leaves guildID at zero.
 */
namespace client2game.c2s {
	using ProtoBuf;
	public partial class p1714_requestJoinGuild {
	[global::ProtoBuf.ProtoContract()]
	public partial class data : ProtoBuf.IExtensible {
	  	private int _guildID = default(int);
	  	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	  	public int guildID {
	      get { return _guildID; }
	      set { _guildID = value; }
	    }
	  
	    private global::ProtoBuf.IExtension _pbn_extensionData;
	    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref _pbn_extensionData, createIfMissing); }
	}
	}
}
