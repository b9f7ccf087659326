/*
 * Defines a protobuf-net message with one required integer, point, at field 1.
 */
using System;
using ProtoBuf;

namespace client2game.s2c.p0138_skillPoint
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _point;
        /// <summary>
        /// Plain varint under key 08; a point of 2 serializes as 08 02 and zero is still written.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"point", DataFormat = DataFormat.TwosComplement)]
        public int point
        {
            get { return _point; }
            set { _point = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
