/*
 * Defines a protobuf-net message with a required integer classID at field 1 and a required string
 * name at field 2.
 */
using System;
using ProtoBuf;

namespace client2game.c2s.p0113_createRole
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _classID;
        /// <summary>
        /// Plain varint: values 0 to 127 fit in one byte after key byte 08, while larger values
        /// take more.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"classID", DataFormat = DataFormat.TwosComplement)]
        public int classID
        {
            get { return _classID; }
            set { _classID = value; }
        }
        private string _name;
        /// <summary>
        /// The length prefix counts UTF-8 bytes, not characters, so names with multi-byte
        /// characters take more space than their character count.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
