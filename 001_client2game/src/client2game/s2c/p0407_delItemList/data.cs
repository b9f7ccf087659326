/*
 * Protobuf-net body of p0407_delItemList carrying a repeated int field, itemIdList, on field 1.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace client2game.s2c.p0407_delItemList
{

    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        /// <summary>
        /// Each ID is sent as its own tag 1 and varint, so itemIdList = [5, 5] encodes as 0x08 0x05
        /// 0x08 0x05 with the duplicate kept.
        /// </summary>
        private readonly List<int> _itemIdList = new List<int>();
        [ProtoMember(1, Name = @"itemIdList", DataFormat = DataFormat.TwosComplement)]
        public List<int> itemIdList
          {
            get { return _itemIdList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
