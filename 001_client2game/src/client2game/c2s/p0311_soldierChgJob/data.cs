/*
 * Protobuf-net body of p0311_soldierChgJob with sid on field 1 and newID on field 2, both required
 * varint ints.
 */
using System;
using ProtoBuf;

namespace client2game.c2s.p0311_soldierChgJob
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _sid;
        [ProtoMember(1, IsRequired = true, Name = @"sid", DataFormat = DataFormat.TwosComplement)]
        public int sid
          {
            get { return _sid; }
            set { _sid = value; }
        }
        /// <summary>
        /// newID goes out as tag 2 even when 0; changing its number or type breaks decoding by
        /// peers built on the same schema.
        /// </summary>
        private int _newID;
        [ProtoMember(2, IsRequired = true, Name = @"newID", DataFormat = DataFormat.TwosComplement)]
        public int newID
          {
            get { return _newID; }
            set { _newID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
