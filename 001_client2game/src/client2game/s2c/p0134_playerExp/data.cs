/*
 * Defines a protobuf-net message with two required integers, exp at field 1 and lv at field 2,
 * both plain varints.
 */
using System;
using ProtoBuf;

namespace client2game.s2c.p0134_playerExp
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _exp;
        /// <summary>
        /// A value of 300 encodes as 08 AC 02; zero is still written.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private int _lv;
        /// <summary>
        /// Field 2 under key byte 0x10, always emitted even at zero.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"lv", DataFormat = DataFormat.TwosComplement)]
        public int lv
        {
            get { return _lv; }
            set { _lv = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
