/*
 * Carries two strings, name and description, as optional length-delimited fields 1 and 2, and two
 * integers, joinType and joinLv, as required varint fields 3 and 4. ProtobufSerializer writes them
 * in number order, then any unknown fields kept in extensionObject.
 */
namespace client2game.c2s.p1705_guildCreate {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"data")]
  public partial class data : global::ProtoBuf.IExtensible {
    private string _name;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      // The getter maps null to an empty string, so the serializer always writes field 1, and an
      // unset name goes out as 0A 00.
      get { return _name ?? ""; }
      set { _name = value; }
    }
    private string _description;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string description
    {
      get { return _description ?? ""; }
      set { _description = value; }
    }
    private int _joinType;
    /// <summary>
    /// Required, like joinLv, so it is written even when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"joinType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int joinType
    {
      get { return _joinType; }
      set { _joinType = value; }
    }
    private int _joinLv;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"joinLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int joinLv
    {
      get { return _joinLv; }
      set { _joinLv = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
