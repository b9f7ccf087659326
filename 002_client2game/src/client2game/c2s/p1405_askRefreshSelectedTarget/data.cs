/*
 * Carries one integer, isUseMoney, as required varint field 1, plus extensionObject for fields it
 * does not declare.
 */
namespace client2game.c2s.p1405_askRefreshSelectedTarget {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"data")]
  public partial class data : global::ProtoBuf.IExtensible {
    private int _isUseMoney;
    /// <summary>
    /// Being required, the field is written even when 0; any int is accepted, as nothing here
    /// limits its range.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"isUseMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int isUseMoney
    {
      get { return _isUseMoney; }
      set { _isUseMoney = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
