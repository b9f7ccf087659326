/*
 * Protobuf-net body of p0406_addItem with a repeated field 1 of core.itemInfo.data, laid out the
 * same as p0405_itemRefresh.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace client2game.s2c.p0406_addItem
{

    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        /// <summary>
        /// Because the list has no setter, callers fill it with Add rather than replacing it; an
        /// empty list encodes as zero bytes.
        /// </summary>
        private readonly List<core.itemInfo.data> _itemList = new List<core.itemInfo.data>();
        [ProtoMember(1, Name = @"itemList", DataFormat = DataFormat.Default)]
        public List<core.itemInfo.data> itemList
          {
            get { return _itemList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
