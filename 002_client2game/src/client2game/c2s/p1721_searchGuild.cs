/*
 * Carries an optional guild name for a search as string field one. When guildName is null nothing
 * is written for it, so the reader sees no field one and leaves the property null.
 */
namespace client2game.c2s {
	using ProtoBuf;
	public partial class p1721_searchGuild {
	[global::ProtoBuf.ProtoContract()]
	public partial class data : ProtoBuf.IExtensible {
	  	private string _guildName = default(string);
	  	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public string guildName {
	      get { return _guildName; }
	      set { _guildName = value; }
	    }
	  
	    private global::ProtoBuf.IExtension _pbn_extensionData;
	    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref _pbn_extensionData, createIfMissing); }
	}
	}
}
