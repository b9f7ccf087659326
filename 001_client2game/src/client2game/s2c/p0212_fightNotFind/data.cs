/*
 * Defines a protobuf-net message with no fields of its own; an instance serializes to zero bytes
 * unless unknown fields were kept.
 */
using System;
using ProtoBuf;

namespace client2game.s2c.p0212_fightNotFind
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
