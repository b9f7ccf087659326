/*
 * Holds the fields a client sends to create a guild: two optional strings and two required
 * integers, tagged as protobuf fields one to four. ProtobufSerializer reads it field by field and
 * keeps any other field it meets in the extension slot.
 */
namespace client2game.c2s {
	using ProtoBuf;
	public partial class p1705_guildCreate {
	[global::ProtoBuf.ProtoContract()]
	public partial class data : ProtoBuf.IExtensible {
	  	private string _name = default(string);
	  	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public string name {
	      get { return _name; }
	      set { _name = value; }
	    }
	  
	  	private string _description = default(string);
	  	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public string description {
	      get { return _description; }
	      set { _description = value; }
	    }
	  
	  	/// <summary>
	  	/// Marked required, so protobuf-net writes it even when it is zero. A message that lacks it
	  	/// reads back as zero, the same as a sent zero.
	  	/// </summary>
	  	private int _joinType = default(int);
	  	[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"joinType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	  	public int joinType {
	      get { return _joinType; }
	      set { _joinType = value; }
	    }
	  
	  	private int _joinLv = default(int);
	  	[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"joinLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	  	public int joinLv {
	      get { return _joinLv; }
	      set { _joinLv = value; }
	    }
	  
	    /// <summary>
	    /// The reader puts field numbers this class does not declare here through
	    /// GetExtensionObject, so they survive a read and can be written out again.
	    /// </summary>
	    private global::ProtoBuf.IExtension _pbn_extensionData;
	    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref _pbn_extensionData, createIfMissing); }
	}
	}
}
