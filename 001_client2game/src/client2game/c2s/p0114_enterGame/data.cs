/*
 * Defines a protobuf-net message with one required integer, cid, at field 1.
 */
using System;
using ProtoBuf;

namespace client2game.c2s.p0114_enterGame
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _cid;
        /// <summary>
        /// Plain varint: a cid of 200 encodes as 08 C8 01, and zero is still written as 08 00.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"cid", DataFormat = DataFormat.TwosComplement)]
        public int cid
        {
            get { return _cid; }
            set { _cid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
