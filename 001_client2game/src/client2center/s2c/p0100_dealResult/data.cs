/*
 * Defines a protobuf-net message pairing two required integers, dealID at field 1 and ret at field
 * 2, both written as plain varints.
 */
using System;
using ProtoBuf;

namespace client2center.s2c.p0100_dealResult
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _dealID;
        /// <summary>
        /// Zero is still written because of IsRequired, giving the bytes 08 00 rather than nothing.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"dealID", DataFormat = DataFormat.TwosComplement)]
        public int dealID
        {
            get { return _dealID; }
            set { _dealID = value; }
        }
        private int _ret;
        /// <summary>
        /// Field 2 as a varint has key byte 0x10; a ret of -1 takes ten value bytes, since no
        /// zigzag encoding is used.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"ret", DataFormat = DataFormat.TwosComplement)]
        public int ret
        {
            get { return _ret; }
            set { _ret = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
