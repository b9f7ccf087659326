/*
 * Defines a protobuf-net message with one required integer, reason, at field 1.
 */
using System;
using ProtoBuf;

namespace client2game.s2c.p0117_beKick
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _reason;
        /// <summary>
        /// Plain varint under key byte 08; a reason of 3 serializes as 08 03 and zero is still
        /// written.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"reason", DataFormat = DataFormat.TwosComplement)]
        public int reason
        {
            get { return _reason; }
            set { _reason = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
