/*
 * Protobuf-net body of p0402_ItemsList carrying a repeated field 1 of core.itemInfo.data, each
 * entry a length-delimited embedded message.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace client2game.s2c.p0402_ItemsList
{

    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        /// <summary>
        /// Getter-only and created empty here; decoding appends items to it, and an empty list
        /// writes no bytes at all.
        /// </summary>
        private readonly List<core.itemInfo.data> _itemlist = new List<core.itemInfo.data>();
        [ProtoMember(1, Name = @"itemlist", DataFormat = DataFormat.Default)]
        public List<core.itemInfo.data> itemlist
          {
            get { return _itemlist; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
