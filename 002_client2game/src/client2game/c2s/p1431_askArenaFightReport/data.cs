/*
 * Carries one integer, rptID, as required varint field 1, and keeps unknown fields in
 * extensionObject so they are emitted again.
 */
namespace client2game.c2s.p1431_askArenaFightReport {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"data")]
  public partial class data : global::ProtoBuf.IExtensible {
    private int _rptID;
    /// <summary>
    /// Values of 128 and up take more than one varint byte: 300 encodes as 08 AC 02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rptID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rptID
    {
      get { return _rptID; }
      set { _rptID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
