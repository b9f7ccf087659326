/*
 * Protobuf-net message carrying one required int, pos, as field 1.
 */
using System;
using ProtoBuf;

namespace client2game.c2s.p050B_activePos
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _pos;
        /// <summary>
        /// IsRequired makes pos written even when it is 0; as a plain varint, a negative pos takes
        /// ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"pos", DataFormat = DataFormat.TwosComplement)]
        public int pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
