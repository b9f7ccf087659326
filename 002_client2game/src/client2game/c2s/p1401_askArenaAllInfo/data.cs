/*
 * Declares no fields, so an encoded instance holds nothing but the unknown fields stored in
 * extensionObject, which are written back as they were read.
 */
namespace client2game.c2s.p1401_askArenaAllInfo {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"data")]
  public partial class data : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
