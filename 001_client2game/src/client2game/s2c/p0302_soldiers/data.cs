/*
 * Protobuf-net body of p0302_soldiers carrying a repeated field 1 of core.soldierInfo.data
 * entries, each written as a length-delimited embedded message.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace client2game.s2c.p0302_soldiers
{

    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        /// <summary>
        /// Getter-only and initialised here, so decoded entries are added to this list and an empty
        /// one reads back as empty, never null.
        /// </summary>
        private readonly List<core.soldierInfo.data> _soldiers = new List<core.soldierInfo.data>();
        [ProtoMember(1, Name = @"soldiers", DataFormat = DataFormat.Default)]
        public List<core.soldierInfo.data> soldiers
          {
            get { return _soldiers; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
