/*
 * Defines a protobuf-net message with two required integers, gold at field 1 and gem at field 2,
 * both plain varints.
 */
using System;
using ProtoBuf;

namespace client2game.s2c.p0133_playerMoney
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _gold;
        /// <summary>
        /// Plain varint: a gold of 1000 encodes as 08 E8 07.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"gold", DataFormat = DataFormat.TwosComplement)]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private int _gem;
        /// <summary>
        /// Key byte 0x10; negative values take ten bytes, since no zigzag encoding is used.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"gem", DataFormat = DataFormat.TwosComplement)]
        public int gem
        {
            get { return _gem; }
            set { _gem = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
