/*
 * Carries a guild ID as required integer field one, asking for that guild's members. Its wire form
 * matches p1714_requestJoinGuild exactly, so the bytes alone do not tell the two apart.
 */
namespace client2game.c2s {
	using ProtoBuf;
	public partial class p1731_askGuildMember {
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
