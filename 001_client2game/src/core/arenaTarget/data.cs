/*
 * Describes a three-field protobuf-net message whose int members are written as plain varints and
 * left out entirely when zero, so a fresh instance serializes to no bytes at all. Fields read from
 * the wire that this class does not declare are kept in an extension object created on demand and
 * are written back out on the next serialization.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace core.arenaTarget
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"data")]
    public class data : global::ProtoBuf.IExtensible
    {
        public data() {}
        private int _cid = default(int);
        /// <summary>
        /// Tag 1 uses a plain varint, so cid = 300 goes out as 0x08 0xAC 0x02. A negative value
        /// costs ten varint bytes because TwosComplement does not zigzag-encode.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cid
        {
            get { return _cid; }
            set { _cid = value; }
        }
        private int _isKilled = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isKilled", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isKilled
        {
            get { return _isKilled; }
            set { _isKilled = value; }
        }
        private int _reportID = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reportID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reportID
        {
            get { return _reportID; }
            set { _reportID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
