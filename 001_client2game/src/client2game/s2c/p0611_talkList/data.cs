/*
 * Protobuf-net message holding a repeated field of nested talkInfo messages at field 1.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace client2game.s2c.p0611_talkList
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        /// <summary>
        /// Starts empty and is filled in place on read; each element is written as its own embedded
        /// message, in list order, and an empty list yields an empty message.
        /// </summary>
        private readonly List<core.talkInfo.data> _talkList = new List<core.talkInfo.data>();
        [ProtoMember(1, Name = @"talkList", DataFormat = DataFormat.Default)]
        public List<core.talkInfo.data> talkList
        {
            get { return _talkList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
