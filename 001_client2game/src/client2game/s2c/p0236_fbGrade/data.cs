/*
 * Protobuf-net body of p0236_fbGrade pairing id on field 1 with grade on field 2, both required
 * varint ints.
 */
using System;
using ProtoBuf;

namespace client2game.s2c.p0236_fbGrade
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int id
          {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// grade is tag 2; with id = 1 and grade = 3 the message encodes as 0x08 0x01 0x10 0x03.
        /// </summary>
        private int _grade;
        [ProtoMember(2, IsRequired = true, Name = @"grade", DataFormat = DataFormat.TwosComplement)]
        public int grade
          {
            get { return _grade; }
            set { _grade = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
