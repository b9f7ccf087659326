/*
 * Empty protobuf-net contract for p0501_askSkillList; no fields are declared, so the encoded body
 * is empty unless unknown fields were kept.
 */
using System;
using ProtoBuf;

namespace client2game.c2s.p0501_askSkillList
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
