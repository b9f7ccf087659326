/*
 * Defines a protobuf-net message with one required integer, ret, at field 1.
 */
using System;
using ProtoBuf;

namespace client2game.s2c.p0115_enterGameRet
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _ret;
        /// <summary>
        /// Always emitted as a plain varint; a ret of 0 gives 08 00 and -1 takes ten bytes.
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
