/*
 * Carries a new guild description as optional string field one. A null description is left out of
 * the output entirely, and when reading, a null string from the reader does not overwrite the
 * current value.
 */
namespace client2game.c2s {
	using ProtoBuf;
	public partial class p1710_guildEditDescription {
	[global::ProtoBuf.ProtoContract()]
	public partial class data : ProtoBuf.IExtensible {
	  	private string _description = default(string);
	  	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public string description {
	      get { return _description; }
	      set { _description = value; }
	    }
	  
	    private global::ProtoBuf.IExtension _pbn_extensionData;
	    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref _pbn_extensionData, createIfMissing); }
	}
	}
}
