/*
 * Protobuf-net message carrying one required int, type, as field 1.
 */
using System;
using ProtoBuf;

namespace client2game.c2s.p0903_refreshAlchemy
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _type;
        /// <summary>
        /// IsRequired makes type appear in the output even at 0, so 0 is sent explicitly rather
        /// than omitted.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
