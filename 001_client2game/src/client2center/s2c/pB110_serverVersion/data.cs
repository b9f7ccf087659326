/*
 * Defines a protobuf-net message carrying one required string, version, at field 1.
 */
using System;
using ProtoBuf;

namespace client2center.s2c.pB110_serverVersion
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private string _version;
        /// <summary>
        /// Written as key 0x0A, a varint byte count, then the UTF-8 bytes, so "1.0" takes five
        /// bytes in all.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"version", DataFormat = DataFormat.Default)]
        public string version
        {
            get { return _version; }
            set { _version = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
