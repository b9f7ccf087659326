/*
 * Protobuf-net body of p0504_skillEmPos carrying pos on field 1 and skillTypeID on field 2, both
 * required ints.
 */
using System;
using ProtoBuf;

namespace client2game.c2s.p0504_skillEmPos
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _pos;
        [ProtoMember(1, IsRequired = true, Name = @"pos", DataFormat = DataFormat.TwosComplement)]
        public int pos
          {
            get { return _pos; }
            set { _pos = value; }
        }
        /// <summary>
        /// skillTypeID is tag 2, so skillTypeID = 7 is written as 0x10 0x07 after pos, and it
        /// appears even when 0.
        /// </summary>
        private int _skillTypeID;
        [ProtoMember(2, IsRequired = true, Name = @"skillTypeID", DataFormat = DataFormat.TwosComplement)]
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
