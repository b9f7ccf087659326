/*
 * Carries the two integer settings a client sends to edit a guild, as fields one and two, both
 * required. The serializer writes both on every message, even when zero, then appends any unknown
 * fields that were kept.
 */
namespace client2game.c2s {
	using ProtoBuf;
	public partial class p1707_guildEdit {
	[global::ProtoBuf.ProtoContract()]
	public partial class data : ProtoBuf.IExtensible {
	  	private int _joinType = default(int);
	  	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"joinType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	  	public int joinType {
	      get { return _joinType; }
	      set { _joinType = value; }
	    }
	  
	  	private int _joinLv = default(int);
	  	[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"joinLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	  	public int joinLv {
	      get { return _joinLv; }
	      set { _joinLv = value; }
	    }
	  
	    /// <summary>
	    /// The reader fills this with any field whose number is neither one nor two.
	    /// </summary>
	    private global::ProtoBuf.IExtension _pbn_extensionData;
	    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref _pbn_extensionData, createIfMissing); }
	}
	}
}
