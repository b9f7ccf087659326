/*
 * Defines a protobuf-net message of three required fields: integer serverId at field 1, string key
 * at field 2 and integer uid at field 3, each written even when at its default.
 */
using System;
using ProtoBuf;

namespace client2center.s2c.p0106_loginKey
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _serverId;
        [ProtoMember(1, IsRequired = true, Name = @"serverId", DataFormat = DataFormat.TwosComplement)]
        public int serverId
        {
            get { return _serverId; }
            set { _serverId = value; }
        }
        private string _key;
        /// <summary>
        /// Length-delimited UTF-8: a 16-character ASCII key becomes key byte 0x12, length byte
        /// 0x10, then the 16 bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"key", DataFormat = DataFormat.Default)]
        public string key
        {
            get { return _key; }
            set { _key = value; }
        }
        private int _uid;
        /// <summary>
        /// Key byte 0x18; uid is a plain varint, so negatives take ten bytes.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
