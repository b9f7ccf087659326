/*
 * Protobuf-net message carrying a repeated field of nested technologyInfo messages at field 1.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace client2game.s2c.p1102_techInfo
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        /// <summary>
        /// Read-only and initialized empty, so never null; decoding adds items to it and each
        /// element is written as one embedded message in list order.
        /// </summary>
        private readonly List<core.technologyInfo.data> _techInfo = new List<core.technologyInfo.data>();
        [ProtoMember(1, Name = @"techInfo", DataFormat = DataFormat.Default)]
        public List<core.technologyInfo.data> techInfo
        {
            get { return _techInfo; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
