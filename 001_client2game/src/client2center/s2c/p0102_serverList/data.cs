/*
 * Defines a protobuf-net message holding a repeated field 1 whose entries are core.serverInfo.data
 * sub-messages.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace client2center.s2c.p0102_serverList
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        /// <summary>
        /// Readonly and get-only: deserialization appends into this list, and an empty list writes
        /// nothing, so readers get an empty list rather than null.
        /// </summary>
        private readonly List<core.serverInfo.data> _servers = new List<core.serverInfo.data>();
        [ProtoMember(1, Name = @"servers", DataFormat = DataFormat.Default)]
        public List<core.serverInfo.data> servers
        {
            get { return _servers; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
