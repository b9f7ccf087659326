/*
 * Item record with sid, typeID and count as optional ints in fields 1 to 3, each omitted when 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace core.itemInfo
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _sid;
        [ProtoMember(1, IsRequired = false, Name = @"sid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int sid
        {
            get { return _sid; }
            set { _sid = value; }
        }
        /// <summary>
        /// sid and typeID are separate fields; nothing here links them.
        /// </summary>
        private int _typeID;
        [ProtoMember(2, IsRequired = false, Name = @"typeID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int typeID
        {
            get { return _typeID; }
            set { _typeID = value; }
        }
        /// <summary>
        /// count 0 is not written, so an emptied stack decodes the same as one never sent; count
        /// 250 encodes as 18 FA 01.
        /// </summary>
        private int _count;
        [ProtoMember(3, IsRequired = false, Name = @"count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
