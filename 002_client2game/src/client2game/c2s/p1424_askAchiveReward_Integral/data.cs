/*
 * Carries one integer, sort, as required varint field 1; fields it does not declare go to
 * extensionObject and back out on write.
 */
namespace client2game.c2s.p1424_askAchiveReward_Integral {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"data")]
  public partial class data : global::ProtoBuf.IExtensible {
    private int _sort;
    /// <summary>
    /// Tag 1 with wire type 0 gives the header byte 08, so a sort of 3 encodes as 08 03.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sort
    {
      get { return _sort; }
      set { _sort = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
