/*
 * Defines a protobuf-net message whose only field is a repeated list of core.roleShortInfo.data
 * sub-messages at field 1.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace client2game.s2c.p0112_roleList
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        /// <summary>
        /// Each entry is written as its own length-delimited record under key 0x0A, in list order;
        /// deserialization appends to this list, which is never null.
        /// </summary>
        private readonly List<core.roleShortInfo.data> _roleList = new List<core.roleShortInfo.data>();
        [ProtoMember(1, Name = @"roleList", DataFormat = DataFormat.Default)]
        public List<core.roleShortInfo.data> roleList
        {
            get { return _roleList; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
