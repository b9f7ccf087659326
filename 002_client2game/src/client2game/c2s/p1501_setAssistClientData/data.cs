/*
 * Carries an integer, assistType, as required varint field 1 and a string, assistData, as optional
 * length-delimited field 2, plus extensionObject for undeclared fields.
 */
namespace client2game.c2s.p1501_setAssistClientData {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"data")]
  public partial class data : global::ProtoBuf.IExtensible {
    private int _assistType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"assistType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int assistType
    {
      get { return _assistType; }
      set { _assistType = value; }
    }
    private string _assistData;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"assistData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string assistData
    {
      // Null reads back as an empty string, so the serializer never sees null and always writes
      // field 2, even when it is empty.
      get { return _assistData ?? ""; }
      set { _assistData = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
