/*
 * Protobuf-net message of four required ints, strFix, agiFix, staFix and inteFix, at fields 1 to
 * 4, each written even when 0.
 */
using System;
using ProtoBuf;

namespace client2game.s2c.p0904_refreshChange
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _strFix;
        /// <summary>
        /// alchemyInfo carries these same names at tags 5 to 8; read into alchemyInfo, these tags 1
        /// to 4 would land in str, agi, sta and inte instead.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"strFix", DataFormat = DataFormat.TwosComplement)]
        public int strFix
        {
            get { return _strFix; }
            set { _strFix = value; }
        }
        private int _agiFix;
        [ProtoMember(2, IsRequired = true, Name = @"agiFix", DataFormat = DataFormat.TwosComplement)]
        public int agiFix
        {
            get { return _agiFix; }
            set { _agiFix = value; }
        }
        private int _staFix;
        [ProtoMember(3, IsRequired = true, Name = @"staFix", DataFormat = DataFormat.TwosComplement)]
        public int staFix
        {
            get { return _staFix; }
            set { _staFix = value; }
        }
        private int _inteFix;
        [ProtoMember(4, IsRequired = true, Name = @"inteFix", DataFormat = DataFormat.TwosComplement)]
        public int inteFix
        {
            get { return _inteFix; }
            set { _inteFix = value; }
        }
        /// <summary>
        /// Unmapped tags read from the wire are kept here and written back out on reserialization.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
