/*
 * Protobuf-net message of four required ints, str, agi, sta and inte, at fields 1 to 4, each
 * written even when 0.
 */
using System;
using ProtoBuf;

namespace client2game.s2c.p0907_newAlchemy
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _str;
        /// <summary>
        /// Names and tags match fields 1 to 4 of alchemyInfo, so the two agree on the wire for
        /// these values.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"str", DataFormat = DataFormat.TwosComplement)]
        public int str
        {
            get { return _str; }
            set { _str = value; }
        }
        private int _agi;
        [ProtoMember(2, IsRequired = true, Name = @"agi", DataFormat = DataFormat.TwosComplement)]
        public int agi
        {
            get { return _agi; }
            set { _agi = value; }
        }
        private int _sta;
        [ProtoMember(3, IsRequired = true, Name = @"sta", DataFormat = DataFormat.TwosComplement)]
        public int sta
        {
            get { return _sta; }
            set { _sta = value; }
        }
        private int _inte;
        [ProtoMember(4, IsRequired = true, Name = @"inte", DataFormat = DataFormat.TwosComplement)]
        public int inte
        {
            get { return _inte; }
            set { _inte = value; }
        }
        /// <summary>
        /// If alchemyInfo bytes are read into this type, its fields 5 to 8 have no member here and
        /// are kept in this extension object.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
