/*
 * Defines a protobuf-net message with no fields of its own; it serializes to nothing beyond any
 * unknown fields kept in extensionObject.
 */
using System;
using ProtoBuf;

namespace client2center.c2s.p0101_askServerList
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
