/*
 * Protobuf-net message carrying a repeated field of nested questInfo messages at field 1, laid out
 * like field 1 of allQuest.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace client2game.s2c.p0708_questRefresh
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        /// <summary>
        /// Read-only and never null; decoding appends into it, and an empty list serializes to
        /// nothing.
        /// </summary>
        private readonly List<core.questInfo.data> _questInfo = new List<core.questInfo.data>();
        [ProtoMember(1, Name = @"questInfo", DataFormat = DataFormat.Default)]
        public List<core.questInfo.data> questInfo
        {
            get { return _questInfo; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
