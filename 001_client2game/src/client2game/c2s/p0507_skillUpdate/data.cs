/*
 * Protobuf-net body of p0507_skillUpdate carrying one required int, skillTypeID, on field 1.
 */
using System;
using ProtoBuf;

namespace client2game.c2s.p0507_skillUpdate
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        /// <summary>
        /// skillTypeID is always emitted, even at 0; its TwosComplement varint grows to ten bytes
        /// for any negative value.
        /// </summary>
        private int _skillTypeID;
        [ProtoMember(1, IsRequired = true, Name = @"skillTypeID", DataFormat = DataFormat.TwosComplement)]
        public int skillTypeID
          {
            get { return _skillTypeID; }
            set { _skillTypeID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
