/*
 * Defines a protobuf-net message of four required integers, m1 to m4, at fields 1 to 4 in
 * declaration order, each written as a plain varint even when zero.
 */
using System;
using ProtoBuf;

namespace client2game.s2c.p0137_playerMaterial
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _m1;
        /// <summary>
        /// With all four at zero, the message is eight bytes: 08 00 10 00 18 00 20 00.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"m1", DataFormat = DataFormat.TwosComplement)]
        public int m1
        {
            get { return _m1; }
            set { _m1 = value; }
        }
        private int _m2;
        [ProtoMember(2, IsRequired = true, Name = @"m2", DataFormat = DataFormat.TwosComplement)]
        public int m2
        {
            get { return _m2; }
            set { _m2 = value; }
        }
        private int _m3;
        [ProtoMember(3, IsRequired = true, Name = @"m3", DataFormat = DataFormat.TwosComplement)]
        public int m3
        {
            get { return _m3; }
            set { _m3 = value; }
        }
        private int _m4;
        /// <summary>
        /// Key byte 0x20 for field 4; peers decode by field number, so renumbering these tags
        /// breaks existing readers.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"m4", DataFormat = DataFormat.TwosComplement)]
        public int m4
        {
            get { return _m4; }
            set { _m4 = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
