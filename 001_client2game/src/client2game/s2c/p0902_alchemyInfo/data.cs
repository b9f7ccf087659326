/*
 * Protobuf-net message of eight required ints: str, agi, sta and inte at fields 1 to 4, then
 * strFix, agiFix, staFix and inteFix at fields 5 to 8. Every field is written on each
 * serialization, so an instance always yields eight tagged varints, zeros included.
 */
using System;
using ProtoBuf;

namespace client2game.s2c.p0902_alchemyInfo
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        /// <summary>
        /// The first four fields share names and tags 1 to 4 with newAlchemy.
        /// </summary>
        private int _str;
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
        /// The Fix fields sit at tags 5 to 8 here but at 1 to 4 in refreshChange, so bytes of one
        /// message do not line up with the other by name.
        /// </summary>
        private int _strFix;
        [ProtoMember(5, IsRequired = true, Name = @"strFix", DataFormat = DataFormat.TwosComplement)]
        public int strFix
        {
            get { return _strFix; }
            set { _strFix = value; }
        }
        private int _agiFix;
        [ProtoMember(6, IsRequired = true, Name = @"agiFix", DataFormat = DataFormat.TwosComplement)]
        public int agiFix
        {
            get { return _agiFix; }
            set { _agiFix = value; }
        }
        private int _staFix;
        [ProtoMember(7, IsRequired = true, Name = @"staFix", DataFormat = DataFormat.TwosComplement)]
        public int staFix
        {
            get { return _staFix; }
            set { _staFix = value; }
        }
        private int _inteFix;
        [ProtoMember(8, IsRequired = true, Name = @"inteFix", DataFormat = DataFormat.TwosComplement)]
        public int inteFix
        {
            get { return _inteFix; }
            set { _inteFix = value; }
        }
        /// <summary>
        /// Holds fields with tags this class does not map, so they survive a read-then-write round
        /// trip instead of being dropped.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
