/*
 * Holds an int cid, the strings name and msg, and the ints id and time as optional protobuf-net
 * fields 1 to 5. Undeclared fields are kept for round trips.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace core.talkInfo
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _cid;
        [ProtoMember(1, IsRequired = false, Name = @"cid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int cid
        {
            get { return _cid; }
            set { _cid = value; }
        }
        private string _name = "";
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// msg is length-prefixed, and this type sets no limit on its size. For example, "hi" in
        /// field 3 encodes as 1A 02 68 69.
        /// </summary>
        private string _msg = "";
        [ProtoMember(3, IsRequired = false, Name = @"msg", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
        private int _id;
        [ProtoMember(4, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// time is a 32-bit int, so it cannot hold values outside the int range. It is encoded as a
        /// plain varint.
        /// </summary>
        private int _time;
        [ProtoMember(5, IsRequired = false, Name = @"time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int time
        {
            get { return _time; }
            set { _time = value; }
        }
        /// <summary>
        /// Created by GetExtensionObject only when an unknown field has to be stored.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
