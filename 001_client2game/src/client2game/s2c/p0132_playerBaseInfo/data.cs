/*
 * Defines a protobuf-net message holding a required core.roleBaseInfo.data sub-message at field 1
 * and a required integer isFirst at field 2.
 */
using System;
using ProtoBuf;

namespace client2game.s2c.p0132_playerBaseInfo
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private core.roleBaseInfo.data _playerBaseInfo;
        /// <summary>
        /// Embedded as a length-delimited sub-message under key 0x0A; its inner bytes come from the
        /// contract of core.roleBaseInfo.data.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"playerBaseInfo", DataFormat = DataFormat.Default)]
        public core.roleBaseInfo.data playerBaseInfo
        {
            get { return _playerBaseInfo; }
            set { _playerBaseInfo = value; }
        }
        private int _isFirst;
        /// <summary>
        /// An integer rather than a bool, always written; zero serializes as 10 00.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"isFirst", DataFormat = DataFormat.TwosComplement)]
        public int isFirst
        {
            get { return _isFirst; }
            set { _isFirst = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
