/*
 * Defines a protobuf-net message carrying one integer, serverId, at field 1, and keeps any unknown
 * fields read during deserialization in extensionObject.
 */
using System;
using ProtoBuf;

namespace client2center.c2s.p0103_askServerInfo
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _serverId;
        /// <summary>
        /// Varint-encoded and written even when zero because of IsRequired; a value of 5 becomes
        /// the bytes 08 05.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"serverId", DataFormat = DataFormat.TwosComplement)]
        public int serverId
        {
            get { return _serverId; }
            set { _serverId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
