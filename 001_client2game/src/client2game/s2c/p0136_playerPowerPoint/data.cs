/*
 * Defines a protobuf-net message with two required integers, curPoint at field 1 and
 * leftRefreshTime at field 2.
 */
using System;
using ProtoBuf;

namespace client2game.s2c.p0136_playerPowerPoint
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _curPoint;
        /// <summary>
        /// Plain varint under key 08, emitted even when zero.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"curPoint", DataFormat = DataFormat.TwosComplement)]
        public int curPoint
        {
            get { return _curPoint; }
            set { _curPoint = value; }
        }
        private int _leftRefreshTime;
        /// <summary>
        /// Plain varint at field 2: 3600 encodes as 10 90 1C, and a negative value would take ten
        /// bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"leftRefreshTime", DataFormat = DataFormat.TwosComplement)]
        public int leftRefreshTime
        {
            get { return _leftRefreshTime; }
            set { _leftRefreshTime = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
