/*
 * Declares no fields, so its encoding consists only of unknown fields previously read into
 * extensionObject; a fresh instance encodes as zero bytes.
 */
namespace client2game.c2s.p1601_askLoginReward {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"data")]
  public partial class data : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
