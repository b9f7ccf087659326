/*
 * Carries three integers, layer, pos and costType, as required varint fields 1, 2 and 3. Any field
 * it does not declare is kept in extensionObject, so a read followed by a write passes it through.
 * ProtobufSerializer's Read fills these setters field by field.
 */
namespace client2game.c2s.p1304_diming {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"data")]
  public partial class data : global::ProtoBuf.IExtensible {
    private int _layer;
    /// <summary>
    /// Required means the field is sent even when it is 0; under TwosComplement a negative value is
    /// sent as a ten-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"layer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int layer
    {
      get { return _layer; }
      set { _layer = value; }
    }
    private int _pos;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private int _costType;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"costType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int costType
    {
      get { return _costType; }
      set { _costType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
