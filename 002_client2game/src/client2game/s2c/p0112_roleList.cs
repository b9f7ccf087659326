/*
 * Carries the server's list of characters as repeated embedded core.roleShortInfo.data messages in
 * field one. The list is created with the object and has no setter, so reading adds items to it,
 * and writing emits one length-prefixed entry per item.
 */
namespace client2game.s2c {
	using System.Collections.Generic;
	using ProtoBuf;
	public partial class p0112_roleList {
	[global::ProtoBuf.ProtoContract()]
	public partial class data : ProtoBuf.IExtensible {
	  	private readonly global::System.Collections.Generic.List<global::core.roleShortInfo.data> _roleList = new global::System.Collections.Generic.List<global::core.roleShortInfo.data>();
	  	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleList", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public global::System.Collections.Generic.List<global::core.roleShortInfo.data> roleList {
	      get { return _roleList; }
	    }
	  
	    private global::ProtoBuf.IExtension _pbn_extensionData;
	    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref _pbn_extensionData, createIfMissing); }
	}
	}
}
