/*
 * Carries one integer, cid, as required varint field 1; other fields read from the wire are kept
 * in extensionObject and re-emitted on write.
 */
namespace client2game.c2s.p1415_askPlayerFightInfo {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"data")]
  public partial class data : global::ProtoBuf.IExtensible {
    private int _cid;
    /// <summary>
    /// A negative cid still encodes, but as a ten-byte varint, because the format is
    /// TwosComplement.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cid
    {
      get { return _cid; }
      set { _cid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
