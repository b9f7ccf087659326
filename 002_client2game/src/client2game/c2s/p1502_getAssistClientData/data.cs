/*
 * Carries one integer, assistType, as required varint field 1, with extensionObject holding any
 * other fields read.
 */
namespace client2game.c2s.p1502_getAssistClientData {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"data")]
  public partial class data : global::ProtoBuf.IExtensible {
    private int _assistType;
    /// <summary>
    /// Sent even when 0 because it is required, so 0 encodes as 08 00 rather than as nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"assistType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int assistType
    {
      get { return _assistType; }
      set { _assistType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
