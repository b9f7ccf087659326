/*
 * Defines a protobuf-net message of six required fields: integers serverId, port and state, and
 * strings ip, color and cfgStatus, numbered 1 to 6 in declaration order. Every field carries
 * IsRequired, so each is written on serialization even at its default value. Fields the type does
 * not declare are kept in extensionObject and written back out on reserialization.
 */
using System;
using ProtoBuf;

namespace client2center.s2c.p0104_serverInfo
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
        private string _ip;
        /// <summary>
        /// Field 2 with the length-delimited wire type, so its key byte is 0x12.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"ip", DataFormat = DataFormat.Default)]
        public string ip
        {
            get { return _ip; }
            set { _ip = value; }
        }
        private int _port;
        /// <summary>
        /// Plain varint at field 3: a port of 8080 encodes as 18 90 3F, key byte first.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"port", DataFormat = DataFormat.TwosComplement)]
        public int port
        {
            get { return _port; }
            set { _port = value; }
        }
        private int _state;
        /// <summary>
        /// Key byte 0x20 for field 4; a zero state is still emitted as 20 00.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        private string _color;
        [ProtoMember(5, IsRequired = true, Name = @"color", DataFormat = DataFormat.Default)]
        public string color
        {
            get { return _color; }
            set { _color = value; }
        }
        private string _cfgStatus;
        /// <summary>
        /// String at field 6, key byte 0x32, written even when empty.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name = @"cfgStatus", DataFormat = DataFormat.Default)]
        public string cfgStatus
        {
            get { return _cfgStatus; }
            set { _cfgStatus = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
