/*
 * Field-less protobuf-net message: the type itself is the request, and a fresh instance serializes
 * to zero bytes.
 */
using System;
using ProtoBuf;

namespace client2game.c2s.p1201_exchange
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
