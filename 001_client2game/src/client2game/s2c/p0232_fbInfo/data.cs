/*
 * Defines a protobuf-net message with two required integers, mainId at field 1 and paragonId at
 * field 2.
 */
using System;
using ProtoBuf;

namespace client2game.s2c.p0232_fbInfo
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _mainId;
        /// <summary>
        /// Plain varint under key 08; a mainId of 150 encodes as 08 96 01.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"mainId", DataFormat = DataFormat.TwosComplement)]
        public int mainId
        {
            get { return _mainId; }
            set { _mainId = value; }
        }
        private int _paragonId;
        /// <summary>
        /// Key byte 0x10; emitted even when zero, and negatives take ten bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"paragonId", DataFormat = DataFormat.TwosComplement)]
        public int paragonId
        {
            get { return _paragonId; }
            set { _paragonId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
