/*
 * Defines a protobuf-net message with one required integer, ret, at field 1, plus storage for
 * fields it does not declare.
 */
using System;
using ProtoBuf;

namespace client2center.s2c.p0108_bindUserRet
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _ret;
        /// <summary>
        /// Always emitted; a ret of 0 serializes to exactly the two bytes 08 00.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"ret", DataFormat = DataFormat.TwosComplement)]
        public int ret
        {
            get { return _ret; }
            set { _ret = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
