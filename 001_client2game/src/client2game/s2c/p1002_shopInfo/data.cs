/*
 * Protobuf-net message with a required int, time, at field 1 and a repeated field of nested
 * shopItemInfo messages at field 2.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace client2game.s2c.p1002_shopInfo
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _time;
        /// <summary>
        /// Written even when 0; plain varint, so a negative time takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"time", DataFormat = DataFormat.TwosComplement)]
        public int time
        {
            get { return _time; }
            set { _time = value; }
        }
        /// <summary>
        /// Never null and filled in place on read; one embedded message per item, and an empty list
        /// adds no bytes after time.
        /// </summary>
        private readonly List<core.shopItemInfo.data> _shopItemInfo = new List<core.shopItemInfo.data>();
        [ProtoMember(2, Name = @"shopItemInfo", DataFormat = DataFormat.Default)]
        public List<core.shopItemInfo.data> shopItemInfo
        {
            get { return _shopItemInfo; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
